/*
 * A user control asks for a person's old password, a new password and its confirmation, then saves
 * the new password on that person's record. It must be built with the record, because the dialog
 * text reads the person's name from it. When the host dialog closes with OK, the close is
 * cancelled on the first failed check. The checks run in order: old password, confirmation match,
 * then non-blank. If all pass, the record's Password is replaced and saved through the provider
 * registered for IDBLice. Disposing the dialog content drops the record reference.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace oXVod.Dialogs.ChangeLicePassword
{
    public class ucChangeLicePassword : velvaVio.Dialogs.ucBaseDialog, velvaVio.Dialogs.IChangeLicePassword
    {
        private System.ComponentModel.IContainer components = null;
        private ZalmeDor.Controls.BindTextBox txtPodvrdiPassword;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel3;
        private ZalmeDor.Controls.BindTextBox txtPassword;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.BindTextBox txtOldPassword;

        private velvaVio.Data.CLice m_Lice;
        /// <summary>
        /// Makes all three boxes editable, turns off input-language switching and clears them;
        /// m_Lice is still null after this constructor alone.
        /// </summary>
        public ucChangeLicePassword()
        {
            InitializeComponent();
            txtPassword.ReadOnly = false;
            txtPodvrdiPassword.ReadOnly = false;
            txtOldPassword.ReadOnly = false;
            txtPassword.ChangeInputLanguage = false;
            txtPodvrdiPassword.ChangeInputLanguage = false;
            txtOldPassword.ChangeInputLanguage = false;
            txtPassword.Text = string.Empty;
            txtPodvrdiPassword.Text = string.Empty;
            txtOldPassword.Text = string.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls exist and are reset
        /// before the record is stored.
        /// </summary>
        public ucChangeLicePassword(velvaVio.Data.CLice lice):this()
        {
            m_Lice = lice;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtPodvrdiPassword = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtPassword = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtOldPassword = new ZalmeDor.Controls.BindTextBox();
            this.SuspendLayout();
            // 
            // txtPodvrdiPassword
            // 
            this.txtPodvrdiPassword.AcceptsReturn = true;
            this.txtPodvrdiPassword.AcceptsTab = true;
            this.txtPodvrdiPassword.BackColor = System.Drawing.SystemColors.Window;
            this.txtPodvrdiPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPodvrdiPassword.Location = new System.Drawing.Point(169, 64);
            this.txtPodvrdiPassword.Name = "txtPodvrdiPassword";
            this.txtPodvrdiPassword.PasswordChar = '*';
            this.txtPodvrdiPassword.RuleManager = null;
            this.txtPodvrdiPassword.Size = new System.Drawing.Size(210, 21);
            this.txtPodvrdiPassword.TabIndex = 7;
            this.txtPodvrdiPassword.ValidteRule = "";
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(3, 70);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(160, 13);
            this.oXMultilangLabel3.STR_ID = "STR_Potvrdi_Password";
            this.oXMultilangLabel3.TabIndex = 6;
            this.oXMultilangLabel3.Text = "STR_Potvrdi_Password";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.AcceptsReturn = true;
            this.txtPassword.AcceptsTab = true;
            this.txtPassword.BackColor = System.Drawing.SystemColors.Window;
            this.txtPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPassword.Location = new System.Drawing.Point(169, 37);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.RuleManager = null;
            this.txtPassword.Size = new System.Drawing.Size(210, 21);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.ValidteRule = "";
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(3, 43);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(160, 13);
            this.oXMultilangLabel2.STR_ID = "STR_Password";
            this.oXMultilangLabel2.TabIndex = 4;
            this.oXMultilangLabel2.Text = "STR_Password";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(3, 16);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(160, 13);
            this.oXMultilangLabel1.STR_ID = "STR_OldPassword";
            this.oXMultilangLabel1.TabIndex = 4;
            this.oXMultilangLabel1.Tag = "STR_OldPassword";
            this.oXMultilangLabel1.Text = "STR_OldPassword";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.AcceptsReturn = true;
            this.txtOldPassword.AcceptsTab = true;
            this.txtOldPassword.BackColor = System.Drawing.SystemColors.Window;
            this.txtOldPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOldPassword.Location = new System.Drawing.Point(169, 10);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.RuleManager = null;
            this.txtOldPassword.Size = new System.Drawing.Size(210, 21);
            this.txtOldPassword.TabIndex = 5;
            this.txtOldPassword.ValidteRule = "";
            // 
            // ucChangeLicePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtPodvrdiPassword);
            this.Controls.Add(this.oXMultilangLabel3);
            this.Controls.Add(this.txtOldPassword);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.oXMultilangLabel2);
            this.Name = "ucChangeLicePassword";
            this.Size = new System.Drawing.Size(385, 92);
            this.Load += new System.EventHandler(this.ucChangeLicePassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnWorkspaceDialogChanged()
        {
            base.OnWorkspaceDialogChanged();
            // The description reads m_Lice.LiceIme, so the record must already be set when a
            // dialog is attached.
            if (WorkspaceDialog != null)
            {
                WorkspaceDialog.Title = "Промена на лозинка...";
                WorkspaceDialog.Description = "Внесете нова лозинка за: " + m_Lice.LiceIme;
            }
        }

        protected override void OnWorkspaceDialogClosing(ZalmeDor.GUI.WorkspaceDialogEventArgs e)
        {
            base.OnWorkspaceDialogClosing(e);
            // A cancel set by the base class wins, and none of the checks below run.
            if (e.Cancel)
                return;

            // Only the OK button validates and saves; any other button closes without touching the
            // record.
            if (e.Button == ZalmeDor.GUI.WorkspaceDialogButtons.OK)
            {
                // Exact, case-sensitive string comparison against the stored plain Password value.
                if (m_Lice.Password != txtOldPassword.Text)
                {
                    MessageBox.Show("Грешна стара лозинка", WorkspaceDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                // Runs before the blank check, so a mismatch is reported even when both boxes are
                // empty.
                if(txtPassword.Text != txtPodvrdiPassword.Text)
                {
                    MessageBox.Show("Лозинката не е потврдена", WorkspaceDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
                // Trim is used only for this test: "   " is rejected, but " ab " is saved with its
                // spaces.
                if (txtPassword.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Лозинката е празна", WorkspaceDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
		      }

                // The record is changed in memory before the save call.
                m_Lice.Password = txtPassword.Text;
                velvaVio.DatabseProviders.IDBLice dbProvider = ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBLice)) as velvaVio.DatabseProviders.IDBLice;
                dbProvider.Save(m_Lice);
                MessageBox.Show("Лозинката е успешно променета", WorkspaceDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ucChangeLicePassword_Load(object sender, EventArgs e)
        {

        }

        protected override void OnDialogContentDispose()
        {
            base.OnDialogContentDispose();
            // Clears the record so the closed dialog no longer holds it.
            m_Lice = null;
        }
    }
}
