namespace ZalmeDor.GUI
{
    /// <summary>
    /// The main window of the running program; the start sets it before the add-ins are built.
    /// </summary>
    public sealed class calreNiaSingleton
    {
        private calreNiaSingleton()
        {
        }

        public static IWorkspace WorkSpace { get; set; }
    }
}
