/*
 * A menu command that can also build an array of child menu commands for an owner.
 */
namespace ZalmeDor.Commands
{
    public interface ISubmenuBuilder :IMenuCommand
    {
        IMenuCommand[] BuildSubmenu(object owner);
    }
}
