/*
 * Wizard page that asks for a work year and then creates a database whose name comes from the
 * stored settings, showing two labelled progress bars for the engine's tasks. Save stores the
 * year, builds a CCreateNewDBSilence and passes it the handlers from a CNewTaskHandlers created
 * with this page. Those handlers call back into StartTask, SetNrSteps, UpdateStep and DoneTask.
 * Success is judged from the handlers' error flag rather than from an exception, and the reported
 * version is saved into the settings whether or not creation succeeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using ZalmeDor;
using ZalmeDor.Database;
using ZalmeDor.Database.Newdatabase;
using ZalmeDor.Controls.DBSynDB;


namespace ZalmeDor.Database.Newdatabase
{
    public class NewdatabaseWizard : ZalmeDor.Database.Controls.WizardControl
    {
        private CNewTaskHandlers m_Handlers;

        private System.ComponentModel.IContainer components = null;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.oXTextBox txtDelovnaGodina;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.ProgressBar progressTask2;
        private ZalmeDor.Controls.oXMultilangLabel lblTask2;
        private System.Windows.Forms.ProgressBar progresTask1;
        private ZalmeDor.Controls.oXMultilangLabel lblTask1;

        public NewdatabaseWizard()
        {
            InitializeComponent();

            // The text box starts from the stored work year.
            txtDelovnaGodina.Text = daldaLin.m_CXML.WorkYear;
            m_Handlers = new CNewTaskHandlers(this);
        }

        public override bool Save()
        {
            base.Save();

            bool isSucceeded = false;
            try
            {
                daldaLin.m_CXML.WorkYear = txtDelovnaGodina.Text;
                DatabaseXML.Set(daldaLin.m_CXML);

                ElriLia.CCreateNewDBSilence createDBEng = new ElriLia.CCreateNewDBSilence();
                // The year is appended to the base name, e.g. Database "Acc" and WorkYear "2008"
                // give "Acc2008".
                createDBEng.DatabaseName = daldaLin.m_CXML.Database + daldaLin.m_CXML.WorkYear;
                createDBEng.SqlServer = daldaLin.m_CXML.Server;

                // ResetTasks is invoked directly on the delegate; CNewTaskHandlers gives it an
                // empty body.
                m_Handlers.TaskHandlers.ResetTasks(0);
                string versiaBaza = createDBEng.StartNewDatabase(m_Handlers.TaskHandlers);

                // StartNewDatabase catches its own exceptions, so this flag, not the catch block
                // below, reveals an error reported through ErrorMsg.
                isSucceeded = m_Handlers.IsSucess;
                daldaLin.m_CXML.DatabaseVersion = versiaBaza;
                DatabaseXML.Set(daldaLin.m_CXML);
            }
            catch (Exception)
            {
                isSucceeded = false;
            }
            return isSucceeded;
        }

        public override bool Cancel()
        {
            return base.Cancel();
        }

        public void StartTask(int taskID)
        {
            // Only task IDs 1 and 2 have controls; any other ID is ignored here and in the other
            // callbacks. A running task's label turns red and DoneTask turns it green.
            switch (taskID)
            {
                case 1:
                    lblTask1.Visible = true;
                    lblTask1.ForeColor = Color.Red;
                    progresTask1.Value = 0;
                    progresTask1.Visible = true;
                    break;

                case 2:
                    lblTask2.Visible = true;
                    lblTask2.ForeColor = Color.Red;
                    lblTask2.BringToFront();
                    progressTask2.Value = 0;
                    progressTask2.Visible = true;
                    progressTask2.BringToFront();
                    break;
            }
        }

        public virtual void DoneTask(int taskID)
        {
            switch (taskID)
            {
                case 1:
                    lblTask1.ForeColor = Color.Green;
                    break;

                case 2:
                    lblTask2.ForeColor = Color.Green;
                    break;
            }
        }

        public virtual void SetNrSteps(int taskID, int nrSteps)
        {
            switch (taskID)
            {
                case 1:
                    // The bar is zeroed before its range is set so each task's count starts from
                    // empty.
                    progresTask1.Value = 0;
                    progresTask1.Maximum = nrSteps;

                    break;

                case 2:
                    progressTask2.Value = 0;
                    progressTask2.Maximum = nrSteps;
                    break;
            }
        }

        public virtual void UpdateStep(int taskID)
        {
            switch (taskID)
            {
                case 1:
                    // Increment adds one step; ProgressBar clamps the value at Maximum if more
                    // steps arrive than SetNrSteps announced.
                    progresTask1.Increment(1);
                    break;

                case 2:
                    progressTask2.Increment(1);
                    break;
            }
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
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtDelovnaGodina = new ZalmeDor.Controls.oXTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblTask1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.progresTask1 = new System.Windows.Forms.ProgressBar();
            this.progressTask2 = new System.Windows.Forms.ProgressBar();
            this.lblTask2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.groupBox1.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Location = new System.Drawing.Point(6, 15);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(379, 23);
            this.oXMultilangLabel1.STR_ID = "STR_DelovnaGodina";
            this.oXMultilangLabel1.TabIndex = 0;
            this.oXMultilangLabel1.Text = "STR_DelovnaGodina";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDelovnaGodina
            // 
            this.txtDelovnaGodina.AcceptsReturn = true;
            this.txtDelovnaGodina.AcceptsTab = true;
            this.txtDelovnaGodina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDelovnaGodina.Location = new System.Drawing.Point(9, 41);
            this.txtDelovnaGodina.Name = "txtDelovnaGodina";
            this.txtDelovnaGodina.RuleManager = null;
            this.txtDelovnaGodina.Size = new System.Drawing.Size(120, 21);
            this.txtDelovnaGodina.TabIndex = 1;
            this.txtDelovnaGodina.ValidteRule = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlStatus);
            this.groupBox1.Controls.Add(this.oXMultilangLabel1);
            this.groupBox1.Controls.Add(this.txtDelovnaGodina);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(391, 310);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlStatus.Controls.Add(this.progressTask2);
            this.pnlStatus.Controls.Add(this.lblTask2);
            this.pnlStatus.Controls.Add(this.progresTask1);
            this.pnlStatus.Controls.Add(this.lblTask1);
            this.pnlStatus.Location = new System.Drawing.Point(3, 71);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(382, 239);
            this.pnlStatus.TabIndex = 2;
            // 
            // lblTask1
            // 
            this.lblTask1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTask1.Location = new System.Drawing.Point(0, 0);
            this.lblTask1.Name = "lblTask1";
            this.lblTask1.Size = new System.Drawing.Size(382, 35);
            this.lblTask1.STR_ID = "STR_Prepere_SQL_Script";
            this.lblTask1.TabIndex = 0;
            this.lblTask1.Text = "STR_Prepere_SQL_Script";
            this.lblTask1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblTask1.Visible = false;
            // 
            // progresTask1
            // 
            this.progresTask1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progresTask1.Location = new System.Drawing.Point(0, 35);
            this.progresTask1.Name = "progresTask1";
            this.progresTask1.Size = new System.Drawing.Size(382, 15);
            this.progresTask1.TabIndex = 1;
            this.progresTask1.Visible = false;
            // 
            // progressTask2
            // 
            this.progressTask2.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressTask2.Location = new System.Drawing.Point(0, 85);
            this.progressTask2.Name = "progressTask2";
            this.progressTask2.Size = new System.Drawing.Size(382, 15);
            this.progressTask2.TabIndex = 3;
            this.progressTask2.Visible = false;
            // 
            // lblTask2
            // 
            this.lblTask2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTask2.Location = new System.Drawing.Point(0, 50);
            this.lblTask2.Name = "lblTask2";
            this.lblTask2.Size = new System.Drawing.Size(382, 35);
            this.lblTask2.STR_ID = "STR_Run_SQL_Script";
            this.lblTask2.TabIndex = 2;
            this.lblTask2.Text = "STR_Run_SQL_Script";
            this.lblTask2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblTask2.Visible = false;
            // 
            // NewdatabaseWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "NewdatabaseWizard";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(397, 316);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
