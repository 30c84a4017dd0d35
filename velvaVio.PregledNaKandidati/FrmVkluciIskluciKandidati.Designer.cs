namespace velvaVio.PregledNaKandidati
{
    partial class FrmVkluciIskluciKandidati
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            m_IskluciKandidati = null;
            m_VkluciKandidati = null;
            m_KandidatBindingSource.Clear();
            m_KandidatIskluciBindingSource.Clear();
            m_KandidatVkluciBindingSource.Clear();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbFilter = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.pnlNasoki = new System.Windows.Forms.Panel();
            this.bchkNeGrad = new ZalmeDor.Controls.BindCheckBox();
            this.bchkNeKategorija = new ZalmeDor.Controls.BindCheckBox();
            this.lblGradNaStudii = new System.Windows.Forms.Label();
            this.pfcGradNaStudii = new ZalmeDor.Controls.PopupFormControler();
            this.btxtGradNaStudii = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel15 = new ZalmeDor.Controls.oXMultilangLabel();
            this.lblKategorija = new System.Windows.Forms.Label();
            this.pfcKategorija = new ZalmeDor.Controls.PopupFormControler();
            this.btxtKategorija = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel14 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bchkNeNasoka = new ZalmeDor.Controls.BindCheckBox();
            this.bchkNeNacionalnost = new ZalmeDor.Controls.BindCheckBox();
            this.bchkBoxStatus = new ZalmeDor.Controls.BindCheckBox();
            this.lblNasoka = new System.Windows.Forms.Label();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.pfcNasoka = new ZalmeDor.Controls.PopupFormControler();
            this.btxtNasoka = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel20 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbStatus = new ZalmeDor.Controls.BindEnumComboBox();
            this.lblNacionalnost = new System.Windows.Forms.Label();
            this.oXMultilangLabel12 = new ZalmeDor.Controls.oXMultilangLabel();
            this.pfcNacionalnost = new ZalmeDor.Controls.PopupFormControler();
            this.btxtNacionalnost = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bRbtnPoUpisenBroj = new ZalmeDor.Controls.BindRadioButoon();
            this.pnlComands = new System.Windows.Forms.Panel();
            this.btnIskluci = new ZalmeDor.Controls.cmdButton();
            this.btnVkluci = new ZalmeDor.Controls.cmdButton();
            this.btnSearch = new ZalmeDor.Controls.cmdButton();
            this.dgKandidati = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.gbIskluciKandidati = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.dgvKandidatiIskluci = new System.Windows.Forms.DataGridView();
            this.gbVkluciKandidati = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.dgvKandidatiVkluci = new System.Windows.Forms.DataGridView();
            this.oxdgKandidati = new System.Windows.Forms.DataGridView();
            this.pnlForm = new System.Windows.Forms.Panel();
            this.btnOK = new ZalmeDor.Controls.oXMultilangButton();
            this.btnCancel = new ZalmeDor.Controls.oXMultilangButton();
            this.gbFilter.SuspendLayout();
            this.pnlNasoki.SuspendLayout();
            this.pnlComands.SuspendLayout();
            this.dgKandidati.SuspendLayout();
            this.gbIskluciKandidati.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKandidatiIskluci)).BeginInit();
            this.gbVkluciKandidati.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKandidatiVkluci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgKandidati)).BeginInit();
            this.pnlForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFilter
            // 
            this.gbFilter.Controls.Add(this.pnlNasoki);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbFilter.Location = new System.Drawing.Point(0, 0);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(792, 161);
            this.gbFilter.STR_ID = "STR_FILTER";
            this.gbFilter.STRING_ID = "";
            this.gbFilter.TabIndex = 36;
            this.gbFilter.TabStop = false;
            this.gbFilter.TextAlignment = System.Drawing.StringAlignment.Center;
            this.gbFilter.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.gbFilter.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Top;
            this.gbFilter.TitleHeight = 25;
            // 
            // pnlNasoki
            // 
            this.pnlNasoki.Controls.Add(this.bchkNeGrad);
            this.pnlNasoki.Controls.Add(this.bchkNeKategorija);
            this.pnlNasoki.Controls.Add(this.lblGradNaStudii);
            this.pnlNasoki.Controls.Add(this.pfcGradNaStudii);
            this.pnlNasoki.Controls.Add(this.btxtGradNaStudii);
            this.pnlNasoki.Controls.Add(this.oXMultilangLabel15);
            this.pnlNasoki.Controls.Add(this.lblKategorija);
            this.pnlNasoki.Controls.Add(this.pfcKategorija);
            this.pnlNasoki.Controls.Add(this.btxtKategorija);
            this.pnlNasoki.Controls.Add(this.oXMultilangLabel14);
            this.pnlNasoki.Controls.Add(this.bchkNeNasoka);
            this.pnlNasoki.Controls.Add(this.bchkNeNacionalnost);
            this.pnlNasoki.Controls.Add(this.bchkBoxStatus);
            this.pnlNasoki.Controls.Add(this.lblNasoka);
            this.pnlNasoki.Controls.Add(this.oXMultilangLabel1);
            this.pnlNasoki.Controls.Add(this.pfcNasoka);
            this.pnlNasoki.Controls.Add(this.btxtNasoka);
            this.pnlNasoki.Controls.Add(this.oXMultilangLabel20);
            this.pnlNasoki.Controls.Add(this.bcmbStatus);
            this.pnlNasoki.Controls.Add(this.lblNacionalnost);
            this.pnlNasoki.Controls.Add(this.oXMultilangLabel12);
            this.pnlNasoki.Controls.Add(this.pfcNacionalnost);
            this.pnlNasoki.Controls.Add(this.btxtNacionalnost);
            this.pnlNasoki.Location = new System.Drawing.Point(3, 27);
            this.pnlNasoki.Name = "pnlNasoki";
            this.pnlNasoki.Size = new System.Drawing.Size(784, 133);
            this.pnlNasoki.TabIndex = 0;
            // 
            // bchkNeGrad
            // 
            this.bchkNeGrad.AutoSize = true;
            this.bchkNeGrad.Location = new System.Drawing.Point(529, 88);
            this.bchkNeGrad.Name = "bchkNeGrad";
            this.bchkNeGrad.Size = new System.Drawing.Size(130, 17);
            this.bchkNeGrad.STR_ID = "STR_KOI_NE_SE";
            this.bchkNeGrad.TabIndex = 54;
            this.bchkNeGrad.Text = "STR_KOI_NE_SE";
            this.bchkNeGrad.UseVisualStyleBackColor = true;
            this.bchkNeGrad.CheckedChanged += new System.EventHandler(this.bchkNeGrad_CheckedChanged);
            // 
            // bchkNeKategorija
            // 
            this.bchkNeKategorija.AutoSize = true;
            this.bchkNeKategorija.Location = new System.Drawing.Point(529, 61);
            this.bchkNeKategorija.Name = "bchkNeKategorija";
            this.bchkNeKategorija.Size = new System.Drawing.Size(130, 17);
            this.bchkNeKategorija.STR_ID = "STR_KOI_NE_SE";
            this.bchkNeKategorija.TabIndex = 53;
            this.bchkNeKategorija.Text = "STR_KOI_NE_SE";
            this.bchkNeKategorija.UseVisualStyleBackColor = true;
            this.bchkNeKategorija.CheckedChanged += new System.EventHandler(this.bchkNeKategorija_CheckedChanged);
            // 
            // lblGradNaStudii
            // 
            this.lblGradNaStudii.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGradNaStudii.Location = new System.Drawing.Point(248, 84);
            this.lblGradNaStudii.Name = "lblGradNaStudii";
            this.lblGradNaStudii.Size = new System.Drawing.Size(272, 23);
            this.lblGradNaStudii.TabIndex = 52;
            this.lblGradNaStudii.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pfcGradNaStudii
            // 
            this.pfcGradNaStudii.ImageIndex = 0;
            this.pfcGradNaStudii.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcGradNaStudii.Location = new System.Drawing.Point(199, 84);
            this.pfcGradNaStudii.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.pfcGradNaStudii.Name = "pfcGradNaStudii";
            this.pfcGradNaStudii.PopupForm = null;
            this.pfcGradNaStudii.Size = new System.Drawing.Size(42, 21);
            this.pfcGradNaStudii.TabIndex = 51;
            this.pfcGradNaStudii.TabStop = false;
            // 
            // btxtGradNaStudii
            // 
            this.btxtGradNaStudii.BackColor = System.Drawing.SystemColors.Window;
            this.btxtGradNaStudii.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtGradNaStudii.Location = new System.Drawing.Point(125, 84);
            this.btxtGradNaStudii.Name = "btxtGradNaStudii";
            this.btxtGradNaStudii.ReadOnly = true;
            this.btxtGradNaStudii.RuleManager = null;
            this.btxtGradNaStudii.Size = new System.Drawing.Size(70, 21);
            this.btxtGradNaStudii.TabIndex = 50;
            this.btxtGradNaStudii.Text = "oXTextBox";
            this.btxtGradNaStudii.ValidteRule = "";
            this.btxtGradNaStudii.Validated += new System.EventHandler(this.btxtGradNaStudii_Validated);
            // 
            // oXMultilangLabel15
            // 
            this.oXMultilangLabel15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel15.Location = new System.Drawing.Point(12, 92);
            this.oXMultilangLabel15.Name = "oXMultilangLabel15";
            this.oXMultilangLabel15.Size = new System.Drawing.Size(111, 13);
            this.oXMultilangLabel15.STR_ID = "STR_GRAD";
            this.oXMultilangLabel15.TabIndex = 49;
            this.oXMultilangLabel15.Text = "STR_GRAD";
            this.oXMultilangLabel15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblKategorija
            // 
            this.lblKategorija.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKategorija.Location = new System.Drawing.Point(248, 57);
            this.lblKategorija.Name = "lblKategorija";
            this.lblKategorija.Size = new System.Drawing.Size(273, 23);
            this.lblKategorija.TabIndex = 48;
            this.lblKategorija.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pfcKategorija
            // 
            this.pfcKategorija.ImageIndex = 0;
            this.pfcKategorija.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcKategorija.Location = new System.Drawing.Point(199, 57);
            this.pfcKategorija.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.pfcKategorija.Name = "pfcKategorija";
            this.pfcKategorija.PopupForm = null;
            this.pfcKategorija.Size = new System.Drawing.Size(42, 21);
            this.pfcKategorija.TabIndex = 47;
            this.pfcKategorija.TabStop = false;
            // 
            // btxtKategorija
            // 
            this.btxtKategorija.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKategorija.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKategorija.Location = new System.Drawing.Point(124, 56);
            this.btxtKategorija.Name = "btxtKategorija";
            this.btxtKategorija.ReadOnly = true;
            this.btxtKategorija.RuleManager = null;
            this.btxtKategorija.Size = new System.Drawing.Size(70, 21);
            this.btxtKategorija.TabIndex = 46;
            this.btxtKategorija.Text = "oXTextBox";
            this.btxtKategorija.ValidteRule = "";
            this.btxtKategorija.Validated += new System.EventHandler(this.btxtKategorija_Validated);
            // 
            // oXMultilangLabel14
            // 
            this.oXMultilangLabel14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel14.Location = new System.Drawing.Point(10, 64);
            this.oXMultilangLabel14.Name = "oXMultilangLabel14";
            this.oXMultilangLabel14.Size = new System.Drawing.Size(111, 13);
            this.oXMultilangLabel14.STR_ID = "STR_Kategorija";
            this.oXMultilangLabel14.TabIndex = 45;
            this.oXMultilangLabel14.Text = "STR_Kategorija";
            this.oXMultilangLabel14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bchkNeNasoka
            // 
            this.bchkNeNasoka.AutoSize = true;
            this.bchkNeNasoka.Location = new System.Drawing.Point(530, 37);
            this.bchkNeNasoka.Name = "bchkNeNasoka";
            this.bchkNeNasoka.Size = new System.Drawing.Size(130, 17);
            this.bchkNeNasoka.STR_ID = "STR_KOI_NE_SE";
            this.bchkNeNasoka.TabIndex = 44;
            this.bchkNeNasoka.Text = "STR_KOI_NE_SE";
            this.bchkNeNasoka.UseVisualStyleBackColor = true;
            this.bchkNeNasoka.CheckedChanged += new System.EventHandler(this.bchkNeNasoka_CheckedChanged);
            // 
            // bchkNeNacionalnost
            // 
            this.bchkNeNacionalnost.AutoSize = true;
            this.bchkNeNacionalnost.Location = new System.Drawing.Point(530, 9);
            this.bchkNeNacionalnost.Name = "bchkNeNacionalnost";
            this.bchkNeNacionalnost.Size = new System.Drawing.Size(130, 17);
            this.bchkNeNacionalnost.STR_ID = "STR_KOI_NE_SE";
            this.bchkNeNacionalnost.TabIndex = 43;
            this.bchkNeNacionalnost.Text = "STR_KOI_NE_SE";
            this.bchkNeNacionalnost.UseVisualStyleBackColor = true;
            this.bchkNeNacionalnost.CheckedChanged += new System.EventHandler(this.bchkNeNacionalnost_CheckedChanged);
            // 
            // bchkBoxStatus
            // 
            this.bchkBoxStatus.AutoSize = true;
            this.bchkBoxStatus.Location = new System.Drawing.Point(250, 114);
            this.bchkBoxStatus.Name = "bchkBoxStatus";
            this.bchkBoxStatus.Size = new System.Drawing.Size(15, 14);
            this.bchkBoxStatus.STR_ID = "";
            this.bchkBoxStatus.TabIndex = 41;
            this.bchkBoxStatus.UseVisualStyleBackColor = true;
            this.bchkBoxStatus.CheckedChanged += new System.EventHandler(this.bchkBoxStatus_CheckedChanged);
            // 
            // lblNasoka
            // 
            this.lblNasoka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNasoka.Location = new System.Drawing.Point(248, 33);
            this.lblNasoka.Name = "lblNasoka";
            this.lblNasoka.Size = new System.Drawing.Size(272, 21);
            this.lblNasoka.TabIndex = 40;
            this.lblNasoka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(6, 37);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(111, 13);
            this.oXMultilangLabel1.STR_ID = "STR_Nasoka";
            this.oXMultilangLabel1.TabIndex = 39;
            this.oXMultilangLabel1.Text = "STR_Nasoka";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pfcNasoka
            // 
            this.pfcNasoka.ImageIndex = 0;
            this.pfcNasoka.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcNasoka.Location = new System.Drawing.Point(199, 33);
            this.pfcNasoka.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.pfcNasoka.Name = "pfcNasoka";
            this.pfcNasoka.PopupForm = null;
            this.pfcNasoka.Size = new System.Drawing.Size(42, 21);
            this.pfcNasoka.TabIndex = 38;
            this.pfcNasoka.TabStop = false;
            // 
            // btxtNasoka
            // 
            this.btxtNasoka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtNasoka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtNasoka.Location = new System.Drawing.Point(124, 33);
            this.btxtNasoka.Name = "btxtNasoka";
            this.btxtNasoka.ReadOnly = true;
            this.btxtNasoka.RuleManager = null;
            this.btxtNasoka.Size = new System.Drawing.Size(67, 21);
            this.btxtNasoka.TabIndex = 37;
            this.btxtNasoka.Text = "oXTextBox";
            this.btxtNasoka.ValidteRule = "";
            this.btxtNasoka.Validated += new System.EventHandler(this.btxtNasoka_Validated);
            // 
            // oXMultilangLabel20
            // 
            this.oXMultilangLabel20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel20.Location = new System.Drawing.Point(6, 115);
            this.oXMultilangLabel20.Name = "oXMultilangLabel20";
            this.oXMultilangLabel20.Size = new System.Drawing.Size(111, 13);
            this.oXMultilangLabel20.STR_ID = "STR_STATUS";
            this.oXMultilangLabel20.TabIndex = 35;
            this.oXMultilangLabel20.Text = "STR_STATUS";
            this.oXMultilangLabel20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbStatus
            // 
            this.bcmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbStatus.Enabled = false;
            this.bcmbStatus.EnummerationType = null;
            this.bcmbStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbStatus.FormattingEnabled = true;
            this.bcmbStatus.Location = new System.Drawing.Point(124, 107);
            this.bcmbStatus.Name = "bcmbStatus";
            this.bcmbStatus.SelectedEnumValue = null;
            this.bcmbStatus.Size = new System.Drawing.Size(117, 21);
            this.bcmbStatus.TabIndex = 36;
            this.bcmbStatus.SelectedIndexChanged += new System.EventHandler(this.bcmbStatus_SelectedIndexChanged);
            // 
            // lblNacionalnost
            // 
            this.lblNacionalnost.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNacionalnost.Location = new System.Drawing.Point(248, 9);
            this.lblNacionalnost.Name = "lblNacionalnost";
            this.lblNacionalnost.Size = new System.Drawing.Size(273, 21);
            this.lblNacionalnost.TabIndex = 34;
            this.lblNacionalnost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oXMultilangLabel12
            // 
            this.oXMultilangLabel12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel12.Location = new System.Drawing.Point(6, 13);
            this.oXMultilangLabel12.Name = "oXMultilangLabel12";
            this.oXMultilangLabel12.Size = new System.Drawing.Size(111, 13);
            this.oXMultilangLabel12.STR_ID = "STR_Nacionalnost";
            this.oXMultilangLabel12.TabIndex = 33;
            this.oXMultilangLabel12.Text = "STR_Nacionalnost";
            this.oXMultilangLabel12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pfcNacionalnost
            // 
            this.pfcNacionalnost.ImageIndex = 0;
            this.pfcNacionalnost.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcNacionalnost.Location = new System.Drawing.Point(199, 9);
            this.pfcNacionalnost.Name = "pfcNacionalnost";
            this.pfcNacionalnost.PopupForm = null;
            this.pfcNacionalnost.Size = new System.Drawing.Size(42, 21);
            this.pfcNacionalnost.TabIndex = 32;
            this.pfcNacionalnost.TabStop = false;
            // 
            // btxtNacionalnost
            // 
            this.btxtNacionalnost.BackColor = System.Drawing.SystemColors.Window;
            this.btxtNacionalnost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtNacionalnost.Location = new System.Drawing.Point(124, 9);
            this.btxtNacionalnost.Name = "btxtNacionalnost";
            this.btxtNacionalnost.ReadOnly = true;
            this.btxtNacionalnost.RuleManager = null;
            this.btxtNacionalnost.Size = new System.Drawing.Size(67, 21);
            this.btxtNacionalnost.TabIndex = 31;
            this.btxtNacionalnost.Text = "oXTextBox";
            this.btxtNacionalnost.ValidteRule = "";
            this.btxtNacionalnost.Validated += new System.EventHandler(this.btxtNacionalnost_Validated);
            // 
            // oXMultilangLabel5
            // 
            this.oXMultilangLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel5.Location = new System.Drawing.Point(31, 7);
            this.oXMultilangLabel5.Name = "oXMultilangLabel5";
            this.oXMultilangLabel5.Size = new System.Drawing.Size(71, 13);
            this.oXMultilangLabel5.STR_ID = "STR_LINIJA";
            this.oXMultilangLabel5.TabIndex = 50;
            this.oXMultilangLabel5.Text = "STR_LINIJA";
            this.oXMultilangLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(35, 41);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(66, 13);
            this.oXMultilangLabel3.STR_ID = "STR_OD";
            this.oXMultilangLabel3.TabIndex = 52;
            this.oXMultilangLabel3.Text = "STR_OD";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(34, 14);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(66, 13);
            this.oXMultilangLabel2.STR_ID = "STR_OD";
            this.oXMultilangLabel2.TabIndex = 50;
            this.oXMultilangLabel2.Text = "STR_OD";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bRbtnPoUpisenBroj
            // 
            this.bRbtnPoUpisenBroj.AutoSize = true;
            this.bRbtnPoUpisenBroj.Checked = true;
            this.bRbtnPoUpisenBroj.Location = new System.Drawing.Point(36, 16);
            this.bRbtnPoUpisenBroj.Name = "bRbtnPoUpisenBroj";
            this.bRbtnPoUpisenBroj.Size = new System.Drawing.Size(128, 17);
            this.bRbtnPoUpisenBroj.STR_ID = "STR_UpisenBroj";
            this.bRbtnPoUpisenBroj.TabIndex = 0;
            this.bRbtnPoUpisenBroj.TabStop = true;
            this.bRbtnPoUpisenBroj.Text = "STR_UpisenBroj";
            this.bRbtnPoUpisenBroj.UseVisualStyleBackColor = true;
            // 
            // pnlComands
            // 
            this.pnlComands.Controls.Add(this.btnIskluci);
            this.pnlComands.Controls.Add(this.btnVkluci);
            this.pnlComands.Controls.Add(this.btnSearch);
            this.pnlComands.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComands.Location = new System.Drawing.Point(0, 161);
            this.pnlComands.Name = "pnlComands";
            this.pnlComands.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.pnlComands.Size = new System.Drawing.Size(792, 35);
            this.pnlComands.TabIndex = 44;
            // 
            // btnIskluci
            // 
            this.btnIskluci.BackgroundImage = global::velvaVio.PregledNaKandidati.Properties.Resources.Remove;
            this.btnIskluci.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIskluci.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIskluci.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIskluci.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnIskluci.Enabled = false;
            this.btnIskluci.Image = global::velvaVio.PregledNaKandidati.Properties.Resources.Remove;
            this.btnIskluci.Location = new System.Drawing.Point(102, 2);
            this.btnIskluci.Name = "btnIskluci";
            this.btnIskluci.Size = new System.Drawing.Size(48, 31);
            this.btnIskluci.TabIndex = 42;
            this.btnIskluci.Click += new System.EventHandler(this.btnIskluci_Click);
            // 
            // btnVkluci
            // 
            this.btnVkluci.BackgroundImage = global::velvaVio.PregledNaKandidati.Properties.Resources.Add;
            this.btnVkluci.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnVkluci.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVkluci.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVkluci.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnVkluci.Enabled = false;
            this.btnVkluci.Image = global::velvaVio.PregledNaKandidati.Properties.Resources.Add;
            this.btnVkluci.Location = new System.Drawing.Point(54, 2);
            this.btnVkluci.Name = "btnVkluci";
            this.btnVkluci.Size = new System.Drawing.Size(48, 31);
            this.btnVkluci.TabIndex = 41;
            this.btnVkluci.Click += new System.EventHandler(this.btnVkluci_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = global::velvaVio.PregledNaKandidati.Properties.Resources.Search;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSearch.Image = global::velvaVio.PregledNaKandidati.Properties.Resources.Search;
            this.btnSearch.Location = new System.Drawing.Point(6, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(48, 31);
            this.btnSearch.TabIndex = 37;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgKandidati
            // 
            this.dgKandidati.Controls.Add(this.gbIskluciKandidati);
            this.dgKandidati.Controls.Add(this.gbVkluciKandidati);
            this.dgKandidati.Controls.Add(this.oxdgKandidati);
            this.dgKandidati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgKandidati.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgKandidati.Location = new System.Drawing.Point(0, 196);
            this.dgKandidati.Name = "dgKandidati";
            this.dgKandidati.Size = new System.Drawing.Size(792, 422);
            this.dgKandidati.STR_ID = "STR_Kandidat";
            this.dgKandidati.STRING_ID = "";
            this.dgKandidati.TabIndex = 45;
            this.dgKandidati.TabStop = false;
            this.dgKandidati.TextAlignment = System.Drawing.StringAlignment.Center;
            this.dgKandidati.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.dgKandidati.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Top;
            this.dgKandidati.TitleHeight = 25;
            // 
            // gbIskluciKandidati
            // 
            this.gbIskluciKandidati.Controls.Add(this.dgvKandidatiIskluci);
            this.gbIskluciKandidati.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbIskluciKandidati.Location = new System.Drawing.Point(398, 150);
            this.gbIskluciKandidati.Name = "gbIskluciKandidati";
            this.gbIskluciKandidati.Size = new System.Drawing.Size(394, 233);
            this.gbIskluciKandidati.STR_ID = "STR_ISKLUCI_KANDIDATI";
            this.gbIskluciKandidati.STRING_ID = "";
            this.gbIskluciKandidati.TabIndex = 2;
            this.gbIskluciKandidati.TabStop = false;
            this.gbIskluciKandidati.TextAlignment = System.Drawing.StringAlignment.Near;
            this.gbIskluciKandidati.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.gbIskluciKandidati.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Top;
            this.gbIskluciKandidati.TitleHeight = 25;
            // 
            // dgvKandidatiIskluci
            // 
            this.dgvKandidatiIskluci.AllowUserToAddRows = false;
            this.dgvKandidatiIskluci.AllowUserToDeleteRows = false;
            this.dgvKandidatiIskluci.AllowUserToResizeRows = false;
            this.dgvKandidatiIskluci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKandidatiIskluci.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvKandidatiIskluci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKandidatiIskluci.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvKandidatiIskluci.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgvKandidatiIskluci.Location = new System.Drawing.Point(2, 27);
            this.dgvKandidatiIskluci.MultiSelect = false;
            this.dgvKandidatiIskluci.Name = "dgvKandidatiIskluci";
            this.dgvKandidatiIskluci.ReadOnly = true;
            this.dgvKandidatiIskluci.RowHeadersVisible = false;
            this.dgvKandidatiIskluci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKandidatiIskluci.ShowCellErrors = false;
            this.dgvKandidatiIskluci.ShowCellToolTips = false;
            this.dgvKandidatiIskluci.ShowEditingIcon = false;
            this.dgvKandidatiIskluci.ShowRowErrors = false;
            this.dgvKandidatiIskluci.Size = new System.Drawing.Size(389, 203);
            this.dgvKandidatiIskluci.StandardTab = true;
            this.dgvKandidatiIskluci.TabIndex = 1;
            this.dgvKandidatiIskluci.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvKandidatiIskluci_KeyDown);
            // 
            // gbVkluciKandidati
            // 
            this.gbVkluciKandidati.Controls.Add(this.dgvKandidatiVkluci);
            this.gbVkluciKandidati.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbVkluciKandidati.Location = new System.Drawing.Point(1, 148);
            this.gbVkluciKandidati.Name = "gbVkluciKandidati";
            this.gbVkluciKandidati.Size = new System.Drawing.Size(391, 233);
            this.gbVkluciKandidati.STR_ID = "STR_VKLUCI_KANDIDATI";
            this.gbVkluciKandidati.STRING_ID = "";
            this.gbVkluciKandidati.TabIndex = 1;
            this.gbVkluciKandidati.TabStop = false;
            this.gbVkluciKandidati.TextAlignment = System.Drawing.StringAlignment.Near;
            this.gbVkluciKandidati.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.gbVkluciKandidati.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Top;
            this.gbVkluciKandidati.TitleHeight = 25;
            // 
            // dgvKandidatiVkluci
            // 
            this.dgvKandidatiVkluci.AllowUserToAddRows = false;
            this.dgvKandidatiVkluci.AllowUserToDeleteRows = false;
            this.dgvKandidatiVkluci.AllowUserToResizeRows = false;
            this.dgvKandidatiVkluci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKandidatiVkluci.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvKandidatiVkluci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKandidatiVkluci.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvKandidatiVkluci.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgvKandidatiVkluci.Location = new System.Drawing.Point(-1, 27);
            this.dgvKandidatiVkluci.MultiSelect = false;
            this.dgvKandidatiVkluci.Name = "dgvKandidatiVkluci";
            this.dgvKandidatiVkluci.ReadOnly = true;
            this.dgvKandidatiVkluci.RowHeadersVisible = false;
            this.dgvKandidatiVkluci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKandidatiVkluci.ShowCellErrors = false;
            this.dgvKandidatiVkluci.ShowCellToolTips = false;
            this.dgvKandidatiVkluci.ShowEditingIcon = false;
            this.dgvKandidatiVkluci.ShowRowErrors = false;
            this.dgvKandidatiVkluci.Size = new System.Drawing.Size(389, 203);
            this.dgvKandidatiVkluci.StandardTab = true;
            this.dgvKandidatiVkluci.TabIndex = 2;
            this.dgvKandidatiVkluci.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvKandidatiVkluci_KeyDown);
            // 
            // oxdgKandidati
            // 
            this.oxdgKandidati.AllowUserToAddRows = false;
            this.oxdgKandidati.AllowUserToDeleteRows = false;
            this.oxdgKandidati.AllowUserToResizeRows = false;
            this.oxdgKandidati.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oxdgKandidati.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.oxdgKandidati.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.oxdgKandidati.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.oxdgKandidati.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oxdgKandidati.Location = new System.Drawing.Point(0, 26);
            this.oxdgKandidati.MultiSelect = false;
            this.oxdgKandidati.Name = "oxdgKandidati";
            this.oxdgKandidati.ReadOnly = true;
            this.oxdgKandidati.RowHeadersVisible = false;
            this.oxdgKandidati.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.oxdgKandidati.ShowCellErrors = false;
            this.oxdgKandidati.ShowCellToolTips = false;
            this.oxdgKandidati.ShowEditingIcon = false;
            this.oxdgKandidati.ShowRowErrors = false;
            this.oxdgKandidati.Size = new System.Drawing.Size(792, 116);
            this.oxdgKandidati.StandardTab = true;
            this.oxdgKandidati.TabIndex = 0;
            this.oxdgKandidati.KeyDown += new System.Windows.Forms.KeyEventHandler(this.oxdgKandidati_KeyDown);
            this.oxdgKandidati.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.oxdgKandidati_KeyPress);
            // 
            // pnlForm
            // 
            this.pnlForm.Controls.Add(this.btnOK);
            this.pnlForm.Controls.Add(this.btnCancel);
            this.pnlForm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlForm.Location = new System.Drawing.Point(0, 583);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(792, 35);
            this.pnlForm.TabIndex = 46;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(624, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.STR_ID = "STR_DOBRO";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "STR_DOBRO";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(705, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.STR_ID = "STR_CANCEL";
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "STR_CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmVkluciIskluciKandidati
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(792, 618);
            this.Controls.Add(this.pnlForm);
            this.Controls.Add(this.dgKandidati);
            this.Controls.Add(this.pnlComands);
            this.Controls.Add(this.gbFilter);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVkluciIskluciKandidati";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.gbFilter.ResumeLayout(false);
            this.pnlNasoki.ResumeLayout(false);
            this.pnlNasoki.PerformLayout();
            this.pnlComands.ResumeLayout(false);
            this.dgKandidati.ResumeLayout(false);
            this.gbIskluciKandidati.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKandidatiIskluci)).EndInit();
            this.gbVkluciKandidati.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKandidatiVkluci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgKandidati)).EndInit();
            this.pnlForm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ZalmeDor.Controls.oXMultilangGroupControl gbFilter;
        private System.Windows.Forms.Panel pnlNasoki;
        private ZalmeDor.Controls.BindCheckBox bchkNeGrad;
        private ZalmeDor.Controls.BindCheckBox bchkNeKategorija;
        private System.Windows.Forms.Label lblGradNaStudii;
        private ZalmeDor.Controls.PopupFormControler pfcGradNaStudii;
        private ZalmeDor.Controls.BindTextBox btxtGradNaStudii;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel15;
        private System.Windows.Forms.Label lblKategorija;
        private ZalmeDor.Controls.PopupFormControler pfcKategorija;
        private ZalmeDor.Controls.BindTextBox btxtKategorija;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel14;
        private ZalmeDor.Controls.BindCheckBox bchkNeNasoka;
        private ZalmeDor.Controls.BindCheckBox bchkNeNacionalnost;
        private ZalmeDor.Controls.BindCheckBox bchkBoxStatus;
        private System.Windows.Forms.Label lblNasoka;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.PopupFormControler pfcNasoka;
        private ZalmeDor.Controls.BindTextBox btxtNasoka;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel20;
        private ZalmeDor.Controls.BindEnumComboBox bcmbStatus;
        private System.Windows.Forms.Label lblNacionalnost;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel12;
        private ZalmeDor.Controls.PopupFormControler pfcNacionalnost;
        private ZalmeDor.Controls.BindTextBox btxtNacionalnost;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel5;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel3;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
        private ZalmeDor.Controls.BindRadioButoon bRbtnPoUpisenBroj;
        private System.Windows.Forms.Panel pnlComands;
        private ZalmeDor.Controls.cmdButton btnIskluci;
        private ZalmeDor.Controls.cmdButton btnVkluci;
        private ZalmeDor.Controls.cmdButton btnSearch;
        private ZalmeDor.Controls.oXMultilangGroupControl dgKandidati;
        private System.Windows.Forms.DataGridView oxdgKandidati;
        private ZalmeDor.Controls.oXMultilangGroupControl gbIskluciKandidati;
        private ZalmeDor.Controls.oXMultilangGroupControl gbVkluciKandidati;
        private System.Windows.Forms.DataGridView dgvKandidatiIskluci;
        private System.Windows.Forms.DataGridView dgvKandidatiVkluci;
        private System.Windows.Forms.Panel pnlForm;
        private ZalmeDor.Controls.oXMultilangButton btnOK;
        private ZalmeDor.Controls.oXMultilangButton btnCancel;
    }
}
