/*
 * Wraps a dialog content in a fixed-size window with a bold title and a description above it and a
 * row of buttons below. A button click first raises WorkspaceDialogClosing, where a handler can
 * cancel it, then sets the result and closes the window; WorkspaceDialogClosed follows the close.
 * The content gets a reference back to the dialog, through which it can swap OK for Save or Load
 * and enable or disable buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalmeDor.GUI;
using static ZalmeDor.oXMultiLang;

namespace ZalmeDor.Workspace
{
    /// <summary>
    /// Modal window around a dialog content: a title and description on top, OK (or Save or Load), Cancel and Close below.
    /// </summary>
    public class WorkspaceDialog : Form, IWorkspaceDialog
    {
        private IDialogContent m_DialogContent;
        private Label lblTitle = new Label();
        private Label lblDescription = new Label();
        private FlowLayoutPanel pnlButtons = new FlowLayoutPanel();

        public event WorkspaceDialogEventHandler WorkspaceDialogClosing;
        public event EventHandler WorkspaceDialogClosed;

        public WorkspaceDialog(IDialogContent dialogContent)
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            lblDescription.Dock = DockStyle.Top;
            lblDescription.Height = 30;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 36;
            // The panel flows right to left, so the first button added sits rightmost and the
            // visible buttons read OK, Cancel, Close from the left; Close and Cancel both end with
            // DialogResult.Cancel.
            AddButton(WorkspaceDialogButtons.Close, "STR_Close", DialogResult.Cancel);
            AddButton(WorkspaceDialogButtons.Cancel, "STR_Cancel", DialogResult.Cancel);
            AddButton(WorkspaceDialogButtons.OK, "STR_OK", DialogResult.OK);
            // Save and Load stand in for OK in the dialogs that ask for them (EnableButton).
            AddButton(WorkspaceDialogButtons.Save, "STR_Save", DialogResult.OK).Visible = false;
            AddButton(WorkspaceDialogButtons.Load, "STR_Load", DialogResult.OK).Visible = false;

            // The content's own size, read before docking it fills it to this form's default size.
            Size contentSize = dialogContent.DialogSize;
            // Added before the panel and labels, the content docks last and fills only the room
            // they leave.
            DialogContent = dialogContent;
            Controls.Add(pnlButtons);
            Controls.Add(lblDescription);
            Controls.Add(lblTitle);
            // The window grows by the space around the content: a 400×300 content with a 23-high
            // title gives 400×(300+23+30+36) = 400×389.
            ClientSize = new Size(contentSize.Width,
                contentSize.Height + lblTitle.Height + lblDescription.Height + pnlButtons.Height);
            // Raised after any close, including the title bar's close box, which bypasses the
            // buttons and so WorkspaceDialogClosing.
            FormClosed += delegate { if (WorkspaceDialogClosed != null) WorkspaceDialogClosed(this, EventArgs.Empty); };
        }

        private Button AddButton(WorkspaceDialogButtons button, string strId, DialogResult result)
        {
            Button btn = new Button();
            btn.Text = Language.GetString(strId);
            // GetButton finds this button again by the tag.
            btn.Tag = button;
            btn.Click += delegate
            {
                // Handlers see which button was pressed and can set Cancel to keep the dialog
                // open.
                WorkspaceDialogEventArgs e = new WorkspaceDialogEventArgs(false, button);
                if (WorkspaceDialogClosing != null)
                    WorkspaceDialogClosing(this, e);
                if (!e.Cancel)
                {
                    DialogResult = result;
                    // Close also ends a dialog opened modeless through ShowWorkspace, where
                    // setting DialogResult alone does not close it.
                    Close();
                }
            };
            pnlButtons.Controls.Add(btn);
            return btn;
        }

        private Button GetButton(WorkspaceDialogButtons button)
        {
            foreach (Button btn in pnlButtons.Controls)
                if ((WorkspaceDialogButtons)btn.Tag == button)
                    return btn;
            return null;
        }

        public string Title
        {
            get { return lblTitle.Text; }
            // The title also becomes the window caption.
            set { lblTitle.Text = value; Text = value; }
        }

        public string Description
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        public IDialogContent DialogContent
        {
            get { return m_DialogContent; }
            set
            {
                m_DialogContent = value;
                m_DialogContent.Control.Dock = DockStyle.Fill;
                Controls.Add(m_DialogContent.Control);
                // Gives the content access back to the dialog, so it can call EnableButton or
                // PreformClick.
                m_DialogContent.WorkspaceDialog = this;
            }
        }

        public DialogResult ShowWorkspaceDialog()
        {
            return ShowDialog();
        }

        public DialogResult ShowWorkspaceDialog(IWin32Window winOwner)
        {
            return ShowDialog(winOwner);
        }

        public void EnableButton(WorkspaceDialogButtons button, bool enable)
        {
            // Save and Load take OK's place: EnableButton(Save, false) hides OK and shows Save
            // disabled, and nothing here shows OK again.
            if (button == WorkspaceDialogButtons.Save || button == WorkspaceDialogButtons.Load)
            {
                GetButton(WorkspaceDialogButtons.OK).Visible = false;
                GetButton(button).Visible = true;
            }
            GetButton(button).Enabled = enable;
        }

        public void PreformClick(WorkspaceDialogButtons button)
        {
            // Goes through the same click handler, so WorkspaceDialogClosing can still cancel it.
            GetButton(button).PerformClick();
        }

        public void ShowWorkspace()
        {
            Show();
        }

        public void ShowWorkspace(IWin32Window winOwner)
        {
            Show(winOwner);
        }
    }
}
