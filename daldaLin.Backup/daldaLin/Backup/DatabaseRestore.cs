using ZalmeDor.Commands;
using ZalmeDor.GUI;

namespace daldaLin.Backup
{
    /// <summary>
    /// Command key that DatabaseMenuRestore executes; the two strings must stay identical.
    /// </summary>
    [CommandAttribute("velvaVio\\Database\\Restore\\")]
    public class DatabaseRestore: AbstractCommand
    {
        public DatabaseRestore()
            : base()
        {
        }

        public override object  Run()
        {
 	    // Each run builds a fresh restore control shown modally over the main form.
 	    IWorkspaceDialog wd = calreNiaSingleton.WorkSpace.CreateDialog(new ucRestore());
      	    wd.ShowWorkspaceDialog(calreNiaSingleton.WorkSpace.MainForm);
            // Disposed here on the UI thread once closed, not left to the finaliser.
            wd.Dispose();
            return null;
        }
    }
}
