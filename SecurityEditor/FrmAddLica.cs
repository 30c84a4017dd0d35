/*
 * Dialog that lets the user pick CLice items and add them to one group. The group constructor
 * first builds an editable grid over a LicaBindingSource, then Init fills it with the list
 * GetLicaNotInGrupup returns for the group ID. Save and cancel each ask for confirmation before
 * closing. When the dialog closes with OK, OnClosing sends the ticked items to AddLicaInGroup, and
 * any exception keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using ZalmeDor;
using static ZalmeDor.oXMultiLang;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using ZalmeDor.DataBinding;
using ZalmeDor.GUI;
using ZalmeDor.Security;

namespace SecurityEditor
{
    public partial class FrmAddLica : Form
    {
        /// <summary>
        /// Stays Guid.Empty when the parameterless constructor is used; Init is then never called
        /// and the grid stays empty.
        /// </summary>
        Guid m_GrupaID = Guid.Empty;
        LicaBindingSource m_LicaBindingSource;
        public FrmAddLica()
        {
            InitializeComponent();
            InitializeDataBinding();
            
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the binding source exists before Init
        /// binds data into it.
        /// </summary>
        public FrmAddLica(Guid grupaID)
            : this()
        {
            m_GrupaID = grupaID;
            Init();
        }
        /// <summary>
        /// Replaces the designer's read-only, programmatic-edit grid settings so rows can be
        /// ticked; the source is made editable before it is attached to the grid.
        /// </summary>
        private void InitializeDataBinding()
        {
            m_LicaBindingSource = new LicaBindingSource();
            m_LicaBindingSource.Edit = true;
            
            oxdgLica.BindCollumnAttributeType = typeof(SecurityEditorEditCollumn);
            oxdgLica.ReadOnly = false;
            oxdgLica.EditMode = DataGridViewEditMode.EditOnEnter;
            oxdgLica.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            oxdgLica.DataSource = m_LicaBindingSource;
        }
        private void Init()
        {
            IDBSecurityProvider provider = (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
            List<CLice> lice = provider.GetLicaNotInGrupup(m_GrupaID);
            m_LicaBindingSource.Bind(lice, false);
        }

        private void ucCommndButtons1_SaveButtonClick(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.Cancel;
            string msg = Language.GetString("STR_Save_Changes");
            result = MessageBox.Show(msg, "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (result == DialogResult.OK)
            {
                // Setting DialogResult to OK before Close is what makes OnClosing write the
                // selection.
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void ucCommndButtons1_CancleButtonClick(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.Cancel;
            string msg = Language.GetString("STR_Cancel_Changes");
            result = MessageBox.Show(msg + "?", "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (result == DialogResult.OK)
            {
                // Closing with Cancel skips the write in OnClosing; declining the prompt leaves
                // the dialog open.
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
        }


        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (this.DialogResult == DialogResult.OK)
            {
                try
                {
                    IDBSecurityProvider provider = (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
                    List<CLice> lice = new List<CLice>();
                    // Only items whose Selected flag is set are collected, so the list is empty
                    // when nothing was ticked.
                    foreach(CLice l in m_LicaBindingSource)
                    {
                        if(l.Selected)
                        {
                            lice.Add(l);
                        }
                    }
                    provider.AddLicaInGroup(lice, m_GrupaID);

                    MessageBox.Show(Language.GetString("STR_Uspesno_Snimanje"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    // Cancelling the close keeps the dialog and the user's ticks in place, so the
                    // save can be tried again.
                    e.Cancel = true;
                }
            }
        }

    }
}
