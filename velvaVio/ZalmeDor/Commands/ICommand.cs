/*
 * A command has a string ID and an owner object, and Run performs it and returns an object result.
 */
namespace ZalmeDor.Commands
{
    public interface ICommand
    {
        object Owner
        {
            get;
            set;
        }

        string CommandID
        {
            get;
            set;
        }

        object Run();
    }
}
