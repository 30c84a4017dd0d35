/*
 * Dialogs are asked for by type: the inherited Create<TDialog> finds the builder registered under
 * TDialog's simple name. The content it builds is shown modally in a dialog made by the workspace
 * held in calreNiaSingleton.
 */
using System.Windows.Forms;
using ZalmeDor.Factory;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// The dialog factory: builds dialog content by its interface name and shows it in a
    /// workspace dialog.
    /// </summary>
    public class CIDEDialogFcatory : CBaseFactory<IDialogContent, IBaseBuilder<IDialogContent>>, IDEDialogFcatory
    {
        public CIDEDialogFcatory() { }

        public DialogResult ShowDialog<TDialog>(IWin32Window winOwner) where TDialog : IDialogContent
        {
            return ShowContent(Create<TDialog>(), winOwner);
        }

        public DialogResult ShowDialog<TDialog>(object[] dialogConstructorValues, IWin32Window winOwner) where TDialog : IDialogContent
        {
            return ShowContent(Create<TDialog>(dialogConstructorValues), winOwner);
        }

        private DialogResult ShowContent(IDialogContent content, IWin32Window winOwner)
        {
            // The content is disposed once the dialog returns, and also if showing it throws;
            // WorkSpace must be set before any dialog is shown.
            using (content)
            {
                return calreNiaSingleton.WorkSpace.CreateDialog(content).ShowWorkspaceDialog(winOwner);
            }
        }
    }
}
