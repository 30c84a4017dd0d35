namespace NovKandidat.Bodiranje
{
    partial class ucMegunarodnaMatura
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZalmeDor.Controls.BindTextBox btxtPredmet1;
        private System.Windows.Forms.Label label3;
        private ZalmeDor.Controls.BindTextBox btxtPredmet1Ocenka;
        private System.Windows.Forms.Label label4;
        private ZalmeDor.Controls.BindTextBox btxtPredmet2;
        private ZalmeDor.Controls.BindTextBox btxtPredmet2Ocenka;
        private ZalmeDor.Controls.BindTextBox btxtPredmet3;
        private ZalmeDor.Controls.BindTextBox btxtPredmet3Ocenka;
        private ZalmeDor.Controls.BindTextBox btxtPredmet4;
        private ZalmeDor.Controls.BindTextBox btxtPredmet4Ocenka;
        private System.Windows.Forms.Label label17;
        private ZalmeDor.Controls.BindTextBox btxtMaturskaTema;
        private ZalmeDor.Controls.BindTextBox btxtMaturskaTemaOcenka;
        private ZalmeDor.Controls.BindLabel btxtBodovi;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel21;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private ZalmeDor.Controls.BindTextBox btxtPredmet6;
        private ZalmeDor.Controls.BindTextBox btxtPredmet6Ocenka;
        private ZalmeDor.Controls.BindTextBox btxtPredmet5;
        private ZalmeDor.Controls.BindTextBox btxtPredmet5Ocenka;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel3;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel4;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel5;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel6;
        private ZalmeDor.Controls.oXEditNavigateEx m_EditNavigate;
        private velvaVio.Kandidat.KandidatBindingSource m_BindingSource;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            ZalmeDor.Controls.AutoTextComplate.AutoText.Remove(btxtPredmet1.Name);
            ZalmeDor.Controls.AutoTextComplate.AutoText.Remove(btxtPredmet2.Name);
            ZalmeDor.Controls.AutoTextComplate.AutoText.Remove(btxtPredmet3.Name);
            ZalmeDor.Controls.AutoTextComplate.AutoText.Remove(btxtPredmet4.Name);
            ZalmeDor.Controls.AutoTextComplate.AutoText.Remove(btxtPredmet5.Name);
            ZalmeDor.Controls.AutoTextComplate.AutoText.Remove(btxtPredmet6.Name);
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
            this.btxtPredmet1 = new ZalmeDor.Controls.BindTextBox();
            this.btxtPredmet1Ocenka = new ZalmeDor.Controls.BindTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btxtPredmet2 = new ZalmeDor.Controls.BindTextBox();
            this.btxtPredmet2Ocenka = new ZalmeDor.Controls.BindTextBox();
            this.btxtPredmet3 = new ZalmeDor.Controls.BindTextBox();
            this.btxtPredmet3Ocenka = new ZalmeDor.Controls.BindTextBox();
            this.btxtPredmet4 = new ZalmeDor.Controls.BindTextBox();
            this.btxtPredmet4Ocenka = new ZalmeDor.Controls.BindTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btxtMaturskaTema = new ZalmeDor.Controls.BindTextBox();
            this.btxtMaturskaTemaOcenka = new ZalmeDor.Controls.BindTextBox();
            this.btxtBodovi = new ZalmeDor.Controls.BindLabel();
            this.oXMultilangLabel21 = new ZalmeDor.Controls.oXMultilangLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btxtPredmet6 = new ZalmeDor.Controls.BindTextBox();
            this.btxtPredmet6Ocenka = new ZalmeDor.Controls.BindTextBox();
            this.btxtPredmet5 = new ZalmeDor.Controls.BindTextBox();
            this.btxtPredmet5Ocenka = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel4 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel6 = new ZalmeDor.Controls.oXMultilangLabel();
            this.SuspendLayout();
            // 
            // btxtPredmet1
            // 
            this.btxtPredmet1.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet1.Location = new System.Drawing.Point(30, 21);
            this.btxtPredmet1.Name = "btxtPredmet1";
            this.btxtPredmet1.ReadOnly = true;
            this.btxtPredmet1.RuleManager = null;
            this.btxtPredmet1.Size = new System.Drawing.Size(144, 21);
            this.btxtPredmet1.TabIndex = 36;
            this.btxtPredmet1.Tag = "";
            this.btxtPredmet1.Text = "Makedonski Jazik";
            this.btxtPredmet1.ValidteRule = "";
            // 
            // btxtPredmet1Ocenka
            // 
            this.btxtPredmet1Ocenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet1Ocenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet1Ocenka.Location = new System.Drawing.Point(180, 21);
            this.btxtPredmet1Ocenka.MaxLength = 1;
            this.btxtPredmet1Ocenka.Name = "btxtPredmet1Ocenka";
            this.btxtPredmet1Ocenka.ReadOnly = true;
            this.btxtPredmet1Ocenka.RuleManager = null;
            this.btxtPredmet1Ocenka.Size = new System.Drawing.Size(21, 21);
            this.btxtPredmet1Ocenka.TabIndex = 41;
            this.btxtPredmet1Ocenka.Text = "5";
            this.btxtPredmet1Ocenka.ValidteRule = "";
            this.btxtPredmet1Ocenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtPredmet1Ocenka_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(177, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 46;
            this.label3.Text = "Оценка";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(27, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Предмети";
            // 
            // btxtPredmet2
            // 
            this.btxtPredmet2.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet2.Location = new System.Drawing.Point(30, 43);
            this.btxtPredmet2.Name = "btxtPredmet2";
            this.btxtPredmet2.ReadOnly = true;
            this.btxtPredmet2.RuleManager = null;
            this.btxtPredmet2.Size = new System.Drawing.Size(144, 21);
            this.btxtPredmet2.TabIndex = 48;
            this.btxtPredmet2.Tag = "";
            this.btxtPredmet2.Text = "Makedonski Jazik";
            this.btxtPredmet2.ValidteRule = "";
            // 
            // btxtPredmet2Ocenka
            // 
            this.btxtPredmet2Ocenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet2Ocenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet2Ocenka.Location = new System.Drawing.Point(180, 43);
            this.btxtPredmet2Ocenka.MaxLength = 1;
            this.btxtPredmet2Ocenka.Name = "btxtPredmet2Ocenka";
            this.btxtPredmet2Ocenka.ReadOnly = true;
            this.btxtPredmet2Ocenka.RuleManager = null;
            this.btxtPredmet2Ocenka.Size = new System.Drawing.Size(21, 21);
            this.btxtPredmet2Ocenka.TabIndex = 49;
            this.btxtPredmet2Ocenka.Text = "5";
            this.btxtPredmet2Ocenka.ValidteRule = "";
            this.btxtPredmet2Ocenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtPredmet1Ocenka_KeyPress);
            // 
            // btxtPredmet3
            // 
            this.btxtPredmet3.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet3.Location = new System.Drawing.Point(30, 65);
            this.btxtPredmet3.Name = "btxtPredmet3";
            this.btxtPredmet3.ReadOnly = true;
            this.btxtPredmet3.RuleManager = null;
            this.btxtPredmet3.Size = new System.Drawing.Size(144, 21);
            this.btxtPredmet3.TabIndex = 56;
            this.btxtPredmet3.Tag = "";
            this.btxtPredmet3.Text = "Makedonski Jazik";
            this.btxtPredmet3.ValidteRule = "";
            // 
            // btxtPredmet3Ocenka
            // 
            this.btxtPredmet3Ocenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet3Ocenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet3Ocenka.Location = new System.Drawing.Point(180, 65);
            this.btxtPredmet3Ocenka.MaxLength = 1;
            this.btxtPredmet3Ocenka.Name = "btxtPredmet3Ocenka";
            this.btxtPredmet3Ocenka.ReadOnly = true;
            this.btxtPredmet3Ocenka.RuleManager = null;
            this.btxtPredmet3Ocenka.Size = new System.Drawing.Size(21, 21);
            this.btxtPredmet3Ocenka.TabIndex = 57;
            this.btxtPredmet3Ocenka.Text = "5";
            this.btxtPredmet3Ocenka.ValidteRule = "";
            this.btxtPredmet3Ocenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtPredmet1Ocenka_KeyPress);
            // 
            // btxtPredmet4
            // 
            this.btxtPredmet4.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet4.Location = new System.Drawing.Point(30, 87);
            this.btxtPredmet4.Name = "btxtPredmet4";
            this.btxtPredmet4.ReadOnly = true;
            this.btxtPredmet4.RuleManager = null;
            this.btxtPredmet4.Size = new System.Drawing.Size(144, 21);
            this.btxtPredmet4.TabIndex = 64;
            this.btxtPredmet4.Tag = "";
            this.btxtPredmet4.Text = "Makedonski Jazik";
            this.btxtPredmet4.ValidteRule = "";
            // 
            // btxtPredmet4Ocenka
            // 
            this.btxtPredmet4Ocenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet4Ocenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet4Ocenka.Location = new System.Drawing.Point(180, 87);
            this.btxtPredmet4Ocenka.MaxLength = 1;
            this.btxtPredmet4Ocenka.Name = "btxtPredmet4Ocenka";
            this.btxtPredmet4Ocenka.ReadOnly = true;
            this.btxtPredmet4Ocenka.RuleManager = null;
            this.btxtPredmet4Ocenka.Size = new System.Drawing.Size(21, 21);
            this.btxtPredmet4Ocenka.TabIndex = 65;
            this.btxtPredmet4Ocenka.Text = "5";
            this.btxtPredmet4Ocenka.ValidteRule = "";
            this.btxtPredmet4Ocenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtPredmet1Ocenka_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label17.Location = new System.Drawing.Point(27, 163);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(93, 13);
            this.label17.TabIndex = 79;
            this.label17.Text = "Матурска тема";
            // 
            // btxtMaturskaTema
            // 
            this.btxtMaturskaTema.BackColor = System.Drawing.SystemColors.Window;
            this.btxtMaturskaTema.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtMaturskaTema.Location = new System.Drawing.Point(30, 183);
            this.btxtMaturskaTema.Name = "btxtMaturskaTema";
            this.btxtMaturskaTema.ReadOnly = true;
            this.btxtMaturskaTema.RuleManager = null;
            this.btxtMaturskaTema.Size = new System.Drawing.Size(144, 21);
            this.btxtMaturskaTema.TabIndex = 72;
            this.btxtMaturskaTema.Tag = "";
            this.btxtMaturskaTema.Text = "Makedonski Jazik";
            this.btxtMaturskaTema.ValidteRule = "";
            // 
            // btxtMaturskaTemaOcenka
            // 
            this.btxtMaturskaTemaOcenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtMaturskaTemaOcenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtMaturskaTemaOcenka.Location = new System.Drawing.Point(180, 184);
            this.btxtMaturskaTemaOcenka.MaxLength = 1;
            this.btxtMaturskaTemaOcenka.Name = "btxtMaturskaTemaOcenka";
            this.btxtMaturskaTemaOcenka.ReadOnly = true;
            this.btxtMaturskaTemaOcenka.RuleManager = null;
            this.btxtMaturskaTemaOcenka.Size = new System.Drawing.Size(21, 21);
            this.btxtMaturskaTemaOcenka.TabIndex = 73;
            this.btxtMaturskaTemaOcenka.Text = "5";
            this.btxtMaturskaTemaOcenka.ValidteRule = "";
            this.btxtMaturskaTemaOcenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtPredmet1Ocenka_KeyPress);
            // 
            // btxtBodovi
            // 
            this.btxtBodovi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtBodovi.Location = new System.Drawing.Point(225, 213);
            this.btxtBodovi.Name = "btxtBodovi";
            this.btxtBodovi.Size = new System.Drawing.Size(75, 15);
            this.btxtBodovi.TabIndex = 81;
            this.btxtBodovi.Text = "100,000";
            this.btxtBodovi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oXMultilangLabel21
            // 
            this.oXMultilangLabel21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel21.Location = new System.Drawing.Point(3, 215);
            this.oXMultilangLabel21.Name = "oXMultilangLabel21";
            this.oXMultilangLabel21.Size = new System.Drawing.Size(224, 13);
            this.oXMultilangLabel21.STR_ID = "STR_BODOVI_MATURA";
            this.oXMultilangLabel21.TabIndex = 80;
            this.oXMultilangLabel21.Text = "STR_BODOVI_MATURA";
            this.oXMultilangLabel21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(3, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 3);
            this.groupBox1.TabIndex = 82;
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Location = new System.Drawing.Point(4, 178);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(326, 3);
            this.groupBox3.TabIndex = 84;
            this.groupBox3.TabStop = false;
            // 
            // btxtPredmet6
            // 
            this.btxtPredmet6.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet6.Location = new System.Drawing.Point(30, 131);
            this.btxtPredmet6.Name = "btxtPredmet6";
            this.btxtPredmet6.ReadOnly = true;
            this.btxtPredmet6.RuleManager = null;
            this.btxtPredmet6.Size = new System.Drawing.Size(144, 21);
            this.btxtPredmet6.TabIndex = 68;
            this.btxtPredmet6.Tag = "";
            this.btxtPredmet6.Text = "Makedonski Jazik";
            this.btxtPredmet6.ValidteRule = "";
            // 
            // btxtPredmet6Ocenka
            // 
            this.btxtPredmet6Ocenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet6Ocenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet6Ocenka.Location = new System.Drawing.Point(180, 131);
            this.btxtPredmet6Ocenka.MaxLength = 1;
            this.btxtPredmet6Ocenka.Name = "btxtPredmet6Ocenka";
            this.btxtPredmet6Ocenka.ReadOnly = true;
            this.btxtPredmet6Ocenka.RuleManager = null;
            this.btxtPredmet6Ocenka.Size = new System.Drawing.Size(21, 21);
            this.btxtPredmet6Ocenka.TabIndex = 69;
            this.btxtPredmet6Ocenka.Text = "5";
            this.btxtPredmet6Ocenka.ValidteRule = "";
            this.btxtPredmet6Ocenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtPredmet1Ocenka_KeyPress);
            // 
            // btxtPredmet5
            // 
            this.btxtPredmet5.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet5.Location = new System.Drawing.Point(30, 109);
            this.btxtPredmet5.Name = "btxtPredmet5";
            this.btxtPredmet5.ReadOnly = true;
            this.btxtPredmet5.RuleManager = null;
            this.btxtPredmet5.Size = new System.Drawing.Size(144, 21);
            this.btxtPredmet5.TabIndex = 66;
            this.btxtPredmet5.Tag = "";
            this.btxtPredmet5.Text = "Makedonski Jazik";
            this.btxtPredmet5.ValidteRule = "";
            // 
            // btxtPredmet5Ocenka
            // 
            this.btxtPredmet5Ocenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet5Ocenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet5Ocenka.Location = new System.Drawing.Point(180, 109);
            this.btxtPredmet5Ocenka.MaxLength = 1;
            this.btxtPredmet5Ocenka.Name = "btxtPredmet5Ocenka";
            this.btxtPredmet5Ocenka.ReadOnly = true;
            this.btxtPredmet5Ocenka.RuleManager = null;
            this.btxtPredmet5Ocenka.Size = new System.Drawing.Size(21, 21);
            this.btxtPredmet5Ocenka.TabIndex = 67;
            this.btxtPredmet5Ocenka.Text = "5";
            this.btxtPredmet5Ocenka.ValidteRule = "";
            this.btxtPredmet5Ocenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtPredmet1Ocenka_KeyPress);
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(5, 25);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(19, 13);
            this.oXMultilangLabel1.STR_ID = "1";
            this.oXMultilangLabel1.TabIndex = 89;
            this.oXMultilangLabel1.Text = "1";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(5, 47);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(19, 13);
            this.oXMultilangLabel2.STR_ID = "2";
            this.oXMultilangLabel2.TabIndex = 90;
            this.oXMultilangLabel2.Text = "2";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(5, 69);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(19, 13);
            this.oXMultilangLabel3.STR_ID = "3";
            this.oXMultilangLabel3.TabIndex = 91;
            this.oXMultilangLabel3.Text = "3";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel4
            // 
            this.oXMultilangLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel4.Location = new System.Drawing.Point(5, 91);
            this.oXMultilangLabel4.Name = "oXMultilangLabel4";
            this.oXMultilangLabel4.Size = new System.Drawing.Size(19, 13);
            this.oXMultilangLabel4.STR_ID = "4";
            this.oXMultilangLabel4.TabIndex = 92;
            this.oXMultilangLabel4.Text = "4";
            this.oXMultilangLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel5
            // 
            this.oXMultilangLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel5.Location = new System.Drawing.Point(5, 113);
            this.oXMultilangLabel5.Name = "oXMultilangLabel5";
            this.oXMultilangLabel5.Size = new System.Drawing.Size(19, 13);
            this.oXMultilangLabel5.STR_ID = "5";
            this.oXMultilangLabel5.TabIndex = 93;
            this.oXMultilangLabel5.Text = "5";
            this.oXMultilangLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel6
            // 
            this.oXMultilangLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel6.Location = new System.Drawing.Point(5, 135);
            this.oXMultilangLabel6.Name = "oXMultilangLabel6";
            this.oXMultilangLabel6.Size = new System.Drawing.Size(19, 13);
            this.oXMultilangLabel6.STR_ID = "6";
            this.oXMultilangLabel6.TabIndex = 94;
            this.oXMultilangLabel6.Text = "6";
            this.oXMultilangLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ucMegunarodnaMatura
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Controls.Add(this.oXMultilangLabel6);
            this.Controls.Add(this.oXMultilangLabel5);
            this.Controls.Add(this.oXMultilangLabel4);
            this.Controls.Add(this.oXMultilangLabel3);
            this.Controls.Add(this.oXMultilangLabel2);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Controls.Add(this.btxtPredmet6);
            this.Controls.Add(this.btxtPredmet6Ocenka);
            this.Controls.Add(this.btxtPredmet5);
            this.Controls.Add(this.btxtPredmet5Ocenka);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btxtBodovi);
            this.Controls.Add(this.oXMultilangLabel21);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.btxtMaturskaTema);
            this.Controls.Add(this.btxtMaturskaTemaOcenka);
            this.Controls.Add(this.btxtPredmet4);
            this.Controls.Add(this.btxtPredmet4Ocenka);
            this.Controls.Add(this.btxtPredmet3);
            this.Controls.Add(this.btxtPredmet3Ocenka);
            this.Controls.Add(this.btxtPredmet2);
            this.Controls.Add(this.btxtPredmet2Ocenka);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btxtPredmet1);
            this.Controls.Add(this.btxtPredmet1Ocenka);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucMegunarodnaMatura";
            this.Size = new System.Drawing.Size(303, 238);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
    }
}
