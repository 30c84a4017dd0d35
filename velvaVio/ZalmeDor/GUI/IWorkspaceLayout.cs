/*
 * A layout that a workspace attaches to and detaches from. It places pads and views, tracks the
 * active window and raises ActivWindowChanged, and creates dialogs for dialog content.
 */
using System;
using System.Windows.Forms;

namespace ZalmeDor.GUI
{
    public interface IWorkspaceLayout
    {
        void Attach(IWorkspace workspace);
        void Detach();
        /// <summary>
        /// Aktivni okno v pristupu. LayoutManazer musi spravovat CurentWindow
        /// </summary>
        IWorkspaceWindow ActivWindow
        {
            get;
            set;
        }

        void ShowPad(IPadContent padContent);

        void HidePad(IPadContent padContent);

        bool IsPadVisible(IPadContent padContent);

        void RedrawAllComponents();

        IWorkspaceWindow ShowView(IWindowContent windowContent);

        event EventHandler ActivWindowChanged;

        IWorkspaceDialog CreateDialog(IDialogContent dialogContent);
    }
}
