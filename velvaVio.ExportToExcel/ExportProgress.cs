/*
 * Exports candidates to an Excel file from a host workspace dialog. The dialog's OK is intercepted
 * by the closing handler, which starts the export and keeps the dialog open. StartExport copies
 * the file name, disables the controls and runs ExportThreadEntry on a new thread. That thread
 * fills the workbook row by row and reports progress through Invoke. Whatever the outcome, it ends
 * by invoking CloseDialog, which restores the controls and closes the dialog through Cancel.
 * WorkspaceDialog must be assigned before OK is pressed, since the handler is attached in its
 * setter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ZalmeDor.GUI;
using static ZalmeDor.oXMultiLang;
using velvaVio.Data;
using velvaVio.DatabseProviders;

namespace velvaVio.ExportToExcel
{
    /// <summary>
    /// Export dialog content: the user picks the .xls file, OK writes the candidates into it on a
    /// worker thread with a progress bar, then the dialog closes. Without a list every candidate is
    /// exported; with the overview's list only those rows.
    /// </summary>
    public class ExportProgress : BaseWindowContent, IDialogContent
    {
        /// <summary>
        /// The attached host dialog; its Closing handler is moved along with it in the
        /// WorkspaceDialog setter.
        /// </summary>
        private IWorkspaceDialog m_WorkspaceDialog;
        private System.Threading.Thread m_ExportThread;
        /// <summary>
        /// Kandidati za export; null means all of them, read when the export starts.
        /// </summary>
        private List<CKandidat> m_KandidatList;
        /// <summary>
        /// The file name as read on the UI thread in StartExport, kept for the worker thread.
        /// </summary>
        private string m_FileName;
        private System.ComponentModel.IContainer components = null;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.ProgressBar exportProgress;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;


        /// <summary>
        /// InitializeComponent must run first because FileName writes straight into txtFileName.
        /// </summary>
        public ExportProgress()
        {
            InitializeComponent();
            FileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Kandidati.xls");
        }

        /// <summary>
        /// The list is stored as given, not copied; passing null behaves like the parameterless
        /// constructor.
        /// </summary>
        public ExportProgress(List<CKandidat> kandidatList)
            : this()
        {
            m_KandidatList = kandidatList;
        }

        /// <summary>
        /// Backed directly by the text box, so it reflects both typing and the Browse result; no
        /// other field holds the name until StartExport copies it.
        /// </summary>
        protected string FileName
        {
            get { return txtFileName.Text; }
            set { txtFileName.Text = value; }
        }


        #region IDialogContent Members

        public IWorkspaceDialog WorkspaceDialog
        {
            get { return m_WorkspaceDialog; }
            // Detaching from the previous dialog first means only the current dialog's OK starts
            // an export here; assigning null just detaches.
            set
            {
                if (m_WorkspaceDialog != null)
                    m_WorkspaceDialog.WorkspaceDialogClosing -= new WorkspaceDialogEventHandler(m_WorkspaceDialog_WorkspaceDialogClosing);
                m_WorkspaceDialog = value;
                if (m_WorkspaceDialog != null)
                    m_WorkspaceDialog.WorkspaceDialogClosing += new WorkspaceDialogEventHandler(m_WorkspaceDialog_WorkspaceDialogClosing);
                OnWorkspaceDialogChanged();
            }
        }

        /// <summary>
        /// The control's current size, 512 by 60 from InitializeComponent unless it was resized.
        /// </summary>
        public System.Drawing.Size DialogSize
        {
            get { return new System.Drawing.Size(Width, Height); }
        }
        #endregion

        /// <summary>
        /// Title and description come from the language resources each time a dialog is attached;
        /// with null nothing is set.
        /// </summary>
        private void OnWorkspaceDialogChanged()
        {
            if (WorkspaceDialog != null)
            {
                WorkspaceDialog.Description = Language.GetString("STR_ExportToExcelMsg");
                WorkspaceDialog.Title = Language.GetString("STR_ExportToExcel");
            }
        }

        private void m_WorkspaceDialog_WorkspaceDialogClosing(object sender, WorkspaceDialogEventArgs e)
        {
            // OK starts the export and keeps the dialog open; CloseDialog closes it when the worker
            // is done.
            if (e.Button == WorkspaceDialogButtons.OK)
            {
                StartExport();
                e.Cancel = true;
            }
        }

        private void StartExport()
        {
            // A blank or whitespace-only name returns without starting, and since the closing
            // handler still cancels, the dialog just stays open.
            if (FileName.Trim().Length == 0)
                return;
            // The worker reads the name from here, not from the text box of the UI thread.
            m_FileName = FileName;
            try
            {
                // The buttons stay disabled while the worker runs; CloseDialog or the catch below
                // enables them again. Close too: closed mid-export, the worker's Invoke fails.
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.OK, false);
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Cancel, false);
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Close, false);
                txtFileName.Enabled = false;
                btnBrowse.Enabled = false;
                // Resetting to zero lets a second export start from an empty bar; Step is 1, so
                // each PerformStep adds one.
                this.exportProgress.Value = 0;
                this.exportProgress.Visible = true;
                // A new Thread is a foreground thread by default, so it keeps the process alive
                // until the export ends.
                m_ExportThread = new Thread(new ThreadStart(ExportThreadEntry));
                m_ExportThread.Start();
            }
            catch
            {
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.OK, true);
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Cancel, true);
                WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Close, true);
                txtFileName.Enabled = true;
                btnBrowse.Enabled = true;
                this.exportProgress.Visible = false;
                // The controls are restored before rethrowing, so a failure to start reaches the
                // dialog's closing event with the form usable again.
                throw;
            }
        }

        /// <summary>
        /// Runs off the UI thread, so every control update goes through Invoke.
        /// </summary>
        void ExportThreadEntry()
        {
            KandidatesToExcel iCandid2Expl = null;
            // Kept so the finally block can restore the thread's culture after the en-US switch.
            CultureInfo currCult = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // As in ExportToExcelCommand.ExportThreadEntry: Excel calls run in en-US.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                iCandid2Expl = new KandidatesToExcel();
                // Excel is opened before any data is read; a missing template stops here.
                iCandid2Expl.Start();

                // The three providers are fetched once here and reused for every candidate's
                // look-ups in the loop.
                IDBOpstina DBOpstina = (IDBOpstina)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBOpstina));
                IDBStrednoUciliste DBStrednoUciliste = (IDBStrednoUciliste)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBStrednoUciliste));
                IDBStruka DBStruka = (IDBStruka)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBStruka));

                List<CKandidat> KandidList = m_KandidatList;
                if (KandidList == null)
                {
                    IDBKandidat DBKand = (IDBKandidat)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidat));
                    // An empty filter loads every candidate, ordered by "OrderUpisenBroj".
                    KandidList = DBKand.SearchByFilter(new CKandidatSearch(), "OrderUpisenBroj");
                }

                // One step per candidate and one for saving the file.
                int steps = KandidList.Count + 1;
                // For example, 3 candidates give Maximum 4: three steps in the loop and one after
                // saving fill the bar exactly.
                this.Invoke(new MethodInvoker(delegate { this.exportProgress.Maximum = steps; }));

                foreach (CKandidat kand in KandidList)
                {
                    // The search does not fill the municipality, school and field, so they are
                    // looked up for each candidate before the row is added.
                    kand.Opstina = DBOpstina.Find(kand.OpstinaID);
                    kand.StrednoUciliste = DBStrednoUciliste.Find(kand.StrednoUcilisteID);
                    kand.Struka = DBStruka.Find(kand.StrukaID);

                    iCandid2Expl.AddKandidat(kand);
                    this.Invoke(new MethodInvoker(this.exportProgress.PerformStep));
                }

                iCandid2Expl.SaveToFile(m_FileName);
                this.Invoke(new MethodInvoker(this.exportProgress.PerformStep));
            }
            catch (Exception ex)
            {
                // Any failure, whether opening the template, a look-up or saving, shows the full
                // exception text from this worker thread; the finally block still runs, so the
                // dialog closes after a failure too.
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                if (iCandid2Expl != null)
                {
                    // Stop closes the workbook and revokes the message filter; Dispose after it.
                    iCandid2Expl.Stop();
                    iCandid2Expl.Dispose();
                    iCandid2Expl = null;
                }
                System.Threading.Thread.CurrentThread.CurrentCulture = currCult;
                // Runs last on both success and failure, after Excel has been released, and
                // marshals CloseDialog onto the UI thread.
                this.Invoke(new MethodInvoker(this.CloseDialog));
            }
        }

        /// <summary>
        /// Must run on the UI thread; it re-enables exactly what StartExport disabled and hides the
        /// bar.
        /// </summary>
        void CloseDialog()
        {
            WorkspaceDialog.EnableButton(WorkspaceDialogButtons.OK, true);
            WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Cancel, true);
            WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Close, true);
            txtFileName.Enabled = true;
            btnBrowse.Enabled = true;
            this.exportProgress.Visible = false;
            // Closing goes through Cancel because OK is intercepted to start an export.
            WorkspaceDialog.PreformClick(WorkspaceDialogButtons.Cancel);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The save dialog starts at the current name; if it is cancelled, FileName stays as it
            // was.
            saveFileDialog1.FileName = FileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                FileName = saveFileDialog1.FileName;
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
        /// The label takes its text from the "STR_ExportFile" resource, and the progress bar stays
        /// hidden until StartExport shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.exportProgress = new System.Windows.Forms.ProgressBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(8, 5);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(144, 21);
            this.oXMultilangLabel1.STR_ID = "STR_ExportFile";
            this.oXMultilangLabel1.TabIndex = 25;
            this.oXMultilangLabel1.Text = "STR_ExportFile";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(158, 5);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(313, 21);
            this.txtFileName.TabIndex = 26;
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
            // exportProgress
            // 
            this.exportProgress.Location = new System.Drawing.Point(158, 36);
            this.exportProgress.Name = "exportProgress";
            this.exportProgress.Size = new System.Drawing.Size(313, 16);
            this.exportProgress.Step = 1;
            this.exportProgress.TabIndex = 28;
            this.exportProgress.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = true;
            this.saveFileDialog1.DefaultExt = ".xls";
            this.saveFileDialog1.Filter = "Excel (*.xls)|*.xls";
            // 
            // ExportProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.exportProgress);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Name = "ExportProgress";
            this.Size = new System.Drawing.Size(512, 60);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
