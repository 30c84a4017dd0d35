/*
 * A factory of dialog contents that can also show a dialog for a given content type over an owner
 * window and return its DialogResult.
 */
using System.Windows.Forms;
using ZalmeDor.Factory;

namespace ZalmeDor.GUI
{
    public interface IDEDialogFcatory : IBaseFactory<IDialogContent, IBaseBuilder<IDialogContent>>
    {
        DialogResult ShowDialog<TDialog>(IWin32Window winOwner) where TDialog : IDialogContent;     
        DialogResult ShowDialog<TDialog>(object[] dialogConstructorValues, IWin32Window winOwner) where TDialog : IDialogContent;     
    }
}
