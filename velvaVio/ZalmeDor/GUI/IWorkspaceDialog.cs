/*
 * Describes a dialog that hosts an IDialogContent, with a title, description, icon, closing and
 * closed events, and per-button enable and click calls. It can be shown with or without an owner
 * window, either as a dialog that returns a DialogResult or through ShowWorkspace.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalmeDor.GUI
{
    public interface IWorkspaceDialog : IDisposable
    {
        event WorkspaceDialogEventHandler WorkspaceDialogClosing;
        event EventHandler WorkspaceDialogClosed;
        Icon Icon { get; set; }
        string Title { get; set; }
        string Description { get; set;}
        IDialogContent DialogContent { get; set; }
        DialogResult ShowWorkspaceDialog();
        DialogResult ShowWorkspaceDialog(IWin32Window winOwner);
        void EnableButton(WorkspaceDialogButtons button, bool enable);
        void PreformClick(WorkspaceDialogButtons button);
        void ShowWorkspace();
        void ShowWorkspace(IWin32Window winOwner);
    }

    /// <summary>
    /// Each button is a separate bit, so sets of buttons combine with |; for example, OK | Cancel =
    /// 0x0011.
    /// </summary>
    [Flags]
    public enum WorkspaceDialogButtons : ushort
    {
        None = 0x0000, OK = 0x0001, Cancel = 0x0010, Close = 0x0100, Save = 0x1000, Load = 0x2000
    }

    public delegate void WorkspaceDialogEventHandler(object sender, WorkspaceDialogEventArgs e);
}
