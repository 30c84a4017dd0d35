using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// Provider model-view implementace miliho portalu. Zajistuje komunikaci modelu a naseldujici prezentaznich vrstev
    /// </summary>
    public interface IWorkspace : IDisposable, IWin32Window
    {
        /// <summary>
        /// Main application window. It delegates layout of views and pads to WorkspaceLayout.
        /// </summary>
        string Title
        {
            get;
            set;
        }

        WindowContentCollection Views
        {
            get;
            set;
        }

        PadContentCollection Pads
        {
            get;
            set;
        }

        IWorkspaceLayout WorkspaceLayout
        {
            get;
            set;
        }

        /// <summary>
        /// Currently focused window. Raises ActivWindowChanged when this changes.
        /// </summary>
        IWorkspaceWindow ActivWindow
        {
            get;
            set;
        }

        /// <summary>
        /// Show windows
        /// </summary>
        /// <param name="widowContent"></param>
        /// <returns></returns>
        IWorkspaceWindow ShowView(IWindowContent widowContent);

        /// <summary>
        /// Show pad
        /// </summary>
        /// <param name="padContent"></param>
        void ShowPad(IPadContent padContent);

        /// <summary>
        /// Zavre dany windows. Nevola IWindows.CloseWindow()
        /// </summary>
        /// <param name="windowContent"></param>
        void CloseView(IWindowContent windowContent);

        /// <summary>
        /// Close all views
        /// </summary>
        void CloseAllViews();

        /// <summary>
        /// Prekresli vsechny prvky
        /// </summary>
        void RedrawAllComponents();

        event EventHandler ActivWindowChanged;

        /// <summary>
        /// Prida configPad. Je mozne zadat cestu, kde bude zobrazeno v menu. 
        /// </summary>
        /// <param name="configPath"></param>
        /// <param name="configPad"></param>
        void AddConfigPad(string configPath, IConfigPad configPad);

        ConfigPadCollection ConfigPads { get; }

        /// <summary>
        /// Returns false if closing was cancelled.
        /// </summary>
        bool Exit();

        /// <summary>
        /// Called before the main form is shown.
        /// </summary>
        void PrepareToShow();

        /// <summary>
        /// Vyjimeka jinak vraci ikonu hlavniho okna
        /// </summary>
        Icon MainAppIcon { get; set;}
        Form MainForm { get; }

        IWorkspaceDialog CreateDialog(IDialogContent dialogContent);
        string WorkspaceTitle { get; set; }
    }
}
