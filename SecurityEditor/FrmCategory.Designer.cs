namespace SecurityEditor
{
    partial class FrmCategory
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucCommndButtons1 = new ZalmeDor.Controls.ucCommndButtons();
            this.oXMultilangGroupControl1 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.txtOpis = new ZalmeDor.Controls.oXTextBox();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtKategorija = new ZalmeDor.Controls.oXTextBox();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.panel1.SuspendLayout();
            this.oXMultilangGroupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucCommndButtons1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 152);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(341, 35);
            this.panel1.TabIndex = 0;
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
            this.ucCommndButtons1.Location = new System.Drawing.Point(260, 0);
            this.ucCommndButtons1.Name = "ucCommndButtons1";
            this.ucCommndButtons1.Size = new System.Drawing.Size(81, 35);
            this.ucCommndButtons1.TabIndex = 0;
            this.ucCommndButtons1.CancleButtonClick += new System.EventHandler(this.ucCommndButtons1_CancleButtonClick);
            this.ucCommndButtons1.SaveButtonClick += new System.EventHandler(this.ucCommndButtons1_SaveButtonClick);
            // 
            // oXMultilangGroupControl1
            // 
            this.oXMultilangGroupControl1.Controls.Add(this.txtOpis);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel2);
            this.oXMultilangGroupControl1.Controls.Add(this.txtKategorija);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel1);
            this.oXMultilangGroupControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl1.Location = new System.Drawing.Point(0, 1);
            this.oXMultilangGroupControl1.Name = "oXMultilangGroupControl1";
            this.oXMultilangGroupControl1.Size = new System.Drawing.Size(341, 150);
            this.oXMultilangGroupControl1.STR_ID = "STR_Kategorija";
            this.oXMultilangGroupControl1.STRING_ID = "";
            this.oXMultilangGroupControl1.TabIndex = 1;
            this.oXMultilangGroupControl1.TabStop = false;
            this.oXMultilangGroupControl1.Text = "oXMultilangGroupControl1";
            this.oXMultilangGroupControl1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl1.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXMultilangGroupControl1.TitleHeight = 25;
            // 
            // txtOpis
            // 
            this.txtOpis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOpis.Location = new System.Drawing.Point(15, 107);
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.RuleManager = null;
            this.txtOpis.Size = new System.Drawing.Size(314, 38);
            this.txtOpis.TabIndex = 3;
            this.txtOpis.Text = "oXTextBox";
            this.txtOpis.ValidteRule = "";
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(12, 81);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(109, 23);
            this.oXMultilangLabel2.STR_ID = "STR_Opis";
            this.oXMultilangLabel2.TabIndex = 2;
            this.oXMultilangLabel2.Text = "STR_Opis";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKategorija
            // 
            this.txtKategorija.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtKategorija.Location = new System.Drawing.Point(15, 57);
            this.txtKategorija.Name = "txtKategorija";
            this.txtKategorija.RuleManager = null;
            this.txtKategorija.Size = new System.Drawing.Size(314, 21);
            this.txtKategorija.TabIndex = 1;
            this.txtKategorija.Text = "oXTextBox";
            this.txtKategorija.ValidteRule = "";
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(12, 31);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(109, 23);
            this.oXMultilangLabel1.STR_ID = "STR_Ime";
            this.oXMultilangLabel1.TabIndex = 0;
            this.oXMultilangLabel1.Text = "STR_Ime";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 187);
            this.ControlBox = false;
            this.Controls.Add(this.oXMultilangGroupControl1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FrmCategory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            this.oXMultilangGroupControl1.ResumeLayout(false);
            this.oXMultilangGroupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ZalmeDor.Controls.ucCommndButtons ucCommndButtons1;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl1;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.oXTextBox txtOpis;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
        private ZalmeDor.Controls.oXTextBox txtKategorija;

    }
}
