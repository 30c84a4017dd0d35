/*
 * Shows records from the IDBLice provider in a grid and lets the user add or edit one record at a
 * time in bound text boxes. The constructor builds the controls, connects a single binding source
 * to the grid, the boxes, a rule manager and an edit navigator, and loads the list. It then hides
 * the login group and command panel from users who are not Windows administrators. The navigator
 * drives the edit cycle through events: Editing prepares the current record, EndingEdit checks the
 * password and rules and saves, and EndedEdit and EditCancel reset the form. The host's
 * NewContent, SaveContent and CloseContent calls go through the same navigator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using ZalmeDor.Controls;
using ZalmeDor.Impersonate;
using ZalmeDor.MultiLanguage;
using static ZalmeDor.oXMultiLang;
using ZalmeDor.RuleEngine;
using ZalmeDor.Services;
using ZalmeDor.GUI;
using velvaVio.DatabseProviders;
using velvaVio.Data;
using static ZalmeDor.oXDBProviderManager;
using LiceBindingSource = SecurityEditor.LicaBindingSource;

namespace LicaZaRabota
{
    public partial class pnlLice : BaseWindowContent
    {
        /// <summary>
        /// The one binding source shared by the grid, every bound box, the rules and the navigator;
        /// its Current is the record being edited.
        /// </summary>
        LiceBindingSource m_BindLica;
        private oXMultilangGroupControl m_grpLiceProperties;
        private  BindTextBox txtLiceIme;
        public BindTextBox txtLice;
        private BindTextBox txtAktivna;
        private oXMultilangLabel lblLiceIme;
        private oXMultilangLabel lblLice;
        private oXMultilangLabel lblAktivna;
        private oXMultilangLabel lblJazikFix;
        private BindComboBox cmbBoxJazik;
        private ZalmeDor.DataBinding.oXDataGrid oXDataGridLica;
        private oXMultilangGroupControl oXGroupingAllLica;
        private Panel pnlComands;
        private ucCommndButtons m_ComandButtons;
        private oXMultilangButton btnDodaj;
        private oXMultilangButton btnIzmeni;
        private oXMultilangButton btnRecord;
        private oXMultilangButton btnBrisi;
        private oXMultilangButton btnCancel;
        private oXMultilangGroupControl groupLogin;
        private oXMultilangLabel lblPodvrdiPassword;
        private BindTextBox txtPodvrdiPassword;
        private oXMultilangLabel oXMultilangLabel3;
        private BindTextBox txtPassword;
        private oXMultilangLabel oXMultilangLabel2;
        /// <summary>
        /// Checks the fields registered with it through RuleManager; EndingEdit calls CheckRulesEx
        /// before saving.
        /// </summary>
        private LicaRules m_Rules;
        /// <summary>
        /// Created in InitializeDataBind, not by the designer, so it is null until that method
        /// runs.
        /// </summary>
        private ZalmeDor.Controls.oXEditNavigateEx m_EditNavigate;


        public pnlLice()
        {
            InitializeComponent();

            txtPassword.ChangeInputLanguage = false;
            txtPodvrdiPassword.ChangeInputLanguage = false;
            
            // InitializeDataBind must run before ReadAllLica, because it creates m_BindLica, which
            // ReadAllLica binds into.
            InitializeDataBind();
            ReadAllLica();
            Boolean IsAdministrator = LoginUser.WindowsUser.IsInRole(WindowsBuiltInRole.Administrator);

            groupLogin.Visible = IsAdministrator;
            pnlComands.Visible = IsAdministrator;
            
            if (!IsAdministrator)
            {
                // A non-administrator can still browse the grid, but the grid no longer holds the
                // navigator.
                oXDataGridLica.iEditNavigate = null;
            }

            
            // Leaves the panel out of edit mode after loading; because IsEditMode is false here,
            // BeforeCancel does not reload the list a second time.
            m_EditNavigate.CancelEdit(true);
            
        }

        #region DataBid/DataApend
        private void InitializeDataBind()
        {
            m_BindLica = new LiceBindingSource();

            m_EditNavigate = new ZalmeDor.Controls.oXEditNavigateEx();

            // The navigator takes the designer buttons, all hidden, as its save, new, cancel, edit
            // and delete triggers.
            m_EditNavigate.BindingSource = m_BindLica;
            m_EditNavigate.SaveButton = btnRecord;
            m_EditNavigate.NewButton = btnDodaj;
            m_EditNavigate.CancelButton = btnCancel;
            m_EditNavigate.EditButton = btnIzmeni;
            m_EditNavigate.DeleteButton = btnBrisi;

            // Replaces the column attribute type set in the designer, so grid columns follow
            // LiceCollumnAtrribute.
            oXDataGridLica.BindCollumnAttributeType = typeof(LiceCollumnAtrribute);
            oXDataGridLica.DataSource = m_BindLica;
            oXDataGridLica.iEditNavigate = m_EditNavigate;


            m_Rules = new LicaRules();
            m_Rules.BindingSource = m_BindLica;
            

            // Each bound box names a property of Current in ValueMember and shares the source,
            // navigator and rules; four boxes are marked Zadolzitelno, the combo box is not.
            txtAktivna.iBindingControl.ValueMember = "Aktivno";
            txtAktivna.iBindingControl.BindingSource = m_BindLica;
            txtAktivna.iBindingControl.EditNavigate = m_EditNavigate;
            txtAktivna.RuleManager = m_Rules;
            txtAktivna.Zadolzitelno = true;

            txtLice.iBindingControl.ValueMember = "Lice";
            txtLice.iBindingControl.BindingSource = m_BindLica;
            txtLice.iBindingControl.EditNavigate = m_EditNavigate;
            txtLice.RuleManager = m_Rules;
            txtLice.Zadolzitelno = true;

            txtLiceIme.iBindingControl.ValueMember = "LiceIme";
            txtLiceIme.iBindingControl.BindingSource = m_BindLica;
            txtLiceIme.iBindingControl.EditNavigate = m_EditNavigate;
            txtLiceIme.RuleManager = m_Rules;
            txtLiceIme.Zadolzitelno = true;
            
            cmbBoxJazik.iBindingControl.ValueMember = "Jazik";
            cmbBoxJazik.iBindingControl.BindingSource = m_BindLica;
            cmbBoxJazik.iBindingControl.EditNavigate = m_EditNavigate;
            cmbBoxJazik.RuleManager = m_Rules;


            // The password box gets no RuleManager; EndingEdit compares it with the confirmation
            // box by hand instead.
            txtPassword.iBindingControl.ValueMember = "Password";
            txtPassword.iBindingControl.BindingSource = m_BindLica;
            txtPassword.iBindingControl.EditNavigate = m_EditNavigate;
            txtPassword.KeyDown += new KeyEventHandler(txtPassword_KeyDown);
            txtPassword.Zadolzitelno = true;


            // The confirmation box is not bound to any property; the designer makes it read-only,
            // and it is made writable here. Editing fills it and EndingEdit compares it.
            txtPodvrdiPassword.ReadOnly=false;

            // The list is cleared before it is filled, so each language from ILanguageManager
            // appears once, by DisplayName.
            if (cmbBoxJazik.Items.Count!=0)
            {
                cmbBoxJazik.Items.Clear();
            } 
            ILanguageManager lang = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
            foreach (ZalmeDor.MultiLanguage.Language language in lang.Languages)
            {
                cmbBoxJazik.Items.Add(language.DisplayName);
            }

             


            // Every handler added here is removed in Dispose; keep the two lists matched.
            m_EditNavigate.EndingEdit+=new System.ComponentModel.CancelEventHandler(m_EditNavigate_EndingEdit);
            m_EditNavigate.Editing+=new EventHandler(m_EditNavigate_Editing);
            m_EditNavigate.EndedEdit+=new EventHandler(m_EditNavigate_EndedEdit);
            m_EditNavigate.EditCancel+=new EventHandler(m_EditNavigate_EditCancel);
            m_EditNavigate.BeforeCancel+=new System.ComponentModel.CancelEventHandler(m_EditNavigate_BeforeCancel);
            
            this.m_ComandButtons.EditNavigate = m_EditNavigate;
            // Overrides the designer's AllowDelete = true, so the command buttons offer no delete.
            m_ComandButtons.AllowDelete = false;
        }

        /// <summary>
        /// With Ctrl+Shift held, the box copies txtAktivna's PasswordChar, which nothing here sets;
        /// any other key press restores the '*' mask.
        /// </summary>
        void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModifierKeys == (Keys.Control|Keys.Shift))
            {
                txtPassword.PasswordChar=txtAktivna.PasswordChar;
                txtPassword.Update();
                return;
            }
            else
            {
                txtPassword.PasswordChar='*';
                txtPassword.Update();
            }
        }

        /// <summary>
        /// After a cancel, clears the dirty flag and the unbound confirmation text, so it cannot
        /// carry over to the next edit.
        /// </summary>
        void m_EditNavigate_EditCancel(object sender, EventArgs e)
        {
            this.IsDirty = false;
            this.txtPodvrdiPassword.Text = string.Empty;
            oXDataGridLica.Focus();
        }
        /// <summary>
        /// Only in edit mode, reloads the list from the database, so unsaved changes in the bound
        /// record are thrown away.
        /// </summary>
        void m_EditNavigate_BeforeCancel(object sender, CancelEventArgs e)
        {
            if (m_EditNavigate.IsEditMode)
            {
                this.ReadAllLica();
            }
        }
        /// <summary>
        /// A new record gets its LiceID from GetDokumentID before the user types. On an existing
        /// record txtLice is locked, so its key cannot change.
        /// </summary>
        void m_EditNavigate_Editing(object sender, EventArgs e)
        {
            if (m_EditNavigate.IsNew)
            {
                this.txtLice.Focus();
                IDBDokumentNumber m_IDBDokumentNumber = (IDBDokumentNumber)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBDokumentNumber));
                Int32 UID = m_IDBDokumentNumber.GetDokumentID();
                this.m_BindLica.Current.LiceID = UID;                    
            }
            else
            {
                this.txtLice.ReadOnly = true;
                this.txtLiceIme.Focus();
            }
            
            // A null or empty Aktivno becomes "N"; for example, a fresh record starts as inactive.
            if (string.IsNullOrEmpty(this.m_BindLica.Current.Aktivno))
            {
                this.m_BindLica.Current.Aktivno = "N";
            }
            this.IsDirty = true;
            // Pre-filling the confirmation box with the stored password lets an unchanged password
            // pass the comparison in EndingEdit.
            this.txtPodvrdiPassword.Text = m_BindLica.Current.Password;


        }
        /// <summary>
        /// The steps run in order and each one can cancel: an earlier cancel, a password mismatch,
        /// failed rules, or a save exception. Any cancel keeps the navigator in edit mode.
        /// </summary>
        void m_EditNavigate_EndingEdit(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }

            if (txtPassword.Text != txtPodvrdiPassword.Text)
            {
                string msg = ZalmeDor.oXMultiLang.Language.GetString("STR_Nepotvrden_Password");
                MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
                return;
            }

            // Copies the typed password into Current explicitly, so the rules and Save both see
            // it.
            m_BindLica.Current.Password = txtPassword.Text;
            e.Cancel = !this.m_Rules.CheckRulesEx();
            if (e.Cancel)
            {
                return;
            }

            try
            {
                IDBLice m_IDBLice = (IDBLice)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBLice));
                m_IDBLice.Save(m_BindLica.Current);
                MessageBox.Show(ZalmeDor.oXMultiLang.Language.GetString("STR_Uspesno_Snimanje"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The full exception text is shown, and the save is cancelled, so the user's input
                // stays on screen.
                MessageBox.Show(ex.ToString());
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// After a successful save, reloads the list so the grid shows what the database now holds.
        /// </summary>
        void m_EditNavigate_EndedEdit(object sender, EventArgs e)
        {
            txtPodvrdiPassword.Text = string.Empty;
            this.ReadAllLica();
            this.IsDirty = false;
            oXDataGridLica.Focus();
        }

        private void oXDataGridLica_DeleteKeyPressed(object sender, EventArgs e)
        {

        }
        private void oXDataGridLica_EnterKeyPressed(object sender, EventArgs e)
        {
            m_EditNavigate.BeginEdit();
        }
        private void oXDataGridLica_InsertKeyPressed(object sender, EventArgs e)
        {
            this.m_EditNavigate.New();
        }
        #endregion

        
        /// <summary>
        /// Replaces the binding source's contents with the provider's GetLica result.
        /// </summary>
        private void ReadAllLica()
        {
            IDBLice m_IDBLice = (IDBLice)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBLice));
            this.m_BindLica.Bind(m_IDBLice.GetLica(), false);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grpLiceProperties = new oXMultilangGroupControl();
            this.groupLogin = new oXMultilangGroupControl();
            this.txtPodvrdiPassword = new BindTextBox();
            this.oXMultilangLabel3 = new oXMultilangLabel();
            this.txtPassword = new BindTextBox();
            this.oXMultilangLabel2 = new oXMultilangLabel();
            this.lblJazikFix = new oXMultilangLabel();
            this.cmbBoxJazik = new BindComboBox();
            this.txtAktivna = new BindTextBox();
            this.lblAktivna = new oXMultilangLabel();
            this.txtLiceIme = new BindTextBox();
            this.lblLiceIme = new oXMultilangLabel();
            this.txtLice = new BindTextBox();
            this.lblLice = new oXMultilangLabel();
            this.oXDataGridLica = new ZalmeDor.DataBinding.oXDataGrid();
            this.oXGroupingAllLica = new oXMultilangGroupControl();
            this.pnlComands = new Panel();
            this.m_ComandButtons = new ucCommndButtons();
            this.btnDodaj = new oXMultilangButton();
            this.btnIzmeni = new oXMultilangButton();
            this.btnRecord = new oXMultilangButton();
            this.btnBrisi = new oXMultilangButton();
            this.btnCancel = new oXMultilangButton();
            this.m_grpLiceProperties.SuspendLayout();
            this.groupLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oXDataGridLica)).BeginInit();
            this.oXGroupingAllLica.SuspendLayout();
            this.pnlComands.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpLiceProperties
            // 
            this.m_grpLiceProperties.Controls.Add(this.groupLogin);
            this.m_grpLiceProperties.Controls.Add(this.lblJazikFix);
            this.m_grpLiceProperties.Controls.Add(this.cmbBoxJazik);
            this.m_grpLiceProperties.Controls.Add(this.txtAktivna);
            this.m_grpLiceProperties.Controls.Add(this.lblAktivna);
            this.m_grpLiceProperties.Controls.Add(this.txtLiceIme);
            this.m_grpLiceProperties.Controls.Add(this.lblLiceIme);
            this.m_grpLiceProperties.Controls.Add(this.txtLice);
            this.m_grpLiceProperties.Controls.Add(this.lblLice);
            this.m_grpLiceProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_grpLiceProperties.Font = new System.Drawing.Font("Verdana", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_grpLiceProperties.Location = new System.Drawing.Point(5, 5);
            this.m_grpLiceProperties.Name = "m_grpLiceProperties";
            this.m_grpLiceProperties.Size = new System.Drawing.Size(941, 133);
            this.m_grpLiceProperties.STR_ID = "Lice";
            this.m_grpLiceProperties.STRING_ID = "";
            this.m_grpLiceProperties.TabIndex = 1;
            this.m_grpLiceProperties.TabStop = false;
            this.m_grpLiceProperties.TextAlignment = System.Drawing.StringAlignment.Center;
            this.m_grpLiceProperties.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.m_grpLiceProperties.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.m_grpLiceProperties.TitleHeight = 25;
            // 
            // groupLogin
            // 
            this.groupLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLogin.Controls.Add(this.txtPodvrdiPassword);
            this.groupLogin.Controls.Add(this.oXMultilangLabel3);
            this.groupLogin.Controls.Add(this.txtPassword);
            this.groupLogin.Controls.Add(this.oXMultilangLabel2);
            this.groupLogin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupLogin.Location = new System.Drawing.Point(477, 31);
            this.groupLogin.Name = "groupLogin";
            this.groupLogin.Size = new System.Drawing.Size(414, 96);
            this.groupLogin.STR_ID = "STR_Login";
            this.groupLogin.STRING_ID = "";
            this.groupLogin.TabIndex = 8;
            this.groupLogin.TabStop = false;
            this.groupLogin.TextAlignment = System.Drawing.StringAlignment.Center;
            this.groupLogin.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.groupLogin.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Right;
            this.groupLogin.TitleHeight = 25;
            // 
            // txtPodvrdiPassword
            // 
            this.txtPodvrdiPassword.AcceptsReturn = true;
            this.txtPodvrdiPassword.AcceptsTab = true;
            this.txtPodvrdiPassword.BackColor = System.Drawing.SystemColors.Window;
            this.txtPodvrdiPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPodvrdiPassword.Location = new System.Drawing.Point(194, 39);
            this.txtPodvrdiPassword.Name = "txtPodvrdiPassword";
            this.txtPodvrdiPassword.PasswordChar = '*';
            this.txtPodvrdiPassword.ReadOnly = true;
            this.txtPodvrdiPassword.RuleManager = null;
            this.txtPodvrdiPassword.Size = new System.Drawing.Size(210, 21);
            this.txtPodvrdiPassword.TabIndex = 3;
            this.txtPodvrdiPassword.Text = "oXTextBox";
            this.txtPodvrdiPassword.ValidteRule = "";
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(28, 45);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(160, 13);
            this.oXMultilangLabel3.STR_ID = "STR_Potvrdi_Password";
            this.oXMultilangLabel3.TabIndex = 2;
            this.oXMultilangLabel3.Text = "STR_Potvrdi_Password";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.AcceptsReturn = true;
            this.txtPassword.AcceptsTab = true;
            this.txtPassword.BackColor = System.Drawing.SystemColors.Window;
            this.txtPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPassword.Location = new System.Drawing.Point(194, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.ReadOnly = true;
            this.txtPassword.RuleManager = null;
            this.txtPassword.Size = new System.Drawing.Size(210, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.Text = "oXTextBox";
            this.txtPassword.ValidteRule = "";
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(28, 18);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(160, 13);
            this.oXMultilangLabel2.STR_ID = "STR_Password";
            this.oXMultilangLabel2.TabIndex = 0;
            this.oXMultilangLabel2.Text = "STR_Password";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblJazikFix
            // 
            this.lblJazikFix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblJazikFix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblJazikFix.Location = new System.Drawing.Point(10, 104);
            this.lblJazikFix.Name = "lblJazikFix";
            this.lblJazikFix.Size = new System.Drawing.Size(160, 23);
            this.lblJazikFix.STR_ID = "Jazik";
            this.lblJazikFix.TabIndex = 6;
            this.lblJazikFix.Text = "Jazik";
            this.lblJazikFix.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbBoxJazik
            // 
            this.cmbBoxJazik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxJazik.Enabled = false;
            this.cmbBoxJazik.FormattingEnabled = true;
            this.cmbBoxJazik.Location = new System.Drawing.Point(176, 106);
            this.cmbBoxJazik.Name = "cmbBoxJazik";
            this.cmbBoxJazik.RuleManager = null;
            this.cmbBoxJazik.Size = new System.Drawing.Size(69, 21);
            this.cmbBoxJazik.TabIndex = 7;
            this.cmbBoxJazik.ValidteRule = "";
            // 
            // txtAktivna
            // 
            this.txtAktivna.AcceptsReturn = true;
            this.txtAktivna.AcceptsTab = true;
            this.txtAktivna.BackColor = System.Drawing.Color.White;
            this.txtAktivna.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAktivna.Enabled = false;
            this.txtAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAktivna.Location = new System.Drawing.Point(176, 81);
            this.txtAktivna.MaxLength = 1;
            this.txtAktivna.Name = "txtAktivna";
            this.txtAktivna.ReadOnly = true;
            this.txtAktivna.RuleManager = null;
            this.txtAktivna.Size = new System.Drawing.Size(53, 23);
            this.txtAktivna.TabIndex = 5;
            this.txtAktivna.Text = "OXTEXTBOX";
            this.txtAktivna.ValidteRule = "";
            // 
            // lblAktivna
            // 
            this.lblAktivna.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAktivna.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAktivna.Location = new System.Drawing.Point(8, 81);
            this.lblAktivna.Name = "lblAktivna";
            this.lblAktivna.Size = new System.Drawing.Size(160, 23);
            this.lblAktivna.STR_ID = "active";
            this.lblAktivna.TabIndex = 4;
            this.lblAktivna.Text = "active";
            this.lblAktivna.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtLiceIme
            // 
            this.txtLiceIme.AcceptsReturn = true;
            this.txtLiceIme.AcceptsTab = true;
            this.txtLiceIme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLiceIme.BackColor = System.Drawing.Color.White;
            this.txtLiceIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLiceIme.Location = new System.Drawing.Point(176, 56);
            this.txtLiceIme.MaxLength = 50;
            this.txtLiceIme.Name = "txtLiceIme";
            this.txtLiceIme.ReadOnly = true;
            this.txtLiceIme.RuleManager = null;
            this.txtLiceIme.Size = new System.Drawing.Size(295, 23);
            this.txtLiceIme.TabIndex = 3;
            this.txtLiceIme.Text = "oXTextBox";
            this.txtLiceIme.ValidteRule = "";
            // 
            // lblLiceIme
            // 
            this.lblLiceIme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLiceIme.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLiceIme.Location = new System.Drawing.Point(8, 56);
            this.lblLiceIme.Name = "lblLiceIme";
            this.lblLiceIme.Size = new System.Drawing.Size(160, 23);
            this.lblLiceIme.STR_ID = "ImePrezime";
            this.lblLiceIme.TabIndex = 2;
            this.lblLiceIme.Text = "ImePrezime";
            this.lblLiceIme.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtLice
            // 
            this.txtLice.AcceptsReturn = true;
            this.txtLice.AcceptsTab = true;
            this.txtLice.BackColor = System.Drawing.Color.White;
            this.txtLice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLice.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLice.Location = new System.Drawing.Point(176, 31);
            this.txtLice.MaxLength = 5;
            this.txtLice.Name = "txtLice";
            this.txtLice.ReadOnly = true;
            this.txtLice.RuleManager = null;
            this.txtLice.Size = new System.Drawing.Size(53, 23);
            this.txtLice.TabIndex = 1;
            this.txtLice.Text = "OXTEXTBOX";
            this.txtLice.ValidteRule = "";
            // 
            // lblLice
            // 
            this.lblLice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLice.Location = new System.Drawing.Point(8, 31);
            this.lblLice.Name = "lblLice";
            this.lblLice.Size = new System.Drawing.Size(160, 23);
            this.lblLice.STR_ID = "Lice";
            this.lblLice.TabIndex = 0;
            this.lblLice.Text = "Lice";
            this.lblLice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXDataGridLica
            // 
            this.oXDataGridLica.AllowUserToAddRows = false;
            this.oXDataGridLica.AllowUserToDeleteRows = false;
            this.oXDataGridLica.AllowUserToResizeRows = false;
            this.oXDataGridLica.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXDataGridLica.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.oXDataGridLica.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
            this.oXDataGridLica.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.oXDataGridLica.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.oXDataGridLica.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXDataGridLica.iEditNavigate = null;
            this.oXDataGridLica.Location = new System.Drawing.Point(26, 3);
            this.oXDataGridLica.MultiSelect = false;
            this.oXDataGridLica.Name = "oXDataGridLica";
            this.oXDataGridLica.ReadOnly = true;
            this.oXDataGridLica.RowHeadersVisible = false;
            this.oXDataGridLica.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.oXDataGridLica.ShowCellErrors = false;
            this.oXDataGridLica.ShowCellToolTips = false;
            this.oXDataGridLica.ShowEditingIcon = false;
            this.oXDataGridLica.ShowRowErrors = false;
            this.oXDataGridLica.Size = new System.Drawing.Size(912, 643);
            this.oXDataGridLica.StandardTab = true;
            this.oXDataGridLica.TabIndex = 0;
            // 
            // oXGroupingAllLica
            // 
            this.oXGroupingAllLica.Controls.Add(this.oXDataGridLica);
            this.oXGroupingAllLica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oXGroupingAllLica.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXGroupingAllLica.Location = new System.Drawing.Point(5, 172);
            this.oXGroupingAllLica.Name = "oXGroupingAllLica";
            this.oXGroupingAllLica.Size = new System.Drawing.Size(941, 649);
            this.oXGroupingAllLica.STR_ID = "Lice";
            this.oXGroupingAllLica.STRING_ID = "";
            this.oXGroupingAllLica.TabIndex = 0;
            this.oXGroupingAllLica.TabStop = false;
            this.oXGroupingAllLica.TextAlignment = System.Drawing.StringAlignment.Center;
            this.oXGroupingAllLica.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXGroupingAllLica.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Right;
            this.oXGroupingAllLica.TitleHeight = 25;
            // 
            // pnlComands
            // 
            this.pnlComands.Controls.Add(this.m_ComandButtons);
            this.pnlComands.Controls.Add(this.btnDodaj);
            this.pnlComands.Controls.Add(this.btnIzmeni);
            this.pnlComands.Controls.Add(this.btnRecord);
            this.pnlComands.Controls.Add(this.btnBrisi);
            this.pnlComands.Controls.Add(this.btnCancel);
            this.pnlComands.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComands.Location = new System.Drawing.Point(5, 138);
            this.pnlComands.Name = "pnlComands";
            this.pnlComands.Padding = new System.Windows.Forms.Padding(25, 2, 0, 2);
            this.pnlComands.Size = new System.Drawing.Size(941, 34);
            this.pnlComands.TabIndex = 2;
            // 
            // m_ComandButtons
            // 
            this.m_ComandButtons.AllowCancel = true;
            this.m_ComandButtons.AllowDelete = true;
            this.m_ComandButtons.AllowEdit = true;
            this.m_ComandButtons.AllowNew = true;
            this.m_ComandButtons.AllowSave = true;
            this.m_ComandButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_ComandButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_ComandButtons.Location = new System.Drawing.Point(25, 2);
            this.m_ComandButtons.Name = "m_ComandButtons";
            this.m_ComandButtons.Size = new System.Drawing.Size(163, 30);
            this.m_ComandButtons.TabIndex = 5;
            // 
            // btnDodaj
            // 
            this.btnDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDodaj.Location = new System.Drawing.Point(532, 5);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnDodaj.STR_ID = "btnDodaj";
            this.btnDodaj.TabIndex = 0;
            this.btnDodaj.Text = "btnDodaj";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Visible = false;
            // 
            // btnIzmeni
            // 
            this.btnIzmeni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIzmeni.Location = new System.Drawing.Point(613, 5);
            this.btnIzmeni.Name = "btnIzmeni";
            this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
            this.btnIzmeni.STR_ID = "btnIzmeni";
            this.btnIzmeni.TabIndex = 1;
            this.btnIzmeni.Text = "btnIzmeni";
            this.btnIzmeni.UseVisualStyleBackColor = true;
            this.btnIzmeni.Visible = false;
            // 
            // btnRecord
            // 
            this.btnRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecord.Location = new System.Drawing.Point(691, 5);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(75, 23);
            this.btnRecord.STR_ID = "btnSnimi";
            this.btnRecord.TabIndex = 2;
            this.btnRecord.Text = "btnSnimi";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Visible = false;
            // 
            // btnBrisi
            // 
            this.btnBrisi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrisi.Location = new System.Drawing.Point(855, 5);
            this.btnBrisi.Name = "btnBrisi";
            this.btnBrisi.Size = new System.Drawing.Size(75, 23);
            this.btnBrisi.STR_ID = "btnBrisi";
            this.btnBrisi.TabIndex = 4;
            this.btnBrisi.TabStop = false;
            this.btnBrisi.Text = "btnBrisi";
            this.btnBrisi.UseVisualStyleBackColor = true;
            this.btnBrisi.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(772, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.STR_ID = "btnOtkazi";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "btnOtkazi";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            // 
            // pnlLice
            // 
            this.Controls.Add(this.oXGroupingAllLica);
            this.Controls.Add(this.pnlComands);
            this.Controls.Add(this.m_grpLiceProperties);
            this.Name = "pnlLice";
            this.Size = new System.Drawing.Size(951, 826);
            this.m_grpLiceProperties.ResumeLayout(false);
            this.m_grpLiceProperties.PerformLayout();
            this.groupLogin.ResumeLayout(false);
            this.groupLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oXDataGridLica)).EndInit();
            this.oXGroupingAllLica.ResumeLayout(false);
            this.pnlComands.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void LoadControlLanguage()
        {
        }
        #region Component events
        IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            // The rest on the dispose path only: the finalizer thread must not touch the controls.
            if (!disposing)
                return;

            // Removing handlers with new delegate instances works, because delegates compare equal
            // by target and method.
            if (m_EditNavigate != null)
            {
                m_EditNavigate.EndingEdit -= new System.ComponentModel.CancelEventHandler(m_EditNavigate_EndingEdit);
                m_EditNavigate.Editing -= new EventHandler(m_EditNavigate_Editing);
                m_EditNavigate.EndedEdit -= new EventHandler(m_EditNavigate_EndedEdit);
                m_EditNavigate.EditCancel -= new EventHandler(m_EditNavigate_EditCancel);
                m_EditNavigate.BeforeCancel -= new System.ComponentModel.CancelEventHandler(m_EditNavigate_BeforeCancel);
                // Detaches the binding source before disposing the navigator.
                m_EditNavigate.BindingSource = null;
                m_EditNavigate.Dispose();
            }
            m_EditNavigate = null;

            if (oXDataGridLica != null)
            {
                // The grid lets go of its data source before m_BindLica is disposed below.
                oXDataGridLica.DataSource = null;
                oXDataGridLica.Dispose();
            }

            if (m_BindLica != null)
            {
                m_BindLica.Dispose();
                m_BindLica = null;
            }
        }

        /// <summary>
        /// Lets the host start a new record through the same navigator path as the Insert key.
        /// </summary>
        public override void NewContent()
        {
            base.NewContent();
            this.m_EditNavigate.New();
        }

        /// <summary>
        /// EndEdit(true) runs EndingEdit; if any check cancels, the navigator stays in edit or new
        /// mode. For example, a password mismatch makes this return false.
        /// </summary>
        public override bool SaveContent()
        {
            m_EditNavigate.EndEdit(true);
            if (m_EditNavigate.IsEditMode == false && m_EditNavigate.IsNew == false)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any pending edit or new record is cancelled without saving, so closing always succeeds.
        /// </summary>
        public override bool CloseContent()
        {

            if (this.m_EditNavigate.IsNew || this.m_EditNavigate.IsEditMode)
            {
                this.m_EditNavigate.CancelEdit(true);
            }
            return true;
        }

        #endregion


    }
}
