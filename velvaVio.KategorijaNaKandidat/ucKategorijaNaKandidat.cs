/*
 * Maintenance screen for candidate categories: a grid of all records sits below the Oznaka and Ime
 * text boxes and the new, edit, save and cancel buttons. One binding source feeds the grid and the
 * boxes, and an edit-navigation object drives the edit cycle and raises the events handled here.
 * When an edit of a new record begins, the record takes an ID from the document-number provider.
 * When an edit ends, the rules run, the record is saved or updated through the category provider,
 * and the list is reloaded.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.Controls;
using ZalmeDor.GUI;
using ZalmeDor.DataBinding;
using ZalmeDor;
using velvaVio.DatabseProviders;
using velvaVio.Data;
namespace velvaVio.KategorijaNaKandidat
{
	public class ucKategorijaNaKandidat : ZalmeDor.GUI.BaseWindowContent
	{
		private System.ComponentModel.IContainer components;
		
private oXMultilangGroupControl oXMultilangGroupControl1;
		private oXMultilangGroupControl oXMultilangGroupControl2;
		private System.Windows.Forms.Panel pnlCommand;
		private oXDataGrid oxdgOpstini;
		private ZalmeDor.Controls.BindTextBox btxtOznaka;
		private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
		private ZalmeDor.Controls.oXMultilangLabel lblOznaka;
		private ZalmeDor.Controls.BindTextBox btxtIme;
		private ucCommndButtons m_Commands;
   		private KategorijaNaKandidatBindingSource m_KategorijaNaKandidatBindingSource; 
		private oXEditNavigateEx m_EditNavigate;
    		private KategorijaNaKandidatRules m_Rules;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.oXMultilangGroupControl1 = new ZalmeDor.Controls.oXMultilangGroupControl();
			this.btxtIme = new ZalmeDor.Controls.BindTextBox();
			this.btxtOznaka = new ZalmeDor.Controls.BindTextBox();
			this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
			this.lblOznaka = new ZalmeDor.Controls.oXMultilangLabel();
			this.oXMultilangGroupControl2 = new ZalmeDor.Controls.oXMultilangGroupControl();
			this.oxdgOpstini = new ZalmeDor.DataBinding.oXDataGrid();
			this.pnlCommand = new System.Windows.Forms.Panel();
			this.m_Commands = new ZalmeDor.Controls.ucCommndButtons();
			this.oXMultilangGroupControl1.SuspendLayout();
			this.oXMultilangGroupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.oxdgOpstini)).BeginInit();
			this.pnlCommand.SuspendLayout();
			this.SuspendLayout();
			// 
			// oXMultilangGroupControl1
			// 
			this.oXMultilangGroupControl1.Controls.Add(this.btxtIme);
			this.oXMultilangGroupControl1.Controls.Add(this.btxtOznaka);
			this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel1);
			this.oXMultilangGroupControl1.Controls.Add(this.lblOznaka);
			this.oXMultilangGroupControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.oXMultilangGroupControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.oXMultilangGroupControl1.Location = new System.Drawing.Point(5, 5);
			this.oXMultilangGroupControl1.Name = "oXMultilangGroupControl1";
			this.oXMultilangGroupControl1.Size = new System.Drawing.Size(649, 120);
			this.oXMultilangGroupControl1.STR_ID = "STR_KategorijaNaKandidat";
			this.oXMultilangGroupControl1.STRING_ID = "";
			this.oXMultilangGroupControl1.TabIndex = 1;
			this.oXMultilangGroupControl1.TabStop = false;
			this.oXMultilangGroupControl1.TextAlignment = System.Drawing.StringAlignment.Near;
			this.oXMultilangGroupControl1.TextLineAlignment = System.Drawing.StringAlignment.Center;
			this.oXMultilangGroupControl1.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
			this.oXMultilangGroupControl1.TitleHeight = 25;
			// 
			// btxtIme
			// 
			this.btxtIme.BackColor = System.Drawing.SystemColors.Window;
			this.btxtIme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btxtIme.Location = new System.Drawing.Point(245, 75);
			this.btxtIme.MaxLength = 50;
			this.btxtIme.Name = "btxtIme";
			this.btxtIme.ReadOnly = true;
			this.btxtIme.RuleManager = null;
			this.btxtIme.Size = new System.Drawing.Size(160, 21);
			this.btxtIme.TabIndex = 3;
			this.btxtIme.Text = "oXTextBox";
			this.btxtIme.ValidteRule = "";
			// 
			// btxtOznaka
			// 
			this.btxtOznaka.BackColor = System.Drawing.SystemColors.Window;
			this.btxtOznaka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btxtOznaka.Location = new System.Drawing.Point(245, 43);
			this.btxtOznaka.MaxLength = 5;
			this.btxtOznaka.Name = "btxtOznaka";
			this.btxtOznaka.ReadOnly = true;
			this.btxtOznaka.RuleManager = null;
			this.btxtOznaka.Size = new System.Drawing.Size(48, 21);
			this.btxtOznaka.TabIndex = 1;
			this.btxtOznaka.Text = "AAA";
			this.btxtOznaka.ValidteRule = "";
			// 
			// oXMultilangLabel1
			// 
			this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.oXMultilangLabel1.Location = new System.Drawing.Point(23, 73);
			this.oXMultilangLabel1.Name = "oXMultilangLabel1";
			this.oXMultilangLabel1.Size = new System.Drawing.Size(216, 23);
			this.oXMultilangLabel1.STR_ID = "STR_KategorijaNaKandidat";
			this.oXMultilangLabel1.TabIndex = 2;
			this.oXMultilangLabel1.Text = "STR_KategorijaNaKandidat";
			this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblOznaka
			// 
			this.lblOznaka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblOznaka.Location = new System.Drawing.Point(23, 41);
			this.lblOznaka.Name = "lblOznaka";
			this.lblOznaka.Size = new System.Drawing.Size(216, 23);
			this.lblOznaka.STR_ID = "STR_OZNAKA";
			this.lblOznaka.TabIndex = 0;
			this.lblOznaka.Text = "STR_OZNAKA";
			this.lblOznaka.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// oXMultilangGroupControl2
			// 
			this.oXMultilangGroupControl2.Controls.Add(this.oxdgOpstini);
			this.oXMultilangGroupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.oXMultilangGroupControl2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.oXMultilangGroupControl2.Location = new System.Drawing.Point(5, 155);
			this.oXMultilangGroupControl2.Name = "oXMultilangGroupControl2";
			this.oXMultilangGroupControl2.Size = new System.Drawing.Size(649, 314);
			this.oXMultilangGroupControl2.STR_ID = "STR_KategoriiNaKandidat";
			this.oXMultilangGroupControl2.STRING_ID = "";
			this.oXMultilangGroupControl2.TabIndex = 0;
			this.oXMultilangGroupControl2.TabStop = false;
			this.oXMultilangGroupControl2.TextAlignment = System.Drawing.StringAlignment.Center;
			this.oXMultilangGroupControl2.TextLineAlignment = System.Drawing.StringAlignment.Center;
			this.oXMultilangGroupControl2.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Center;
			this.oXMultilangGroupControl2.TitleHeight = 25;
			// 
			// oxdgOpstini
			// 
			this.oxdgOpstini.AllowUserToAddRows = false;
			this.oxdgOpstini.AllowUserToDeleteRows = false;
			this.oxdgOpstini.AllowUserToResizeRows = false;
			this.oxdgOpstini.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.oxdgOpstini.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.oxdgOpstini.BindCollumnAttributeType = typeof (ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
			this.oxdgOpstini.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.oxdgOpstini.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.oxdgOpstini.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.oxdgOpstini.iEditNavigate = null;
			this.oxdgOpstini.Location = new System.Drawing.Point(26, 3);
			this.oxdgOpstini.MultiSelect = false;
			this.oxdgOpstini.Name = "oxdgOpstini";
			this.oxdgOpstini.ReadOnly = true;
			this.oxdgOpstini.RowHeadersVisible = false;
			this.oxdgOpstini.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.oxdgOpstini.ShowCellErrors = false;
			this.oxdgOpstini.ShowCellToolTips = false;
			this.oxdgOpstini.ShowEditingIcon = false;
			this.oxdgOpstini.ShowRowErrors = false;
			this.oxdgOpstini.Size = new System.Drawing.Size(620, 308);
			this.oxdgOpstini.StandardTab = true;
			this.oxdgOpstini.TabIndex = 0;
			// 
			// pnlCommand
			// 
			this.pnlCommand.Controls.Add(this.m_Commands);
			this.pnlCommand.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlCommand.Location = new System.Drawing.Point(5, 125);
			this.pnlCommand.Name = "pnlCommand";
			this.pnlCommand.Size = new System.Drawing.Size(649, 30);
			this.pnlCommand.TabIndex = 2;
			// 
			// m_Commands
			// 
			this.m_Commands.AllowCancel = true;
			this.m_Commands.AllowDelete = false;
			this.m_Commands.AllowEdit = true;
			this.m_Commands.AllowNew = true;
			this.m_Commands.AllowSave = true;
			this.m_Commands.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_Commands.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.m_Commands.Location = new System.Drawing.Point(0, 0);
			this.m_Commands.Name = "m_Commands";
			this.m_Commands.Size = new System.Drawing.Size(163, 30);
			this.m_Commands.TabIndex = 0;
			// 
			// ucKategorijaNaKandidat
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.oXMultilangGroupControl2);
			this.Controls.Add(this.pnlCommand);
			this.Controls.Add(this.oXMultilangGroupControl1);
			this.Name = "ucKategorijaNaKandidat";
			this.Size = new System.Drawing.Size(659, 474);
			this.oXMultilangGroupControl1.ResumeLayout(false);
			this.oXMultilangGroupControl1.PerformLayout();
			this.oXMultilangGroupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.oxdgOpstini)).EndInit();
			this.pnlCommand.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		public ucKategorijaNaKandidat()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Order matters: InitializeDataBinding creates the binding source and the
			// edit-navigation object that ReadAllOpstini and CancelEdit use, so calling those
			// first would hit null fields.
			InitializeDataBinding();
			ReadAllOpstini();
			this.m_EditNavigate.CancelEdit(true);
		}
		void InitializeDataBinding()
		{
			m_KategorijaNaKandidatBindingSource = new KategorijaNaKandidatBindingSource();
			m_EditNavigate = new oXEditNavigateEx();
			m_EditNavigate.BindingSource = m_KategorijaNaKandidatBindingSource;
			// The rules and both text boxes share this one binding source, so validation checks
			// the same record the boxes display.
			m_Rules = new KategorijaNaKandidatRules();
			m_Rules.BindingSource = m_KategorijaNaKandidatBindingSource;
			this.btxtOznaka.iBindingControl.BindingSource =  m_KategorijaNaKandidatBindingSource;
            this.btxtOznaka.iBindingControl.EditNavigate = m_EditNavigate;
			this.btxtOznaka.iBindingControl.ValueMember = "Oznaka";
			this.btxtOznaka.Zadolzitelno = true;
			
			this.btxtIme.iBindingControl.BindingSource =  m_KategorijaNaKandidatBindingSource;
            this.btxtIme.iBindingControl.EditNavigate = m_EditNavigate;
			this.btxtIme.iBindingControl.ValueMember = "Ime";
			this.btxtIme.Zadolzitelno = true;
			
			m_Commands.EditNavigate = m_EditNavigate;
			this.oxdgOpstini.BindCollumnAttributeType = typeof(velvaVio.Data.KategorijaNaKandidatCollumnAtrribute);
			this.oxdgOpstini.DataSource = m_KategorijaNaKandidatBindingSource;
			this.oxdgOpstini.iEditNavigate = m_EditNavigate;
			this.m_EditNavigate.Editing += new EventHandler(m_EditNavigate_Editing);
			this.m_EditNavigate.EndingEdit += new System.ComponentModel.CancelEventHandler(m_EditNavigate_EndingEdit);
			this.m_EditNavigate.EndedEdit += new EventHandler(m_EditNavigate_EndedEdit);
			this.m_EditNavigate.EditCancel +=new EventHandler(m_EditNavigate_EditCancel);
		    this.m_EditNavigate.BeforeCancel +=new System.ComponentModel.CancelEventHandler(m_EditNavigate_BeforeCancel);
		   
		}

	    /// <summary>
	    /// When a cancel comes during editing, the list is reloaded so the bound record is replaced
	    /// by what GetAll returns.
	    /// </summary>
	    private void m_EditNavigate_BeforeCancel(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.m_EditNavigate.IsEditMode)
            {
                ReadAllOpstini();
            }
        }
        
        void m_EditNavigate_EditCancel(object sender, EventArgs e)
        {
           this.IsDirty = false;
            oxdgOpstini.Focus();
        }

        void m_EditNavigate_EndedEdit(object sender, EventArgs e)
        {
            ReadAllOpstini();
            this.IsDirty = false;
            this.oxdgOpstini.Focus();
        }

        /// <summary>
        /// A new record gets its ID before the user types anything, so the ID is already set when
        /// the rules run and Save is called.
        /// </summary>
        void m_EditNavigate_Editing(object sender, EventArgs e)
        {
            if (this.m_EditNavigate.IsNew)
            {
                IDBDokumentNumber dokumentNumberDB = (IDBDokumentNumber)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBDokumentNumber));
                int docID = dokumentNumberDB.GetDokumentID();
                m_KategorijaNaKandidatBindingSource.Current.ID = docID;
            }
            this.btxtOznaka.Focus();
            this.IsDirty = true;
        }
        
        void m_EditNavigate_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
        {
             // If ending the edit has already been cancelled, nothing is validated or saved.
             if (e.Cancel == true)
            {
                return;
            }

            // When a rule fails, the broken rule is shown and Cancel is set to report the failure
            // back to the edit-navigation object; nothing is written.
            if (m_Rules.CheckRules() == false)
            {
                m_Rules.ShowBrokenRule(this);
                e.Cancel = true;
                return;
            }
            
            IDBKategorijaNaKandidat KategorijaNaKandidatDB = (IDBKategorijaNaKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKategorijaNaKandidat));
            
            // New records are inserted with Save and edited ones with Update. A success message
            // follows either way, and the list is reloaded afterwards in EndedEdit.
            if (this.m_EditNavigate.IsNew)
            {
                KategorijaNaKandidatDB.Save(m_KategorijaNaKandidatBindingSource.Current);
                MessageBox.Show(ZalmeDor.oXMultiLang.Language.GetString("STR_Uspesno_Snimanje"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (this.m_EditNavigate.IsEditMode)
            {
                KategorijaNaKandidatDB.Update(m_KategorijaNaKandidatBindingSource.Current);
                MessageBox.Show(ZalmeDor.oXMultiLang.Language.GetString("STR_Uspesno_Snimanje"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
           
        }

	    private void oxdgOpstini_DeleteKeyPressed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter opens the selected row for editing through the shared edit-navigation object.
        /// </summary>
        private void oxdgOpstini_EnterKeyPressed(object sender, EventArgs e)
        {
            this.m_EditNavigate.BeginEdit();
        }

        private void oxdgOpstini_InsertKeyPressed(object sender, EventArgs e)
        {
            this.m_EditNavigate.New();
        }

        /// <summary>
        /// Replaces the source's contents with every record from the provider and returns focus to
        /// the grid. It runs at start-up, after a save, and before a cancel during editing.
        /// </summary>
        private void ReadAllOpstini()
        {
            IDBKategorijaNaKandidat KategorijaNaKandidatDB = (IDBKategorijaNaKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKategorijaNaKandidat));
            this.m_KategorijaNaKandidatBindingSource.Bind(KategorijaNaKandidatDB.GetAll(), false);
            this.oxdgOpstini.Focus();
        }
        /// <summary>
        /// Lets the host start a new record, as the Insert key handler does.
        /// </summary>
        public override void NewContent()
        {
            base.NewContent();
            this.m_EditNavigate.New();
        }
        public override bool CloseContent()
        {
            return base.CloseContent();
           
        }
        public override bool SaveContent()
        {
            return base.SaveContent();
        }
	}
}
