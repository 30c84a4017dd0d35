/*
 * Dialog content that backs up the configured database tables into one archive file. Pressing OK
 * calls StartBackup, which keeps the dialog open, disables its buttons, opens a SQL connection and
 * starts a worker thread. The worker exports each table into a staging folder named after the
 * backup and compresses that folder to "<name>.cab". It then deletes the folder and marshals
 * CloseDialog back to the UI thread. The connection is opened on the UI thread and used by the
 * worker, and the progress bar is only touched through Invoke.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.GUI;
using static ZalmeDor.oXMultiLang;
using System.Threading;
using ZalmeDor.Database.Export;
using System.Data.SqlClient;
using ZalmeDor.Database;


namespace daldaLin.Backup
{
    public class ucBackup : BaseWindowContent, ITableExportImportCallback, IDialogContent
    {
        private IWorkspaceDialog m_WorkspaceDialog;
        private System.Threading.Thread m_BackupThread;
        /// <summary>
        /// Opened by StartBackup before the worker starts, then shared by every table export on the
        /// worker thread.
        /// </summary>
        private SqlConnection m_SQLConn;
        private System.ComponentModel.IContainer components = null;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel9;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private System.Windows.Forms.TextBox txtBackupFolder;
        private System.Windows.Forms.TextBox txtBackupName;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.ProgressBar backupProgress;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private string m_BackupExt = ".cab";


        public ucBackup()
        {
            InitializeComponent();
            // The default target is a "DatabaseBackup" folder under the application base
            // directory, created here if it does not exist.
            BackupDirectory = AppDomain.CurrentDomain.BaseDirectory;
            BackupDirectory += "DatabaseBackup\\";
            if(!System.IO.Directory.Exists(BackupDirectory))
            {
                System.IO.Directory.CreateDirectory(BackupDirectory);
            }
            // Default name carries today's date with zero-padded month and day, e.g. "dbPelvadex
            // 2024 03 07".
            BackupName = string.Format("dbPelvadex {0} {1:D2} {2:D2}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        }
        public override bool CloseContent()
        {
            return base.CloseContent();
        }

        public override bool SaveContent()
        {
            return base.SaveContent();
        }


        protected string BackupDirectory
        {
            get { return txtBackupFolder.Text; }
            set
            {
                txtBackupFolder.Text = value;
                // The setter calls itself once to add a missing trailing backslash, and the
                // re-entry sees it and stops. For example, "C:\Bak" is stored as "C:\Bak\". This
                // lets callers concatenate the name directly.
                if (!BackupDirectory.EndsWith("\\"))
                    BackupDirectory += "\\";
            }
        }
        protected string BackupName
        {
            get { return txtBackupName.Text; }
            set { txtBackupName.Text = value; }
        }


        #region ITableExportImportCallback Members

        public void OnRowsCopied(ZalmeDor.Database.TableRowsCopied rowsCopied)
        {

            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        #region IDialogContent Members

        public IWorkspaceDialog WorkspaceDialog
        {
            get { return m_WorkspaceDialog; }
            set
            {
                // The handler is detached from the old dialog before it is attached to the new
                // one, so a replaced dialog keeps no closing handler and a reassigned one never
                // gets two.
                if (m_WorkspaceDialog != null)
                    m_WorkspaceDialog.WorkspaceDialogClosing -= new WorkspaceDialogEventHandler(m_WorkspaceDialog_WorkspaceDialogClosing);
                m_WorkspaceDialog = value;
                if (m_WorkspaceDialog != null)
                    m_WorkspaceDialog.WorkspaceDialogClosing += new WorkspaceDialogEventHandler(m_WorkspaceDialog_WorkspaceDialogClosing);
                OnWorkspaceDialogChanged();
            }
        }

        /// <summary>
        /// Reports the control's current size, 512 by 85 from the designer layout, as the size the
        /// dialog should use.
        /// </summary>
        public System.Drawing.Size DialogSize
        {
            get { return new System.Drawing.Size(Width, Height); }
        }
        #endregion

        private void OnWorkspaceDialogChanged()
        {
            if (WorkspaceDialog != null)
            {
                WorkspaceDialog.Description = Language.GetString("STR_DatabaseBackupMsg");
                WorkspaceDialog.Title = Language.GetString("STR_DatabaseBackup");
            }
        }

        private void m_WorkspaceDialog_WorkspaceDialogClosing(object sender, WorkspaceDialogEventArgs e)
        {
            // Only OK starts a backup. The Cancel click issued by CloseDialog therefore closes the
            // dialog without starting another run.
            if (e.Button == WorkspaceDialogButtons.OK)
            {
                StartBackup();
                // Set after StartBackup returns, so the dialog stays open both while the worker
                // runs and when the user declines the overwrite prompt.
                e.Cancel = true;
            }

        }
        private void StartBackup()
        {
            // Full archive path, for example "C:\Bak\dbPelvadex 2024 03 07.cab". An existing file
            // triggers a prompt, and answering No leaves everything unchanged.
            string foldername = BackupDirectory + BackupName + this.m_BackupExt;
            if (System.IO.File.Exists(foldername))
            {
                DialogResult result = MessageBox.Show(Language.GetString("STR_BackupFileOverWriteMsg"), WorkspaceDialog.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                    return;
            }
            try
            {
                // The buttons stay disabled while the worker runs; CloseDialog or the catch below
                // re-enables them. Close too: closed mid-backup, the worker's Invoke fails.
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.OK, false);
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Cancel, false);
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Close, false);
                string conn = ZalmeDor.Database.daldaLin.CreateConnectionString(null);
                m_SQLConn = new SqlConnection(conn);
                m_SQLConn.Open();
                this.backupProgress.Value = 0;
                this.backupProgress.Visible = true;
                // One step comes before the loop, one per table, one after compression and one
                // after cleanup. With 5 tables the maximum is 8, and the steps are 1 + 5 + 1 + 1 =
                // 8.
                this.backupProgress.Maximum = DBBackupRestoreConfig.Config.BackupTables.Count + 3;
                m_BackupThread = new Thread(new ThreadStart(BackupThreadEntry));
                m_BackupThread.Start();
            }
            catch
            {
                // Restores the UI to its idle state before rethrowing, because no worker exists to
                // call CloseDialog.
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.OK, true);
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Cancel, true);
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Close, true);
                this.backupProgress.Visible = false;
                throw;
            }
        }

        void BackupThreadEntry()
        {
            try
            {
                // Called first on the new thread, so the folder, export and archive work below
                // runs under whatever identity it sets for this thread.
                ZalmeDor.Impersonate.LoginUser.ImpersonateThread();
                // A staging folder with no extension, placed beside the future archive and holding
                // one export per table.
                string foldername = BackupDirectory + BackupName;
                if (!System.IO.Directory.Exists(foldername))
                    System.IO.Directory.CreateDirectory(foldername);
                if (!foldername.EndsWith("\\"))
                    foldername += "\\";


                this.Invoke(new MethodInvoker(this.backupProgress.PerformStep));
                foreach (Table table in DBBackupRestoreConfig.Config.BackupTables)
                {
                    TableExportImport.Export2(table.Name, m_SQLConn, foldername, null);
                    this.Invoke(new MethodInvoker(this.backupProgress.PerformStep));
                }

                string zipfilename = BackupDirectory + BackupName + this.m_BackupExt;
                // Compresses the staging folder into the single archive file; the folder is
                // deleted recursively afterward.
                ZalmeDor.ZipLib.ZipUtil.CommpresFolder(foldername, zipfilename, null);
                this.Invoke(new MethodInvoker(this.backupProgress.PerformStep));
                if (System.IO.Directory.Exists(foldername))
                    System.IO.Directory.Delete(foldername, true);
                this.Invoke(new MethodInvoker(this.backupProgress.PerformStep));
                MessageBox.Show(Language.GetString("STR_BackupSucceededMsg"), this.WorkspaceDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);


            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs after success and after failure alike. The buttons are therefore always
                // re-enabled and the dialog closed, and Invoke is needed because CloseDialog
                // touches controls.
                this.Invoke(new MethodInvoker(this.CloseDialog));
            }
        }
        void CloseDialog()
        {
            WorkspaceDialog.EnableButton(WorkspaceDialogButtons.OK, true);
            WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Cancel, true);
            WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Close, true);
            this.backupProgress.Visible = false;
            // Closes the dialog by simulating Cancel, after the buttons are re-enabled so the
            // click can take effect.
            WorkspaceDialog.PreformClick(WorkspaceDialogButtons.Cancel);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Browsing starts at the current folder. Assigning the choice through the property
            // adds the trailing backslash that SelectedPath usually lacks.
            folderBrowserDialog1.SelectedPath = BackupDirectory;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                BackupDirectory = folderBrowserDialog1.SelectedPath;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The folder box is read-only, so the folder changes only through the
        /// browse button, and the progress bar's Step of 1 matches the single PerformStep calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.oXMultilangLabel9 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtBackupFolder = new System.Windows.Forms.TextBox();
            this.txtBackupName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.backupProgress = new System.Windows.Forms.ProgressBar();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // oXMultilangLabel9
            // 
            this.oXMultilangLabel9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel9.Location = new System.Drawing.Point(8, 5);
            this.oXMultilangLabel9.Name = "oXMultilangLabel9";
            this.oXMultilangLabel9.Size = new System.Drawing.Size(144, 21);
            this.oXMultilangLabel9.STR_ID = "STR_BackupFolder";
            this.oXMultilangLabel9.TabIndex = 25;
            this.oXMultilangLabel9.Text = "STR_BackupFolder";
            this.oXMultilangLabel9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(8, 36);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(144, 21);
            this.oXMultilangLabel1.STR_ID = "STR_BackupName";
            this.oXMultilangLabel1.TabIndex = 25;
            this.oXMultilangLabel1.Text = "STR_BackupName";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtBackupFolder
            // 
            this.txtBackupFolder.Location = new System.Drawing.Point(158, 5);
            this.txtBackupFolder.Name = "txtBackupFolder";
            this.txtBackupFolder.ReadOnly = true;
            this.txtBackupFolder.Size = new System.Drawing.Size(313, 21);
            this.txtBackupFolder.TabIndex = 26;
            // 
            // txtBackupName
            // 
            this.txtBackupName.Location = new System.Drawing.Point(158, 36);
            this.txtBackupName.Name = "txtBackupName";
            this.txtBackupName.Size = new System.Drawing.Size(313, 21);
            this.txtBackupName.TabIndex = 26;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(474, 5);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(33, 21);
            this.btnBrowse.TabIndex = 27;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // backupProgress
            // 
            this.backupProgress.Location = new System.Drawing.Point(158, 63);
            this.backupProgress.Name = "backupProgress";
            this.backupProgress.Size = new System.Drawing.Size(313, 16);
            this.backupProgress.Step = 1;
            this.backupProgress.TabIndex = 28;
            this.backupProgress.Visible = false;
            // 
            // ucBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backupProgress);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtBackupName);
            this.Controls.Add(this.txtBackupFolder);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Controls.Add(this.oXMultilangLabel9);
            this.Name = "ucBackup";
            this.Size = new System.Drawing.Size(512, 85);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
