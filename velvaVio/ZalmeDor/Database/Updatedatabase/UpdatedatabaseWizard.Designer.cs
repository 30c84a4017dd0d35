namespace ZalmeDor.Database.Updatedatabase
{
    partial class UpdatedatabaseWizard
    {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            pnlStatus = new System.Windows.Forms.Panel();
            progressTask2 = new System.Windows.Forms.ProgressBar();
            lblTask2 = new ZalmeDor.Controls.oXMultilangLabel();
            progresTask1 = new System.Windows.Forms.ProgressBar();
            lblTask1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.lblNewVersion = new System.Windows.Forms.Label();
            this.lblOldVersion = new System.Windows.Forms.Label();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Location = new System.Drawing.Point(6, 15);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(379, 23);
            this.oXMultilangLabel1.STR_ID = "STR_Database_Name";
            this.oXMultilangLabel1.TabIndex = 0;
            this.oXMultilangLabel1.Text = "STR_Database_Name";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNewVersion);
            this.groupBox1.Controls.Add(this.lblOldVersion);
            this.groupBox1.Controls.Add(this.lblDatabase);
            this.groupBox1.Controls.Add(pnlStatus);
            this.groupBox1.Controls.Add(this.oXMultilangLabel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(391, 310);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // pnlStatus
            // 
            pnlStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            pnlStatus.Controls.Add(progressTask2);
            pnlStatus.Controls.Add(lblTask2);
            pnlStatus.Controls.Add(progresTask1);
            pnlStatus.Controls.Add(lblTask1);
            pnlStatus.Location = new System.Drawing.Point(3, 118);
            pnlStatus.Name = "pnlStatus";
            pnlStatus.Size = new System.Drawing.Size(382, 192);
            pnlStatus.TabIndex = 2;
            pnlStatus.Visible = false;
            // 
            // progressTask2
            // 
            progressTask2.Dock = System.Windows.Forms.DockStyle.Top;
            progressTask2.Location = new System.Drawing.Point(0, 85);
            progressTask2.Name = "progressTask2";
            progressTask2.Size = new System.Drawing.Size(382, 15);
            progressTask2.TabIndex = 3;
            // 
            // lblTask2
            // 
            lblTask2.Dock = System.Windows.Forms.DockStyle.Top;
            lblTask2.Location = new System.Drawing.Point(0, 50);
            lblTask2.Name = "lblTask2";
            lblTask2.Size = new System.Drawing.Size(382, 35);
            lblTask2.STR_ID = "STR_Run_SQL_Script";
            lblTask2.TabIndex = 2;
            lblTask2.Text = "STR_Run_SQL_Script";
            lblTask2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // progresTask1
            // 
            progresTask1.Dock = System.Windows.Forms.DockStyle.Top;
            progresTask1.Location = new System.Drawing.Point(0, 35);
            progresTask1.Maximum = 7;
            progresTask1.Name = "progresTask1";
            progresTask1.Size = new System.Drawing.Size(382, 15);
            progresTask1.TabIndex = 1;
            // 
            // lblTask1
            // 
            lblTask1.Dock = System.Windows.Forms.DockStyle.Top;
            lblTask1.Location = new System.Drawing.Point(0, 0);
            lblTask1.Name = "lblTask1";
            lblTask1.Size = new System.Drawing.Size(382, 35);
            lblTask1.STR_ID = "STR_UpdateDatabase";
            lblTask1.TabIndex = 0;
            lblTask1.Text = "STR_UpdateDatabase";
            lblTask1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblNewVersion
            // 
            this.lblNewVersion.Location = new System.Drawing.Point(38, 82);
            this.lblNewVersion.Name = "lblNewVersion";
            this.lblNewVersion.Size = new System.Drawing.Size(313, 20);
            this.lblNewVersion.TabIndex = 5;
            this.lblNewVersion.Text = "label1";
            this.lblNewVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOldVersion
            // 
            this.lblOldVersion.Location = new System.Drawing.Point(38, 62);
            this.lblOldVersion.Name = "lblOldVersion";
            this.lblOldVersion.Size = new System.Drawing.Size(313, 20);
            this.lblOldVersion.TabIndex = 4;
            this.lblOldVersion.Text = "label1";
            this.lblOldVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Location = new System.Drawing.Point(38, 42);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(313, 20);
            this.lblDatabase.TabIndex = 3;
            this.lblDatabase.Text = "label1";
            this.lblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UpdatedatabaseWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "UpdatedatabaseWizard";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(397, 316);
            this.groupBox1.ResumeLayout(false);
            pnlStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.ProgressBar progressTask2;
        private ZalmeDor.Controls.oXMultilangLabel lblTask2;
        private System.Windows.Forms.ProgressBar progresTask1;
        private ZalmeDor.Controls.oXMultilangLabel lblTask1;
        private System.Windows.Forms.Label lblNewVersion;
        private System.Windows.Forms.Label lblOldVersion;
        private System.Windows.Forms.Label lblDatabase;
        #endregion

    }
}
