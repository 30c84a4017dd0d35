/*
 * Content placed in a workspace dialog: its control, the dialog hosting it, and the size it asks
 * for.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalmeDor.GUI
{
    public interface IDialogContent : IDisposable
    {
        Control Control { get;}

        IWorkspaceDialog WorkspaceDialog { get; set; }

        Size DialogSize { get; }
    }
}
