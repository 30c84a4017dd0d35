namespace SecurityEditor
{
    partial class ucSecurityEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlRight;
        private ZalmeDor.Controls.oXMultilangGroupControl groupKategorii;
        private System.Windows.Forms.Panel pnlTree;
        private System.Windows.Forms.Panel panel1;
        private ZalmeDor.Controls.ucCommndButtons m_CategoryCommands;
        private System.Windows.Forms.Panel pnlLica;
        private ZalmeDor.Controls.oXMultilangGroupControl groupLica;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private ZalmeDor.Controls.ucCommndButtons m_CommandsLica;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlPermissions;
        private ZalmeDor.Controls.oXMultilangGroupControl groupPermissions;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private ZalmeDor.Controls.ucCommndButtons m_CommandPermissions;
        private ZalmeDor.DataBinding.oXDataGrid oxdgLica;
        private ZalmeDor.DataBinding.oXDataGrid oxdgPermissions;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.groupKategorii = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.pnlTree = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_CategoryCommands = new ZalmeDor.Controls.ucCommndButtons();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlLica = new System.Windows.Forms.Panel();
            this.groupLica = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.oxdgLica = new ZalmeDor.DataBinding.oXDataGrid();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_CommandsLica = new ZalmeDor.Controls.ucCommndButtons();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlPermissions = new System.Windows.Forms.Panel();
            this.groupPermissions = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.oxdgPermissions = new ZalmeDor.DataBinding.oXDataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_CommandPermissions = new ZalmeDor.Controls.ucCommndButtons();
            this.pnlLeft.SuspendLayout();
            this.groupKategorii.SuspendLayout();
            this.pnlTree.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlLica.SuspendLayout();
            this.groupLica.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgLica)).BeginInit();
            this.panel5.SuspendLayout();
            this.pnlPermissions.SuspendLayout();
            this.groupPermissions.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgPermissions)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.groupKategorii);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(5, 5);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(200, 466);
            this.pnlLeft.TabIndex = 0;
            // 
            // groupKategorii
            // 
            this.groupKategorii.Controls.Add(this.pnlTree);
            this.groupKategorii.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupKategorii.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupKategorii.Location = new System.Drawing.Point(0, 0);
            this.groupKategorii.Name = "groupKategorii";
            this.groupKategorii.Size = new System.Drawing.Size(200, 466);
            this.groupKategorii.STR_ID = "STR_Kategorii";
            this.groupKategorii.STRING_ID = "";
            this.groupKategorii.TabIndex = 1;
            this.groupKategorii.TabStop = false;
            this.groupKategorii.TextAlignment = System.Drawing.StringAlignment.Near;
            this.groupKategorii.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.groupKategorii.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.groupKategorii.TitleHeight = 25;
            // 
            // pnlTree
            // 
            this.pnlTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTree.Controls.Add(this.panel1);
            this.pnlTree.Location = new System.Drawing.Point(3, 25);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(194, 438);
            this.pnlTree.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_CategoryCommands);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 35);
            this.panel1.TabIndex = 1;
            // 
            // m_CategoryCommands
            // 
            this.m_CategoryCommands.AllowCancel = false;
            this.m_CategoryCommands.AllowDelete = false;
            this.m_CategoryCommands.AllowEdit = true;
            this.m_CategoryCommands.AllowNew = true;
            this.m_CategoryCommands.AllowSave = false;
            this.m_CategoryCommands.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_CategoryCommands.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_CategoryCommands.Location = new System.Drawing.Point(0, 0);
            this.m_CategoryCommands.Name = "m_CategoryCommands";
            this.m_CategoryCommands.Size = new System.Drawing.Size(163, 35);
            this.m_CategoryCommands.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(205, 5);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 466);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.pnlLica);
            this.pnlRight.Controls.Add(this.splitter2);
            this.pnlRight.Controls.Add(this.pnlPermissions);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(208, 5);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(333, 466);
            this.pnlRight.TabIndex = 2;
            // 
            // pnlLica
            // 
            this.pnlLica.Controls.Add(this.groupLica);
            this.pnlLica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLica.Location = new System.Drawing.Point(0, 302);
            this.pnlLica.Name = "pnlLica";
            this.pnlLica.Size = new System.Drawing.Size(333, 164);
            this.pnlLica.TabIndex = 2;
            // 
            // groupLica
            // 
            this.groupLica.Controls.Add(this.panel4);
            this.groupLica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupLica.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupLica.Location = new System.Drawing.Point(0, 0);
            this.groupLica.Name = "groupLica";
            this.groupLica.Size = new System.Drawing.Size(333, 164);
            this.groupLica.STR_ID = "STR_Lica";
            this.groupLica.STRING_ID = "";
            this.groupLica.TabIndex = 2;
            this.groupLica.TabStop = false;
            this.groupLica.TextAlignment = System.Drawing.StringAlignment.Near;
            this.groupLica.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.groupLica.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.groupLica.TitleHeight = 25;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.oxdgLica);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Location = new System.Drawing.Point(3, 25);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(327, 136);
            this.panel4.TabIndex = 0;
            // 
            // oxdgLica
            // 
            this.oxdgLica.AllowUserToAddRows = false;
            this.oxdgLica.AllowUserToDeleteRows = false;
            this.oxdgLica.AllowUserToResizeRows = false;
            this.oxdgLica.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.oxdgLica.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
            this.oxdgLica.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.oxdgLica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oxdgLica.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.oxdgLica.iEditNavigate = null;
            this.oxdgLica.Location = new System.Drawing.Point(0, 35);
            this.oxdgLica.MultiSelect = false;
            this.oxdgLica.Name = "oxdgLica";
            this.oxdgLica.ReadOnly = true;
            this.oxdgLica.RowHeadersVisible = false;
            this.oxdgLica.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.oxdgLica.ShowCellErrors = false;
            this.oxdgLica.ShowCellToolTips = false;
            this.oxdgLica.ShowEditingIcon = false;
            this.oxdgLica.ShowRowErrors = false;
            this.oxdgLica.Size = new System.Drawing.Size(327, 101);
            this.oxdgLica.StandardTab = true;
            this.oxdgLica.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_CommandsLica);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(327, 35);
            this.panel5.TabIndex = 1;
            // 
            // m_CommandsLica
            // 
            this.m_CommandsLica.AllowCancel = false;
            this.m_CommandsLica.AllowDelete = true;
            this.m_CommandsLica.AllowEdit = false;
            this.m_CommandsLica.AllowNew = true;
            this.m_CommandsLica.AllowSave = false;
            this.m_CommandsLica.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_CommandsLica.Enabled = false;
            this.m_CommandsLica.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_CommandsLica.Location = new System.Drawing.Point(0, 0);
            this.m_CommandsLica.Name = "m_CommandsLica";
            this.m_CommandsLica.Size = new System.Drawing.Size(163, 35);
            this.m_CommandsLica.TabIndex = 0;
            this.m_CommandsLica.NewButtonClick += new System.EventHandler(this.m_CommandsLica_NewButtonClick);
            this.m_CommandsLica.DeleteButtonClick += new System.EventHandler(this.m_CommandsLica_DeleteButtonClick);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 299);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(333, 3);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // pnlPermissions
            // 
            this.pnlPermissions.Controls.Add(this.groupPermissions);
            this.pnlPermissions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPermissions.Location = new System.Drawing.Point(0, 0);
            this.pnlPermissions.Name = "pnlPermissions";
            this.pnlPermissions.Size = new System.Drawing.Size(333, 299);
            this.pnlPermissions.TabIndex = 0;
            // 
            // groupPermissions
            // 
            this.groupPermissions.Controls.Add(this.panel2);
            this.groupPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPermissions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupPermissions.Location = new System.Drawing.Point(0, 0);
            this.groupPermissions.Name = "groupPermissions";
            this.groupPermissions.Size = new System.Drawing.Size(333, 299);
            this.groupPermissions.STR_ID = "STR_Prava";
            this.groupPermissions.STRING_ID = "";
            this.groupPermissions.TabIndex = 2;
            this.groupPermissions.TabStop = false;
            this.groupPermissions.TextAlignment = System.Drawing.StringAlignment.Near;
            this.groupPermissions.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.groupPermissions.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.groupPermissions.TitleHeight = 25;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.oxdgPermissions);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(3, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(327, 271);
            this.panel2.TabIndex = 0;
            // 
            // oxdgPermissions
            // 
            this.oxdgPermissions.AllowUserToAddRows = false;
            this.oxdgPermissions.AllowUserToDeleteRows = false;
            this.oxdgPermissions.AllowUserToResizeRows = false;
            this.oxdgPermissions.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.oxdgPermissions.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
            this.oxdgPermissions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.oxdgPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oxdgPermissions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.oxdgPermissions.iEditNavigate = null;
            this.oxdgPermissions.Location = new System.Drawing.Point(0, 35);
            this.oxdgPermissions.MultiSelect = false;
            this.oxdgPermissions.Name = "oxdgPermissions";
            this.oxdgPermissions.ReadOnly = true;
            this.oxdgPermissions.RowHeadersVisible = false;
            this.oxdgPermissions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.oxdgPermissions.ShowCellErrors = false;
            this.oxdgPermissions.ShowCellToolTips = false;
            this.oxdgPermissions.ShowEditingIcon = false;
            this.oxdgPermissions.ShowRowErrors = false;
            this.oxdgPermissions.Size = new System.Drawing.Size(327, 236);
            this.oxdgPermissions.StandardTab = true;
            this.oxdgPermissions.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_CommandPermissions);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(327, 35);
            this.panel3.TabIndex = 1;
            // 
            // m_CommandPermissions
            // 
            this.m_CommandPermissions.AllowCancel = false;
            this.m_CommandPermissions.AllowDelete = true;
            this.m_CommandPermissions.AllowEdit = false;
            this.m_CommandPermissions.AllowNew = true;
            this.m_CommandPermissions.AllowSave = false;
            this.m_CommandPermissions.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_CommandPermissions.Enabled = false;
            this.m_CommandPermissions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_CommandPermissions.Location = new System.Drawing.Point(0, 0);
            this.m_CommandPermissions.Name = "m_CommandPermissions";
            this.m_CommandPermissions.Size = new System.Drawing.Size(163, 35);
            this.m_CommandPermissions.TabIndex = 0;
            this.m_CommandPermissions.NewButtonClick += new System.EventHandler(this.m_CommandPermissions_NewButtonClick);
            this.m_CommandPermissions.DeleteButtonClick += new System.EventHandler(this.m_CommandPermissions_DeleteButtonClick);
            // 
            // ucSecurityEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.Name = "ucSecurityEditor";
            this.Size = new System.Drawing.Size(546, 476);
            this.pnlLeft.ResumeLayout(false);
            this.groupKategorii.ResumeLayout(false);
            this.pnlTree.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlLica.ResumeLayout(false);
            this.groupLica.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oxdgLica)).EndInit();
            this.panel5.ResumeLayout(false);
            this.pnlPermissions.ResumeLayout(false);
            this.groupPermissions.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oxdgPermissions)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
