namespace SecurityEditor
{
    partial class FrmAddLica
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.oXMultilangGroupControl1 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.oxdgLica = new ZalmeDor.DataBinding.oXDataGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucCommndButtons1 = new ZalmeDor.Controls.ucCommndButtons();
            this.oXMultilangGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgLica)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oXMultilangGroupControl1
            // 
            this.oXMultilangGroupControl1.Controls.Add(this.oxdgLica);
            this.oXMultilangGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oXMultilangGroupControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl1.Location = new System.Drawing.Point(0, 0);
            this.oXMultilangGroupControl1.Name = "oXMultilangGroupControl1";
            this.oXMultilangGroupControl1.Size = new System.Drawing.Size(436, 229);
            this.oXMultilangGroupControl1.STR_ID = "STR_Lica";
            this.oXMultilangGroupControl1.STRING_ID = "";
            this.oXMultilangGroupControl1.TabIndex = 5;
            this.oXMultilangGroupControl1.TabStop = false;
            this.oXMultilangGroupControl1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl1.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXMultilangGroupControl1.TitleHeight = 25;
            // 
            // oxdgLica
            // 
            this.oxdgLica.AllowUserToAddRows = false;
            this.oxdgLica.AllowUserToDeleteRows = false;
            this.oxdgLica.AllowUserToResizeRows = false;
            this.oxdgLica.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.oxdgLica.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
            this.oxdgLica.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.oxdgLica.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.oxdgLica.iEditNavigate = null;
            this.oxdgLica.Location = new System.Drawing.Point(3, 26);
            this.oxdgLica.MultiSelect = false;
            this.oxdgLica.Name = "oxdgLica";
            this.oxdgLica.ReadOnly = true;
            this.oxdgLica.RowHeadersVisible = false;
            this.oxdgLica.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.oxdgLica.ShowCellErrors = false;
            this.oxdgLica.ShowCellToolTips = false;
            this.oxdgLica.ShowEditingIcon = false;
            this.oxdgLica.ShowRowErrors = false;
            this.oxdgLica.Size = new System.Drawing.Size(432, 199);
            this.oxdgLica.StandardTab = true;
            this.oxdgLica.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucCommndButtons1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 229);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(436, 35);
            this.panel1.TabIndex = 4;
            // 
            // ucCommndButtons1
            // 
            this.ucCommndButtons1.AllowCancel = true;
            this.ucCommndButtons1.AllowDelete = false;
            this.ucCommndButtons1.AllowEdit = false;
            this.ucCommndButtons1.AllowNew = false;
            this.ucCommndButtons1.AllowSave = true;
            this.ucCommndButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucCommndButtons1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCommndButtons1.Location = new System.Drawing.Point(355, 0);
            this.ucCommndButtons1.Name = "ucCommndButtons1";
            this.ucCommndButtons1.Size = new System.Drawing.Size(81, 35);
            this.ucCommndButtons1.TabIndex = 0;
            this.ucCommndButtons1.CancleButtonClick += new System.EventHandler(this.ucCommndButtons1_CancleButtonClick);
            this.ucCommndButtons1.SaveButtonClick += new System.EventHandler(this.ucCommndButtons1_SaveButtonClick);
            // 
            // FrmAddLica
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(436, 264);
            this.ControlBox = false;
            this.Controls.Add(this.oXMultilangGroupControl1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmAddLica";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.oXMultilangGroupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oxdgLica)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl1;
        private ZalmeDor.Controls.ucCommndButtons ucCommndButtons1;
        private ZalmeDor.DataBinding.oXDataGrid oxdgLica;
        private System.Windows.Forms.Panel panel1;

    }
}
