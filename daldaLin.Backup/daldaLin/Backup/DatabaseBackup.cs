using ZalmeDor.Commands;
using ZalmeDor.GUI;
using static ZalmeDor.oXMultiLang;


namespace daldaLin.Backup
{
    /// <summary>
    /// Command key that DatabaseMenuBackup executes; the two strings must stay identical.
    /// </summary>
    [CommandAttribute("velvaVio\\Database\\Backup\\")]
    public class DatabaseBackup : AbstractCommand
    {
        public DatabaseBackup()
            : base()
        {
        }

        public override object  Run()
        {
 	    // Each run builds a fresh backup control, so defaults such as the dated name are
 	    // recomputed.
 	    IWorkspaceDialog wd = calreNiaSingleton.WorkSpace.CreateDialog(new ucBackup());
      	    wd.ShowWorkspaceDialog(calreNiaSingleton.WorkSpace.MainForm);
            // Disposed here on the UI thread once closed, not left to the finaliser.
            wd.Dispose();
            return null;
        }
    }
}
