/*
 * Starts the application: the workspace is created and registered as the shared singleton, add-ins
 * are read and built, then the database check, provider setup and login run in order. Only a
 * successful login shows the workspace, and every exit, early or normal, unloads the services.
 */
using System;
using System.Windows.Forms;

using ZalmeDor;
using ZalmeDor.Addin;
using ZalmeDor.GUI;
using ZalmeDor.Services;

namespace velvaVio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            ZalmeDor.Workspace.calreNia workspace = new ZalmeDor.Workspace.calreNia();
            // Must come before Login.Run, which creates its dialog through
            // calreNiaSingleton.WorkSpace.
            calreNiaSingleton.WorkSpace = workspace;

            PortalAddingManager.Manager.ReadAddins();
            PortalAddingManager.Manager.BuildAddins();
            try
            {
                if (!ZalmeDor.Database.daldaLin.Check())
                    return;
                oXDBProviderManager.DBProviders.InitializeProvider(null);
                if (!Login.Run())
                    return;

                workspace.PrepareToShow();
                Application.Run(workspace);
            }
            finally
            {
                // Also on a cancelled start: the log service's queue thread keeps the process alive.
                oXServices.Services.UnloadServices();
            }
        }
    }
}
