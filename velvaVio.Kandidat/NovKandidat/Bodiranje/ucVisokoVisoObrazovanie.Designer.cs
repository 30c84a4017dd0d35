namespace NovKandidat.Bodiranje
{
    partial class ucVisokoVisoObrazovanie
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btxtProsecnaOcena = new ZalmeDor.Controls.BindTextBox();
            this.btxtProsecnaOcenaKoeficient = new ZalmeDor.Controls.BindTextBox();
            this.btxtBodovi = new ZalmeDor.Controls.BindLabel();
            this.oXMultilangLabel21 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.SuspendLayout();
            // 
            // btxtProsecnaOcena
            // 
            this.btxtProsecnaOcena.BackColor = System.Drawing.SystemColors.Window;
            this.btxtProsecnaOcena.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtProsecnaOcena.Location = new System.Drawing.Point(252, 19);
            this.btxtProsecnaOcena.MaxLength = 10;
            this.btxtProsecnaOcena.Name = "btxtProsecnaOcena";
            this.btxtProsecnaOcena.ReadOnly = true;
            this.btxtProsecnaOcena.RuleManager = null;
            this.btxtProsecnaOcena.Size = new System.Drawing.Size(48, 21);
            this.btxtProsecnaOcena.TabIndex = 41;
            this.btxtProsecnaOcena.Text = "5";
            this.btxtProsecnaOcena.ValidteRule = "";
            this.btxtProsecnaOcena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtPredmet1Ocenka_KeyPress);
            // 
            // btxtProsecnaOcenaKoeficient
            // 
            this.btxtProsecnaOcenaKoeficient.BackColor = System.Drawing.SystemColors.Window;
            this.btxtProsecnaOcenaKoeficient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtProsecnaOcenaKoeficient.Location = new System.Drawing.Point(252, 49);
            this.btxtProsecnaOcenaKoeficient.MaxLength = 10;
            this.btxtProsecnaOcenaKoeficient.Name = "btxtProsecnaOcenaKoeficient";
            this.btxtProsecnaOcenaKoeficient.ReadOnly = true;
            this.btxtProsecnaOcenaKoeficient.RuleManager = null;
            this.btxtProsecnaOcenaKoeficient.Size = new System.Drawing.Size(48, 21);
            this.btxtProsecnaOcenaKoeficient.TabIndex = 49;
            this.btxtProsecnaOcenaKoeficient.Text = "5";
            this.btxtProsecnaOcenaKoeficient.ValidteRule = "";
            this.btxtProsecnaOcenaKoeficient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtPredmet1Ocenka_KeyPress);
            // 
            // btxtBodovi
            // 
            this.btxtBodovi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtBodovi.Location = new System.Drawing.Point(225, 84);
            this.btxtBodovi.Name = "btxtBodovi";
            this.btxtBodovi.Size = new System.Drawing.Size(75, 15);
            this.btxtBodovi.TabIndex = 81;
            this.btxtBodovi.Text = "100,000";
            this.btxtBodovi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oXMultilangLabel21
            // 
            this.oXMultilangLabel21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel21.Location = new System.Drawing.Point(3, 86);
            this.oXMultilangLabel21.Name = "oXMultilangLabel21";
            this.oXMultilangLabel21.Size = new System.Drawing.Size(224, 13);
            this.oXMultilangLabel21.STR_ID = "STR_BODOVI_MATURA";
            this.oXMultilangLabel21.TabIndex = 80;
            this.oXMultilangLabel21.Text = "STR_BODOVI_MATURA";
            this.oXMultilangLabel21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(3, 17);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(249, 23);
            this.oXMultilangLabel1.STR_ID = "STR_PROSECNA_OCENA";
            this.oXMultilangLabel1.TabIndex = 82;
            this.oXMultilangLabel1.Text = "STR_PROSECNA_OCENA";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(3, 46);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(249, 23);
            this.oXMultilangLabel2.STR_ID = "STR_PROSECNAOCENA_KOEFICIENT";
            this.oXMultilangLabel2.TabIndex = 83;
            this.oXMultilangLabel2.Text = "STR_PROSECNAOCENA_KOEFICIENT";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ucVisokoVisoObrazovanie
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Controls.Add(this.oXMultilangLabel2);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Controls.Add(this.btxtBodovi);
            this.Controls.Add(this.oXMultilangLabel21);
            this.Controls.Add(this.btxtProsecnaOcenaKoeficient);
            this.Controls.Add(this.btxtProsecnaOcena);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucStranskaDiplomaPred2007";
            this.Size = new System.Drawing.Size(303, 238);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ZalmeDor.Controls.BindTextBox btxtProsecnaOcena;
        private ZalmeDor.Controls.BindTextBox btxtProsecnaOcenaKoeficient;
        private ZalmeDor.Controls.BindLabel btxtBodovi;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel21;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
    }
}
