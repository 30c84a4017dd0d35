namespace velvaVio.PregledNaKandidati
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using velvaVio.Data;
    using velvaVio.PregledNaKandidati.Properties;
    using velvaVio.Kandidat;
    using velvaVio.Nacionalnost;
    using velvaVio.Nasoka;
    using velvaVio.KategorijaNaKandidat;
    using velvaVio.GradNaStudiranje;

    using ZalmeDor.GUI;
    using ZalmeDor.Controls;


    using System.Xml.Serialization;

    public partial class ucPregledNaKandidati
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPregledNaKandidati));
            this.dgKandidati = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.btxtFooter3 = new ZalmeDor.Controls.BindTextBox();
            this.btxtFooter2 = new ZalmeDor.Controls.BindTextBox();
            this.btxtBoxHeader = new ZalmeDor.Controls.BindTextBox();
            this.blblKom3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.oxdgKandidati = new System.Windows.Forms.DataGridView();
            this.blblKom2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtKomisija1 = new ZalmeDor.Controls.BindTextBox();
            this.blblKom1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.blblKomisija = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtFooter1 = new ZalmeDor.Controls.BindTextBox();
            this.btxtKomisija3 = new ZalmeDor.Controls.BindTextBox();
            this.btxtKomisija2 = new ZalmeDor.Controls.BindTextBox();
            this.gbFilter = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.pnlNasoki = new System.Windows.Forms.Panel();
            this.gbLinija = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.btxtLinijaIndex = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bchkLinija = new ZalmeDor.Controls.BindCheckBox();
            this.oXMultilangGroupControl2 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.btxtDO = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtOD = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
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
            this.oXGrpControlPodredi = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.bRbtnBrojPoeni = new ZalmeDor.Controls.BindRadioButoon();
            this.bRbtnPoUpisenBroj = new ZalmeDor.Controls.BindRadioButoon();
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
            this.pnlComands = new System.Windows.Forms.Panel();
            this.cmdFilterLoad = new ZalmeDor.Controls.cmdButton();
            this.cmdSaveFilter = new ZalmeDor.Controls.cmdButton();
            this.cmdExportToExcel = new ZalmeDor.Controls.cmdButton();
            this.cmdButton1 = new ZalmeDor.Controls.cmdButton();
            this.btnPrintPreview = new ZalmeDor.Controls.cmdButton();
            this.btnPrint = new ZalmeDor.Controls.cmdButton();
            this.btnSearch = new ZalmeDor.Controls.cmdButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dgKandidati.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgKandidati)).BeginInit();
            this.gbFilter.SuspendLayout();
            this.pnlNasoki.SuspendLayout();
            this.gbLinija.SuspendLayout();
            this.oXMultilangGroupControl2.SuspendLayout();
            this.oXGrpControlPodredi.SuspendLayout();
            this.pnlComands.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgKandidati
            // 
            this.dgKandidati.Controls.Add(this.btxtFooter3);
            this.dgKandidati.Controls.Add(this.btxtFooter2);
            this.dgKandidati.Controls.Add(this.btxtBoxHeader);
            this.dgKandidati.Controls.Add(this.blblKom3);
            this.dgKandidati.Controls.Add(this.panel1);
            this.dgKandidati.Controls.Add(this.blblKom2);
            this.dgKandidati.Controls.Add(this.btxtKomisija1);
            this.dgKandidati.Controls.Add(this.blblKom1);
            this.dgKandidati.Controls.Add(this.blblKomisija);
            this.dgKandidati.Controls.Add(this.btxtFooter1);
            this.dgKandidati.Controls.Add(this.btxtKomisija3);
            this.dgKandidati.Controls.Add(this.btxtKomisija2);
            this.dgKandidati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgKandidati.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgKandidati.Location = new System.Drawing.Point(5, 295);
            this.dgKandidati.Name = "dgKandidati";
            this.dgKandidati.Size = new System.Drawing.Size(790, 300);
            this.dgKandidati.STR_ID = "STR_Kandidat";
            this.dgKandidati.STRING_ID = "";
            this.dgKandidati.TabIndex = 36;
            this.dgKandidati.TabStop = false;
            this.dgKandidati.TextAlignment = System.Drawing.StringAlignment.Center;
            this.dgKandidati.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.dgKandidati.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Center;
            this.dgKandidati.TitleHeight = 25;
            // 
            // btxtFooter3
            // 
            this.btxtFooter3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btxtFooter3.BackColor = System.Drawing.SystemColors.Window;
            this.btxtFooter3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtFooter3.Location = new System.Drawing.Point(534, 206);
            this.btxtFooter3.MaxLength = 1024;
            this.btxtFooter3.Name = "btxtFooter3";
            this.btxtFooter3.ReadOnly = true;
            this.btxtFooter3.RuleManager = null;
            this.btxtFooter3.Size = new System.Drawing.Size(250, 21);
            this.btxtFooter3.TabIndex = 44;
            this.btxtFooter3.Text = "oXTextBox";
            this.btxtFooter3.ValidteRule = "";
            // 
            // btxtFooter2
            // 
            this.btxtFooter2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btxtFooter2.BackColor = System.Drawing.SystemColors.Window;
            this.btxtFooter2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtFooter2.Location = new System.Drawing.Point(271, 206);
            this.btxtFooter2.MaxLength = 1024;
            this.btxtFooter2.Name = "btxtFooter2";
            this.btxtFooter2.ReadOnly = true;
            this.btxtFooter2.RuleManager = null;
            this.btxtFooter2.Size = new System.Drawing.Size(250, 21);
            this.btxtFooter2.TabIndex = 43;
            this.btxtFooter2.Text = "oXTextBox";
            this.btxtFooter2.ValidteRule = "";
            // 
            // btxtBoxHeader
            // 
            this.btxtBoxHeader.BackColor = System.Drawing.SystemColors.Window;
            this.btxtBoxHeader.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtBoxHeader.Location = new System.Drawing.Point(6, 27);
            this.btxtBoxHeader.MaxLength = 1024;
            this.btxtBoxHeader.Name = "btxtBoxHeader";
            this.btxtBoxHeader.ReadOnly = true;
            this.btxtBoxHeader.RuleManager = null;
            this.btxtBoxHeader.Size = new System.Drawing.Size(778, 21);
            this.btxtBoxHeader.TabIndex = 41;
            this.btxtBoxHeader.Text = "oXTextBox";
            this.btxtBoxHeader.ValidteRule = "";
            // 
            // blblKom3
            // 
            this.blblKom3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.blblKom3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.blblKom3.Location = new System.Drawing.Point(510, 279);
            this.blblKom3.Name = "blblKom3";
            this.blblKom3.Size = new System.Drawing.Size(19, 13);
            this.blblKom3.STR_ID = "3";
            this.blblKom3.TabIndex = 92;
            this.blblKom3.Text = "3";
            this.blblKom3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.oxdgKandidati);
            this.panel1.Location = new System.Drawing.Point(3, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 158);
            this.panel1.TabIndex = 0;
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
            this.oxdgKandidati.Location = new System.Drawing.Point(3, 3);
            this.oxdgKandidati.MultiSelect = false;
            this.oxdgKandidati.Name = "oxdgKandidati";
            this.oxdgKandidati.ReadOnly = true;
            this.oxdgKandidati.RowHeadersVisible = false;
            this.oxdgKandidati.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.oxdgKandidati.ShowCellErrors = false;
            this.oxdgKandidati.ShowCellToolTips = false;
            this.oxdgKandidati.ShowEditingIcon = false;
            this.oxdgKandidati.ShowRowErrors = false;
            this.oxdgKandidati.Size = new System.Drawing.Size(778, 152);
            this.oxdgKandidati.StandardTab = true;
            this.oxdgKandidati.TabIndex = 0;
            // 
            // blblKom2
            // 
            this.blblKom2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.blblKom2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.blblKom2.Location = new System.Drawing.Point(510, 256);
            this.blblKom2.Name = "blblKom2";
            this.blblKom2.Size = new System.Drawing.Size(19, 13);
            this.blblKom2.STR_ID = "2";
            this.blblKom2.TabIndex = 91;
            this.blblKom2.Text = "2";
            this.blblKom2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtKomisija1
            // 
            this.btxtKomisija1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btxtKomisija1.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKomisija1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKomisija1.Location = new System.Drawing.Point(534, 229);
            this.btxtKomisija1.MaxLength = 30;
            this.btxtKomisija1.Name = "btxtKomisija1";
            this.btxtKomisija1.ReadOnly = true;
            this.btxtKomisija1.RuleManager = null;
            this.btxtKomisija1.Size = new System.Drawing.Size(250, 21);
            this.btxtKomisija1.TabIndex = 45;
            this.btxtKomisija1.Text = "oXTextBox";
            this.btxtKomisija1.ValidteRule = "";
            // 
            // blblKom1
            // 
            this.blblKom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.blblKom1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.blblKom1.Location = new System.Drawing.Point(510, 233);
            this.blblKom1.Name = "blblKom1";
            this.blblKom1.Size = new System.Drawing.Size(19, 13);
            this.blblKom1.STR_ID = "1";
            this.blblKom1.TabIndex = 90;
            this.blblKom1.Text = "1";
            this.blblKom1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // blblKomisija
            // 
            this.blblKomisija.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.blblKomisija.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.blblKomisija.Location = new System.Drawing.Point(379, 237);
            this.blblKomisija.Name = "blblKomisija";
            this.blblKomisija.Size = new System.Drawing.Size(118, 13);
            this.blblKomisija.STR_ID = "STR_Komisija";
            this.blblKomisija.TabIndex = 43;
            this.blblKomisija.Text = "STR_Komisija";
            this.blblKomisija.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtFooter1
            // 
            this.btxtFooter1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btxtFooter1.BackColor = System.Drawing.SystemColors.Window;
            this.btxtFooter1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtFooter1.Location = new System.Drawing.Point(6, 206);
            this.btxtFooter1.MaxLength = 1024;
            this.btxtFooter1.Name = "btxtFooter1";
            this.btxtFooter1.ReadOnly = true;
            this.btxtFooter1.RuleManager = null;
            this.btxtFooter1.Size = new System.Drawing.Size(250, 21);
            this.btxtFooter1.TabIndex = 42;
            this.btxtFooter1.Text = "oXTextBox";
            this.btxtFooter1.ValidteRule = "";
            // 
            // btxtKomisija3
            // 
            this.btxtKomisija3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btxtKomisija3.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKomisija3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKomisija3.Location = new System.Drawing.Point(534, 275);
            this.btxtKomisija3.MaxLength = 30;
            this.btxtKomisija3.Name = "btxtKomisija3";
            this.btxtKomisija3.ReadOnly = true;
            this.btxtKomisija3.RuleManager = null;
            this.btxtKomisija3.Size = new System.Drawing.Size(250, 21);
            this.btxtKomisija3.TabIndex = 47;
            this.btxtKomisija3.Text = "oXTextBox";
            this.btxtKomisija3.ValidteRule = "";
            // 
            // btxtKomisija2
            // 
            this.btxtKomisija2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btxtKomisija2.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKomisija2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKomisija2.Location = new System.Drawing.Point(534, 252);
            this.btxtKomisija2.MaxLength = 30;
            this.btxtKomisija2.Name = "btxtKomisija2";
            this.btxtKomisija2.ReadOnly = true;
            this.btxtKomisija2.RuleManager = null;
            this.btxtKomisija2.Size = new System.Drawing.Size(250, 21);
            this.btxtKomisija2.TabIndex = 46;
            this.btxtKomisija2.Text = "oXTextBox";
            this.btxtKomisija2.ValidteRule = "";
            // 
            // gbFilter
            // 
            this.gbFilter.Controls.Add(this.pnlNasoki);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbFilter.Location = new System.Drawing.Point(5, 5);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(790, 255);
            this.gbFilter.STR_ID = "STR_FILTER";
            this.gbFilter.STRING_ID = "";
            this.gbFilter.TabIndex = 35;
            this.gbFilter.TabStop = false;
            this.gbFilter.TextAlignment = System.Drawing.StringAlignment.Center;
            this.gbFilter.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.gbFilter.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Center;
            this.gbFilter.TitleHeight = 25;
            // 
            // pnlNasoki
            // 
            this.pnlNasoki.Controls.Add(this.bchkLinija);
            this.pnlNasoki.Controls.Add(this.gbLinija);
            this.pnlNasoki.Controls.Add(this.oXMultilangGroupControl2);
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
            this.pnlNasoki.Controls.Add(this.oXGrpControlPodredi);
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
            this.pnlNasoki.Size = new System.Drawing.Size(787, 224);
            this.pnlNasoki.TabIndex = 0;
            // 
            // gbLinija
            // 
            this.gbLinija.Controls.Add(this.btxtLinijaIndex);
            this.gbLinija.Controls.Add(this.oXMultilangLabel5);
            this.gbLinija.Enabled = false;
            this.gbLinija.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbLinija.Location = new System.Drawing.Point(588, 157);
            this.gbLinija.Name = "gbLinija";
            this.gbLinija.Size = new System.Drawing.Size(195, 32);
            this.gbLinija.STR_ID = "";
            this.gbLinija.STRING_ID = "";
            this.gbLinija.TabIndex = 56;
            this.gbLinija.TabStop = false;
            this.gbLinija.TextAlignment = System.Drawing.StringAlignment.Center;
            this.gbLinija.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.gbLinija.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.gbLinija.TitleHeight = 25;
            // 
            // btxtLinijaIndex
            // 
            this.btxtLinijaIndex.BackColor = System.Drawing.SystemColors.Window;
            this.btxtLinijaIndex.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtLinijaIndex.Location = new System.Drawing.Point(108, 4);
            this.btxtLinijaIndex.Name = "btxtLinijaIndex";
            this.btxtLinijaIndex.ReadOnly = true;
            this.btxtLinijaIndex.RuleManager = null;
            this.btxtLinijaIndex.Size = new System.Drawing.Size(58, 21);
            this.btxtLinijaIndex.TabIndex = 51;
            this.btxtLinijaIndex.Text = "0";
            this.btxtLinijaIndex.ValidteRule = "";
            this.btxtLinijaIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOD_KeyPress);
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
            // bchkLinija
            // 
            this.bchkLinija.AutoSize = true;
            this.bchkLinija.Location = new System.Drawing.Point(591, 165);
            this.bchkLinija.Name = "bchkLinija";
            this.bchkLinija.Size = new System.Drawing.Size(15, 14);
            this.bchkLinija.STR_ID = "";
            this.bchkLinija.TabIndex = 57;
            this.bchkLinija.UseVisualStyleBackColor = true;
            this.bchkLinija.CheckedChanged += new System.EventHandler(this.bchkLinija_CheckedChanged);
            // 
            // oXMultilangGroupControl2
            // 
            this.oXMultilangGroupControl2.Controls.Add(this.btxtDO);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel3);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtOD);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel2);
            this.oXMultilangGroupControl2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl2.Location = new System.Drawing.Point(589, 80);
            this.oXMultilangGroupControl2.Name = "oXMultilangGroupControl2";
            this.oXMultilangGroupControl2.Size = new System.Drawing.Size(194, 75);
            this.oXMultilangGroupControl2.STR_ID = "STR_PECATI";
            this.oXMultilangGroupControl2.STRING_ID = "";
            this.oXMultilangGroupControl2.TabIndex = 55;
            this.oXMultilangGroupControl2.TabStop = false;
            this.oXMultilangGroupControl2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl2.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl2.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXMultilangGroupControl2.TitleHeight = 25;
            // 
            // btxtDO
            // 
            this.btxtDO.BackColor = System.Drawing.SystemColors.Window;
            this.btxtDO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtDO.Location = new System.Drawing.Point(107, 33);
            this.btxtDO.Name = "btxtDO";
            this.btxtDO.ReadOnly = true;
            this.btxtDO.RuleManager = null;
            this.btxtDO.Size = new System.Drawing.Size(58, 21);
            this.btxtDO.TabIndex = 53;
            this.btxtDO.Text = "0";
            this.btxtDO.ValidteRule = "";
            this.btxtDO.Validated += new System.EventHandler(this.btxtOD_Validated);
            this.btxtDO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOD_KeyPress);
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(35, 41);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(66, 13);
            this.oXMultilangLabel3.STR_ID = "STR_DO";
            this.oXMultilangLabel3.TabIndex = 52;
            this.oXMultilangLabel3.Text = "STR_OD";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtOD
            // 
            this.btxtOD.BackColor = System.Drawing.SystemColors.Window;
            this.btxtOD.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtOD.Location = new System.Drawing.Point(106, 6);
            this.btxtOD.Name = "btxtOD";
            this.btxtOD.ReadOnly = true;
            this.btxtOD.RuleManager = null;
            this.btxtOD.Size = new System.Drawing.Size(58, 21);
            this.btxtOD.TabIndex = 51;
            this.btxtOD.Text = "0";
            this.btxtOD.ValidteRule = "";
            this.btxtOD.Validated += new System.EventHandler(this.btxtOD_Validated);
            this.btxtOD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOD_KeyPress);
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
            // bchkNeGrad
            // 
            this.bchkNeGrad.AutoSize = true;
            this.bchkNeGrad.Location = new System.Drawing.Point(453, 94);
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
            this.bchkNeKategorija.Location = new System.Drawing.Point(453, 68);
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
            this.lblGradNaStudii.Location = new System.Drawing.Point(214, 90);
            this.lblGradNaStudii.Name = "lblGradNaStudii";
            this.lblGradNaStudii.Size = new System.Drawing.Size(233, 23);
            this.lblGradNaStudii.TabIndex = 52;
            this.lblGradNaStudii.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pfcGradNaStudii
            // 
            this.pfcGradNaStudii.ImageIndex = 0;
            this.pfcGradNaStudii.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcGradNaStudii.Location = new System.Drawing.Point(171, 90);
            this.pfcGradNaStudii.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pfcGradNaStudii.Name = "pfcGradNaStudii";
            this.pfcGradNaStudii.PopupForm = null;
            this.pfcGradNaStudii.Size = new System.Drawing.Size(36, 21);
            this.pfcGradNaStudii.TabIndex = 51;
            this.pfcGradNaStudii.TabStop = false;
            // 
            // btxtGradNaStudii
            // 
            this.btxtGradNaStudii.BackColor = System.Drawing.SystemColors.Window;
            this.btxtGradNaStudii.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtGradNaStudii.Location = new System.Drawing.Point(107, 90);
            this.btxtGradNaStudii.Name = "btxtGradNaStudii";
            this.btxtGradNaStudii.ReadOnly = true;
            this.btxtGradNaStudii.RuleManager = null;
            this.btxtGradNaStudii.Size = new System.Drawing.Size(61, 21);
            this.btxtGradNaStudii.TabIndex = 50;
            this.btxtGradNaStudii.Text = "oXTextBox";
            this.btxtGradNaStudii.ValidteRule = "";
            this.btxtGradNaStudii.Validated += new System.EventHandler(this.btxtGradNaStudii_Validated);
            // 
            // oXMultilangLabel15
            // 
            this.oXMultilangLabel15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel15.Location = new System.Drawing.Point(10, 98);
            this.oXMultilangLabel15.Name = "oXMultilangLabel15";
            this.oXMultilangLabel15.Size = new System.Drawing.Size(95, 13);
            this.oXMultilangLabel15.STR_ID = "STR_GRAD";
            this.oXMultilangLabel15.TabIndex = 49;
            this.oXMultilangLabel15.Text = "STR_GRAD";
            this.oXMultilangLabel15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblKategorija
            // 
            this.lblKategorija.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKategorija.Location = new System.Drawing.Point(213, 64);
            this.lblKategorija.Name = "lblKategorija";
            this.lblKategorija.Size = new System.Drawing.Size(234, 23);
            this.lblKategorija.TabIndex = 48;
            this.lblKategorija.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pfcKategorija
            // 
            this.pfcKategorija.ImageIndex = 0;
            this.pfcKategorija.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcKategorija.Location = new System.Drawing.Point(171, 64);
            this.pfcKategorija.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pfcKategorija.Name = "pfcKategorija";
            this.pfcKategorija.PopupForm = null;
            this.pfcKategorija.Size = new System.Drawing.Size(36, 21);
            this.pfcKategorija.TabIndex = 47;
            this.pfcKategorija.TabStop = false;
            // 
            // btxtKategorija
            // 
            this.btxtKategorija.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKategorija.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKategorija.Location = new System.Drawing.Point(106, 63);
            this.btxtKategorija.Name = "btxtKategorija";
            this.btxtKategorija.ReadOnly = true;
            this.btxtKategorija.RuleManager = null;
            this.btxtKategorija.Size = new System.Drawing.Size(61, 21);
            this.btxtKategorija.TabIndex = 46;
            this.btxtKategorija.Text = "oXTextBox";
            this.btxtKategorija.ValidteRule = "";
            this.btxtKategorija.Validated += new System.EventHandler(this.btxtKategorija_Validated);
            // 
            // oXMultilangLabel14
            // 
            this.oXMultilangLabel14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel14.Location = new System.Drawing.Point(9, 71);
            this.oXMultilangLabel14.Name = "oXMultilangLabel14";
            this.oXMultilangLabel14.Size = new System.Drawing.Size(95, 13);
            this.oXMultilangLabel14.STR_ID = "STR_Kategorija";
            this.oXMultilangLabel14.TabIndex = 45;
            this.oXMultilangLabel14.Text = "STR_Kategorija";
            this.oXMultilangLabel14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bchkNeNasoka
            // 
            this.bchkNeNasoka.AutoSize = true;
            this.bchkNeNasoka.Location = new System.Drawing.Point(454, 40);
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
            this.bchkNeNacionalnost.Location = new System.Drawing.Point(454, 9);
            this.bchkNeNacionalnost.Name = "bchkNeNacionalnost";
            this.bchkNeNacionalnost.Size = new System.Drawing.Size(130, 17);
            this.bchkNeNacionalnost.STR_ID = "STR_KOI_NE_SE";
            this.bchkNeNacionalnost.TabIndex = 43;
            this.bchkNeNacionalnost.Text = "STR_KOI_NE_SE";
            this.bchkNeNacionalnost.UseVisualStyleBackColor = true;
            this.bchkNeNacionalnost.CheckedChanged += new System.EventHandler(this.bchkNeNacionalnost_CheckedChanged);
            // 
            // oXGrpControlPodredi
            // 
            this.oXGrpControlPodredi.Controls.Add(this.bRbtnBrojPoeni);
            this.oXGrpControlPodredi.Controls.Add(this.bRbtnPoUpisenBroj);
            this.oXGrpControlPodredi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXGrpControlPodredi.Location = new System.Drawing.Point(590, 3);
            this.oXGrpControlPodredi.Name = "oXGrpControlPodredi";
            this.oXGrpControlPodredi.Size = new System.Drawing.Size(194, 75);
            this.oXGrpControlPodredi.STR_ID = "STR_Podredi";
            this.oXGrpControlPodredi.STRING_ID = "";
            this.oXGrpControlPodredi.TabIndex = 42;
            this.oXGrpControlPodredi.TabStop = false;
            this.oXGrpControlPodredi.TextAlignment = System.Drawing.StringAlignment.Center;
            this.oXGrpControlPodredi.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXGrpControlPodredi.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXGrpControlPodredi.TitleHeight = 25;
            // 
            // bRbtnBrojPoeni
            // 
            this.bRbtnBrojPoeni.AutoSize = true;
            this.bRbtnBrojPoeni.Location = new System.Drawing.Point(36, 43);
            this.bRbtnBrojPoeni.Name = "bRbtnBrojPoeni";
            this.bRbtnBrojPoeni.Size = new System.Drawing.Size(120, 17);
            this.bRbtnBrojPoeni.STR_ID = "STR_BrojPoeni";
            this.bRbtnBrojPoeni.TabIndex = 1;
            this.bRbtnBrojPoeni.TabStop = true;
            this.bRbtnBrojPoeni.Text = "STR_BrojPoeni";
            this.bRbtnBrojPoeni.UseVisualStyleBackColor = true;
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
            this.bRbtnPoUpisenBroj.CheckedChanged += new System.EventHandler(this.bRbtnPoUpisenBroj_CheckedChanged);
            // 
            // bchkBoxStatus
            // 
            this.bchkBoxStatus.AutoSize = true;
            this.bchkBoxStatus.Location = new System.Drawing.Point(214, 122);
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
            this.lblNasoka.Location = new System.Drawing.Point(214, 36);
            this.lblNasoka.Name = "lblNasoka";
            this.lblNasoka.Size = new System.Drawing.Size(233, 21);
            this.lblNasoka.TabIndex = 40;
            this.lblNasoka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(5, 40);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(95, 13);
            this.oXMultilangLabel1.STR_ID = "STR_Nasoka";
            this.oXMultilangLabel1.TabIndex = 39;
            this.oXMultilangLabel1.Text = "STR_Nasoka";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pfcNasoka
            // 
            this.pfcNasoka.ImageIndex = 0;
            this.pfcNasoka.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcNasoka.Location = new System.Drawing.Point(171, 36);
            this.pfcNasoka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pfcNasoka.Name = "pfcNasoka";
            this.pfcNasoka.PopupForm = null;
            this.pfcNasoka.Size = new System.Drawing.Size(36, 21);
            this.pfcNasoka.TabIndex = 38;
            this.pfcNasoka.TabStop = false;
            // 
            // btxtNasoka
            // 
            this.btxtNasoka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtNasoka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtNasoka.Location = new System.Drawing.Point(106, 36);
            this.btxtNasoka.Name = "btxtNasoka";
            this.btxtNasoka.ReadOnly = true;
            this.btxtNasoka.RuleManager = null;
            this.btxtNasoka.Size = new System.Drawing.Size(58, 21);
            this.btxtNasoka.TabIndex = 37;
            this.btxtNasoka.Text = "oXTextBox";
            this.btxtNasoka.ValidteRule = "";
            this.btxtNasoka.Validated += new System.EventHandler(this.btxtNasoka_Validated);
            // 
            // oXMultilangLabel20
            // 
            this.oXMultilangLabel20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel20.Location = new System.Drawing.Point(5, 123);
            this.oXMultilangLabel20.Name = "oXMultilangLabel20";
            this.oXMultilangLabel20.Size = new System.Drawing.Size(95, 13);
            this.oXMultilangLabel20.STR_ID = "STR_STATUS";
            this.oXMultilangLabel20.TabIndex = 35;
            this.oXMultilangLabel20.Text = "STR_STATUS";
            this.oXMultilangLabel20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbStatus
            // 
            this.bcmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbStatus.EnummerationType = null;
            this.bcmbStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbStatus.FormattingEnabled = true;
            this.bcmbStatus.Location = new System.Drawing.Point(106, 115);
            this.bcmbStatus.Name = "bcmbStatus";
            this.bcmbStatus.SelectedEnumValue = null;
            this.bcmbStatus.Size = new System.Drawing.Size(101, 21);
            this.bcmbStatus.TabIndex = 36;
            this.bcmbStatus.SelectedIndexChanged += new System.EventHandler(this.bcmbStatus_SelectedIndexChanged);
            // 
            // lblNacionalnost
            // 
            this.lblNacionalnost.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNacionalnost.Location = new System.Drawing.Point(213, 9);
            this.lblNacionalnost.Name = "lblNacionalnost";
            this.lblNacionalnost.Size = new System.Drawing.Size(234, 21);
            this.lblNacionalnost.TabIndex = 34;
            this.lblNacionalnost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oXMultilangLabel12
            // 
            this.oXMultilangLabel12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel12.Location = new System.Drawing.Point(5, 13);
            this.oXMultilangLabel12.Name = "oXMultilangLabel12";
            this.oXMultilangLabel12.Size = new System.Drawing.Size(95, 13);
            this.oXMultilangLabel12.STR_ID = "STR_Nacionalnost";
            this.oXMultilangLabel12.TabIndex = 33;
            this.oXMultilangLabel12.Text = "STR_Nacionalnost";
            this.oXMultilangLabel12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pfcNacionalnost
            // 
            this.pfcNacionalnost.ImageIndex = 0;
            this.pfcNacionalnost.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcNacionalnost.Location = new System.Drawing.Point(171, 9);
            this.pfcNacionalnost.Name = "pfcNacionalnost";
            this.pfcNacionalnost.PopupForm = null;
            this.pfcNacionalnost.Size = new System.Drawing.Size(36, 21);
            this.pfcNacionalnost.TabIndex = 32;
            this.pfcNacionalnost.TabStop = false;
            // 
            // btxtNacionalnost
            // 
            this.btxtNacionalnost.BackColor = System.Drawing.SystemColors.Window;
            this.btxtNacionalnost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtNacionalnost.Location = new System.Drawing.Point(106, 9);
            this.btxtNacionalnost.Name = "btxtNacionalnost";
            this.btxtNacionalnost.ReadOnly = true;
            this.btxtNacionalnost.RuleManager = null;
            this.btxtNacionalnost.Size = new System.Drawing.Size(58, 21);
            this.btxtNacionalnost.TabIndex = 31;
            this.btxtNacionalnost.Text = "oXTextBox";
            this.btxtNacionalnost.ValidteRule = "";
            this.btxtNacionalnost.Validated += new System.EventHandler(this.btxtNacionalnost_Validated);
            // 
            // pnlComands
            // 
            this.pnlComands.Controls.Add(this.cmdFilterLoad);
            this.pnlComands.Controls.Add(this.cmdSaveFilter);
            this.pnlComands.Controls.Add(this.cmdExportToExcel);
            this.pnlComands.Controls.Add(this.cmdButton1);
            this.pnlComands.Controls.Add(this.btnPrintPreview);
            this.pnlComands.Controls.Add(this.btnPrint);
            this.pnlComands.Controls.Add(this.btnSearch);
            this.pnlComands.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComands.Location = new System.Drawing.Point(5, 260);
            this.pnlComands.Name = "pnlComands";
            this.pnlComands.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.pnlComands.Size = new System.Drawing.Size(790, 35);
            this.pnlComands.TabIndex = 43;
            // 
            // cmdFilterLoad
            // 
            this.cmdFilterLoad.BackgroundImage = global::velvaVio.PregledNaKandidati.Properties.Resources.filter_open;
            this.cmdFilterLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdFilterLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdFilterLoad.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdFilterLoad.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdFilterLoad.Image = global::velvaVio.PregledNaKandidati.Properties.Resources.filter_open;
            this.cmdFilterLoad.Location = new System.Drawing.Point(251, 2);
            this.cmdFilterLoad.Name = "cmdFilterLoad";
            this.cmdFilterLoad.Size = new System.Drawing.Size(41, 31);
            this.cmdFilterLoad.TabIndex = 46;
            this.cmdFilterLoad.Click += new System.EventHandler(this.cmdFilterLoad_Click);
            // 
            // cmdSaveFilter
            // 
            this.cmdSaveFilter.BackgroundImage = global::velvaVio.PregledNaKandidati.Properties.Resources.filter_save;
            this.cmdSaveFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdSaveFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSaveFilter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdSaveFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdSaveFilter.Image = global::velvaVio.PregledNaKandidati.Properties.Resources.filter_save;
            this.cmdSaveFilter.Location = new System.Drawing.Point(210, 2);
            this.cmdSaveFilter.Name = "cmdSaveFilter";
            this.cmdSaveFilter.Size = new System.Drawing.Size(41, 31);
            this.cmdSaveFilter.TabIndex = 45;
            this.cmdSaveFilter.Load += new System.EventHandler(this.cmdSaveFilter_Load);
            this.cmdSaveFilter.Click += new System.EventHandler(this.cmdSaveFilter_Click);
            // 
            // cmdExportToExcel
            // 
            this.cmdExportToExcel.BackgroundImage = global::velvaVio.PregledNaKandidati.Properties.Resources.save_to_excel;
            this.cmdExportToExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdExportToExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdExportToExcel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdExportToExcel.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdExportToExcel.Image = global::velvaVio.PregledNaKandidati.Properties.Resources.save_to_excel;
            this.cmdExportToExcel.Location = new System.Drawing.Point(169, 2);
            this.cmdExportToExcel.Name = "cmdExportToExcel";
            this.cmdExportToExcel.Size = new System.Drawing.Size(41, 31);
            this.cmdExportToExcel.TabIndex = 44;
            this.cmdExportToExcel.Click += new System.EventHandler(this.cmdExportToExcel_Click);
            // 
            // cmdButton1
            // 
            this.cmdButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdButton1.BackgroundImage")));
            this.cmdButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdButton1.Image = ((System.Drawing.Image)(resources.GetObject("cmdButton1.Image")));
            this.cmdButton1.Location = new System.Drawing.Point(128, 2);
            this.cmdButton1.Name = "cmdButton1";
            this.cmdButton1.Size = new System.Drawing.Size(41, 31);
            this.cmdButton1.TabIndex = 43;
            this.cmdButton1.Click += new System.EventHandler(this.cmdButton1_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.BackgroundImage = global::velvaVio.PregledNaKandidati.Properties.Resources.PrintPreview;
            this.btnPrintPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrintPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintPreview.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrintPreview.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrintPreview.Enabled = false;
            this.btnPrintPreview.Image = global::velvaVio.PregledNaKandidati.Properties.Resources.PrintPreview;
            this.btnPrintPreview.Location = new System.Drawing.Point(87, 2);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(41, 31);
            this.btnPrintPreview.TabIndex = 42;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackgroundImage = global::velvaVio.PregledNaKandidati.Properties.Resources.Print;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrint.Enabled = false;
            this.btnPrint.Image = global::velvaVio.PregledNaKandidati.Properties.Resources.Print;
            this.btnPrint.Location = new System.Drawing.Point(46, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(41, 31);
            this.btnPrint.TabIndex = 41;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = global::velvaVio.PregledNaKandidati.Properties.Resources.Search;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSearch.Image = global::velvaVio.PregledNaKandidati.Properties.Resources.Search;
            this.btnSearch.Location = new System.Drawing.Point(5, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(41, 31);
            this.btnSearch.TabIndex = 37;
            this.btnSearch.Load += new System.EventHandler(this.btnSearch_Load);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ucPregledNaKandidati
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgKandidati);
            this.Controls.Add(this.pnlComands);
            this.Controls.Add(this.gbFilter);
            this.Name = "ucPregledNaKandidati";
            this.Size = new System.Drawing.Size(800, 600);
            this.dgKandidati.ResumeLayout(false);
            this.dgKandidati.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oxdgKandidati)).EndInit();
            this.gbFilter.ResumeLayout(false);
            this.pnlNasoki.ResumeLayout(false);
            this.pnlNasoki.PerformLayout();
            this.gbLinija.ResumeLayout(false);
            this.gbLinija.PerformLayout();
            this.oXMultilangGroupControl2.ResumeLayout(false);
            this.oXMultilangGroupControl2.PerformLayout();
            this.oXGrpControlPodredi.ResumeLayout(false);
            this.oXGrpControlPodredi.PerformLayout();
            this.pnlComands.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        #region Designer UI 

        oXMultilangGroupControl gbFilter;
        private Panel pnlNasoki;
        private oXMultilangGroupControl dgKandidati;
        private Panel panel1;
        BindTextBox btxtNacionalnost;
        private oXMultilangLabel oXMultilangLabel12;
        private PopupFormControler pfcNacionalnost;
        private Label lblNacionalnost;
        private cmdButton btnSearch;
        private cmdButton btnPrint;
        private cmdButton btnPrintPreview;
        private oXMultilangLabel oXMultilangLabel20;
        private Label lblNasoka;
        private oXMultilangLabel oXMultilangLabel1;
        private PopupFormControler pfcNasoka;
        private BindTextBox btxtNasoka;
        private BindEnumComboBox bcmbStatus;
        private DataGridView oxdgKandidati;
        Panel pnlComands;
        BindTextBox btxtFooter1;
        BindTextBox btxtBoxHeader;
        BindTextBox btxtKomisija3;
        BindTextBox btxtKomisija2;
        BindTextBox btxtKomisija1;
        private oXMultilangLabel blblKomisija;
        private oXMultilangLabel blblKom3;
        private oXMultilangLabel blblKom2;
        private oXMultilangLabel blblKom1;
        BindCheckBox bchkBoxStatus;
        private oXMultilangGroupControl oXGrpControlPodredi;
        private BindRadioButoon bRbtnBrojPoeni;
        private BindRadioButoon bRbtnPoUpisenBroj;
        BindTextBox btxtFooter2;
        BindTextBox btxtFooter3;
        BindCheckBox bchkNeNasoka;
        BindCheckBox bchkNeNacionalnost;
        private PopupFormControler pfcKategorija;
        private BindTextBox btxtKategorija;
        private oXMultilangLabel oXMultilangLabel14;
        private Label lblKategorija;
        private Label lblGradNaStudii;
        private PopupFormControler pfcGradNaStudii;
        private BindTextBox btxtGradNaStudii;
        private oXMultilangLabel oXMultilangLabel15;
        private oXMultilangGroupControl oXMultilangGroupControl2;
        private BindTextBox btxtDO;
        private oXMultilangLabel oXMultilangLabel3;
        private BindTextBox btxtOD;
        private oXMultilangLabel oXMultilangLabel2;
        private oXMultilangGroupControl gbLinija;
        private BindTextBox btxtLinijaIndex;
        private oXMultilangLabel oXMultilangLabel5;
        private BindCheckBox bchkLinija;
        BindCheckBox bchkNeGrad;
        BindCheckBox bchkNeKategorija;
        cmdButton cmdButton1;
        private cmdButton cmdExportToExcel;
        private cmdButton cmdFilterLoad;
        private cmdButton cmdSaveFilter;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        #endregion

    }
}
