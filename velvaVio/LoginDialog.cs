using System.Windows.Forms;

using ZalmeDor.GUI;
using static ZalmeDor.oXMultiLang;

namespace velvaVio
{
    /// <summary>
    /// Operator name and password; OK is refused with a message until they are right.
    /// </summary>
    public class LoginDialog : velvaVio.Dialogs.ucBaseDialog, IDialogContent
    {
        private ZalmeDor.Controls.oXMultilangLabel lblLice;
        private ZalmeDor.Controls.oXMultilangLabel lblPassword;
        private TextBox txtLice;
        private TextBox txtPassword;

        public LoginDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblLice = new ZalmeDor.Controls.oXMultilangLabel();
            this.lblPassword = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtLice = new TextBox();
            this.txtPassword = new TextBox();
            this.SuspendLayout();
            // 
            // lblLice
            // 
            this.lblLice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLice.Location = new System.Drawing.Point(3, 16);
            this.lblLice.Name = "lblLice";
            this.lblLice.Size = new System.Drawing.Size(120, 13);
            this.lblLice.STR_ID = "Lice";
            this.lblLice.TabIndex = 0;
            this.lblLice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtLice
            // 
            this.txtLice.Location = new System.Drawing.Point(129, 10);
            this.txtLice.Name = "txtLice";
            this.txtLice.Size = new System.Drawing.Size(180, 21);
            this.txtLice.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPassword.Location = new System.Drawing.Point(3, 43);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(120, 13);
            this.lblPassword.STR_ID = "STR_Password";
            this.lblPassword.TabIndex = 2;
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(129, 37);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // LoginDialog
            // 
            this.Controls.Add(this.lblLice);
            this.Controls.Add(this.txtLice);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Name = "LoginDialog";
            this.Size = new System.Drawing.Size(320, 70);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnWorkspaceDialogChanged()
        {
            if (WorkspaceDialog != null)
            {
                WorkspaceDialog.Title = Language.GetString("STR_Login");
                WorkspaceDialog.Description = Language.GetString("STR_LoginMsg");
            }
        }

        /// <summary>
        /// OK logs in; a wrong name or password keeps the dialog open for another try.
        /// </summary>
        protected override void OnWorkspaceDialogClosing(WorkspaceDialogEventArgs e)
        {
            if (e.Button != WorkspaceDialogButtons.OK)
                return;
            if (!Login.LogIn(txtLice.Text, txtPassword.Text))
            {
                MessageBox.Show(Language.GetString("STR_Login_Error"), Language.GetString("STR_Login"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                txtPassword.Text = string.Empty;
                txtLice.Focus();
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && WorkspaceDialog != null)
                WorkspaceDialog.PreformClick(WorkspaceDialogButtons.OK);
        }
    }
}
