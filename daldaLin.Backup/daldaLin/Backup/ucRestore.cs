/*
 * Restores a database from a chosen backup archive inside a workspace dialog. The browse button
 * stores the picked path in BackupFile and shows it in the read-only text box. Pressing OK reaches
 * StartRestore through the closing handler that the WorkspaceDialog setter subscribes;
 * StartRestore asks for confirmation, disables the dialog buttons, opens a SQL connection and
 * starts a worker thread. The worker extracts the archive to a fresh temp folder, empties the
 * configured tables, imports each one and deletes the folder. It sends progress and the current
 * table name to the UI through Invoke, then invokes CloseDialog.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.Database;
using ZalmeDor.Database.Export;
using static ZalmeDor.oXMultiLang;
using ZalmeDor.GUI;
using System.Data.SqlClient;
using System.Threading;

namespace daldaLin.Backup
{
	/// <summary>
	/// Summary description for ucRestore.
	/// </summary>
	public class ucRestore : System.Windows.Forms.UserControl , ITableExportImportCallback, IDialogContent
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox txtBackupFolder;
		private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel9;
		private System.Windows.Forms.ProgressBar restoreProgress;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblTblName;

		public ucRestore()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtBackupFolder = new System.Windows.Forms.TextBox();
            this.oXMultilangLabel9 = new ZalmeDor.Controls.oXMultilangLabel();
            this.restoreProgress = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblTblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(469, 10);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(33, 21);
            this.btnBrowse.TabIndex = 30;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtBackupFolder
            // 
            this.txtBackupFolder.Location = new System.Drawing.Point(153, 10);
            this.txtBackupFolder.Name = "txtBackupFolder";
            this.txtBackupFolder.ReadOnly = true;
            this.txtBackupFolder.Size = new System.Drawing.Size(313, 21);
            this.txtBackupFolder.TabIndex = 29;
            // 
            // oXMultilangLabel9
            // 
            this.oXMultilangLabel9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel9.Location = new System.Drawing.Point(3, 9);
            this.oXMultilangLabel9.Name = "oXMultilangLabel9";
            this.oXMultilangLabel9.Size = new System.Drawing.Size(144, 21);
            this.oXMultilangLabel9.STR_ID = "STR_BackupFile";
            this.oXMultilangLabel9.TabIndex = 28;
            this.oXMultilangLabel9.Text = "STR_BackupFile";
            this.oXMultilangLabel9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // restoreProgress
            // 
            this.restoreProgress.Location = new System.Drawing.Point(153, 37);
            this.restoreProgress.Name = "restoreProgress";
            this.restoreProgress.Size = new System.Drawing.Size(313, 16);
            this.restoreProgress.Step = 1;
            this.restoreProgress.TabIndex = 31;
            this.restoreProgress.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblTblName
            // 
            this.lblTblName.AutoSize = true;
            this.lblTblName.Location = new System.Drawing.Point(153, 56);
            this.lblTblName.Name = "lblTblName";
            this.lblTblName.Size = new System.Drawing.Size(0, 13);
            this.lblTblName.TabIndex = 32;
            // 
            // ucRestore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Controls.Add(this.lblTblName);
            this.Controls.Add(this.restoreProgress);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtBackupFolder);
            this.Controls.Add(this.oXMultilangLabel9);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucRestore";
            this.Size = new System.Drawing.Size(505, 77);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        #endregion

        /// <summary>
        /// Path of the chosen archive. The setter also writes the text box, so it must be set on
        /// the UI thread; the worker only reads it.
        /// </summary>
        private string m_BackupFile = "" ;
		protected string BackupFile {
			get {
				return m_BackupFile;
			}
			set {
				txtBackupFolder.Text = value;
				m_BackupFile = value;
			}
		}

		#region ITableExportImportCallback Members

		public void OnRowsCopied(TableRowsCopied rowsCopied)
		{			
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		#region IDialogContent Members

		public System.Windows.Forms.Control Control
		{
			get { return this; }
		}


		private ZalmeDor.GUI.IWorkspaceDialog m_WorkspaceDialog = null;
		public ZalmeDor.GUI.IWorkspaceDialog WorkspaceDialog
		{
			get { return m_WorkspaceDialog;		}
			// Moves the closing subscription from the old dialog to the new one, so only the
			// current dialog can start a restore. It then sets the new dialog's title and
			// description.
			set
			{				
				// unsubscribe the handler to avoid memory leak
				if (m_WorkspaceDialog != null)
					m_WorkspaceDialog.WorkspaceDialogClosing -= new ZalmeDor.GUI.WorkspaceDialogEventHandler(m_WorkspaceDialog_WorkspaceDialogClosing); 

				m_WorkspaceDialog = value;

				// subscribe to the workspace dialog closing event
				if (m_WorkspaceDialog != null)					
					m_WorkspaceDialog.WorkspaceDialogClosing += new ZalmeDor.GUI.WorkspaceDialogEventHandler(m_WorkspaceDialog_WorkspaceDialogClosing); 

				OnWorkspaceDialogChanged();
			}
		}

		public System.Drawing.Size DialogSize	
		{
			get {
				return new System.Drawing.Size(this.Width, this.Height);
			}
		}

		private void OnWorkspaceDialogChanged()
		{
			if (WorkspaceDialog != null)
			{
				WorkspaceDialog.Description = Language.GetString("STR_DatabaseRestoreMsg");
				WorkspaceDialog.Title = Language.GetString("STR_DatabaseRestore");
			}
		}

		private void m_WorkspaceDialog_WorkspaceDialogClosing(object sender, ZalmeDor.GUI.WorkspaceDialogEventArgs e)
		{
			if (e.Button == ZalmeDor.GUI.WorkspaceDialogButtons.OK)
			{
				StartRestore();
				// Cancelling the close keeps the dialog open while the worker runs, and also when
				// the file is missing or the user declines. CloseDialog later closes it by
				// pressing Cancel, which this handler ignores because it acts only on OK.
				e.Cancel = true;
			}
		}

		#endregion

		private void StartRestore()
		{
			string backupFile = BackupFile;
			if (!File.Exists(backupFile)) 
			{
				MessageBox.Show(Language.GetString("STR_BackupFileNotExistsMsg"), WorkspaceDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			try
			{
				DialogResult dr = MessageBox.Show(Language.GetString("STR_RestoreConfirmMsg"), WorkspaceDialog.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dr != DialogResult.Yes)
					return;

				WorkspaceDialog.EnableButton(ZalmeDor.GUI.WorkspaceDialogButtons.OK, false);
				WorkspaceDialog.EnableButton(ZalmeDor.GUI.WorkspaceDialogButtons.Cancel, false);
				// Close too: closed mid-restore, the worker's Invoke fails and the program ends.
				WorkspaceDialog.EnableButton(ZalmeDor.GUI.WorkspaceDialogButtons.Close, false);
				
				string sqlConn = ZalmeDor.Database.daldaLin.CreateConnectionString(null);
				// Opened here on the UI thread and kept in m_SQLConn for the worker, which uses it
				// both to clear and to import tables.
				m_SQLConn = new SqlConnection(sqlConn);
				m_SQLConn.Open();				

				restoreProgress.Value = 0;
				restoreProgress.Visible = true;
				// The bar steps once after extraction, once per successfully imported table, once
				// after the import loop and once after the temp folder is deleted. With 5 tables
				// the maximum is 8, and a fully successful run takes exactly 8 steps; a table that
				// fails skips its step, so the bar stops short.
				restoreProgress.Maximum = DBBackupRestoreConfig.Config.RestoreTables.Count + 3;

				m_RestoreThread = new System.Threading.Thread(new ThreadStart(RestoreThreadEntry));
				m_RestoreThread.Start();
			}
			catch
			{
				// If a setup step throws after confirmation, the buttons and progress bar are
				// restored before the exception propagates.
				WorkspaceDialog.EnableButton(ZalmeDor.GUI.WorkspaceDialogButtons.OK, true);
				WorkspaceDialog.EnableButton(ZalmeDor.GUI.WorkspaceDialogButtons.Cancel, true);
				WorkspaceDialog.EnableButton(ZalmeDor.GUI.WorkspaceDialogButtons.Close, true);
				restoreProgress.Visible = false;
				throw;
			}
		}

		private Thread m_RestoreThread = null;
		private SqlConnection m_SQLConn = null;
        /// <summary>
        /// Table currently being cleared or imported. The worker writes it, and UpdateTblName reads
        /// it on the UI thread while Invoke holds the worker.
        /// </summary>
        private string tblName = "";

		private void RestoreThreadEntry()
		{
			try 
			{
				// impersonate the logon user so that we have enough permission to
				// decompress the files in the ASPNET temp directory
				ZalmeDor.Impersonate.LoginUser.ImpersonateThread();

				string tmpFolder = System.IO.Path.GetTempPath();
				if (!tmpFolder.EndsWith(@"\"))
					tmpFolder += @"\";

				// Builds the system temp path plus a random name plus a trailing backslash, giving
				// a separate directory for each restore.
				tmpFolder += System.IO.Path.GetRandomFileName();
				if (!tmpFolder.EndsWith(@"\"))
					tmpFolder += @"\";

				// build the temp folder from unzipped the backup file
				if (!System.IO.Directory.Exists(tmpFolder))
				System.IO.Directory.CreateDirectory(tmpFolder);

				string zipFile = BackupFile;
				ZalmeDor.ZipLib.ZipUtil.ExtractFolder(zipFile, tmpFolder, null);

				// Invoke blocks the worker until the UI thread has run the step, because controls
				// may only be touched on the thread that owns them.
				this.Invoke(new MethodInvoker(restoreProgress.PerformStep));

				// Empties the tables in reverse list order, so the last listed table is cleared
				// first, and all clearing finishes before any import starts.
				for(int i = DBBackupRestoreConfig.Config.RestoreTables.Count-1; i>=0; i--)
				{
					tblName = DBBackupRestoreConfig.Config.RestoreTables[i].Name;
					TableExportImport.ClearTableData(tblName, m_SQLConn); 					
				}
				// restore the tables	
				bool importFailed = false;
				// A failing table is reported and recorded, but the loop goes on with the
				// remaining tables. Any failure suppresses the final success message.
				foreach (Table tbl in DBBackupRestoreConfig.Config.RestoreTables)
				{
					try 
					{
                        tblName = tbl.Name;
                        this.Invoke(new MethodInvoker(UpdateTblName));
				        TableExportImport.Import2(tbl.Name, m_SQLConn, tmpFolder, null);
						this.Invoke(new MethodInvoker(restoreProgress.PerformStep));
					} 
				    catch (Exception e)
				    {
				        importFailed = true;
				        MessageBox.Show(e.ToString());
				    }
				}
				
				this.Invoke(new MethodInvoker(restoreProgress.PerformStep));

				// cleanup the temp files
				if (System.IO.Directory.Exists(tmpFolder))
					System.IO.Directory.Delete(tmpFolder, true);

				this.Invoke(new MethodInvoker(restoreProgress.PerformStep));

				if (!importFailed)
					MessageBox.Show(Language.GetString("STR_RestoreSucceededMsg"), 
									WorkspaceDialog.Title, 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Information);
			} 
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
			} 
			finally 
			{
				// Runs on both success and failure, so the buttons are re-enabled and the dialog
				// closes either way.
				this.Invoke(new MethodInvoker(CloseDialog));
			}
		}

		private void CloseDialog()
		{
			WorkspaceDialog.EnableButton(ZalmeDor.GUI.WorkspaceDialogButtons.OK, true);
			WorkspaceDialog.EnableButton(ZalmeDor.GUI.WorkspaceDialogButtons.Cancel, true);
			WorkspaceDialog.EnableButton(ZalmeDor.GUI.WorkspaceDialogButtons.Close, true);
			restoreProgress.Visible = false;

			// simply press the cancel button
			WorkspaceDialog.PreformClick(ZalmeDor.GUI.WorkspaceDialogButtons.Cancel);
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				BackupFile = openFileDialog1.FileName;
		}

        /// <summary>
        /// Runs on the UI thread through Invoke to show the table the worker is about to import.
        /// </summary>
        private void UpdateTblName()
        {
            this.lblTblName.Text = tblName; 
        }

	}
}
