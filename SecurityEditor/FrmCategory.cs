/*
 * Dialog that edits a CCategory's name and description in place. OnLoad copies the category into
 * the two text boxes. Only when the dialog closes with OK does OnClosing write the text back into
 * the same object; nothing is stored anywhere else here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZalmeDor;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using ZalmeDor.DataBinding;
using ZalmeDor.GUI;
using ZalmeDor.Security;

namespace SecurityEditor
{
    public partial class FrmCategory : Form
    {
        /// <summary>
        /// Null when the parameterless constructor is used; the boxes then keep their designer text
        /// and nothing is written back.
        /// </summary>
        CCategory m_Category;
        public FrmCategory()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(215, 215, 215);
        }
        public FrmCategory(CCategory category)
            : this()
        {
            m_Category = category;
            
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ucCommndButtons1.Dock = DockStyle.Right;

            if(m_Category != null)
            {
                txtKategorija.Text = m_Category.Name;
                txtOpis.Text = m_Category.Description;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (m_Category != null && DialogResult == DialogResult.OK)
            {
                m_Category.Description = txtOpis.Text;
                m_Category.Name = txtKategorija.Text;
            }
        }

        private void ucCommndButtons1_SaveButtonClick(object sender, EventArgs e)
        {
            // Save and cancel close at once, with no confirmation prompt.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void ucCommndButtons1_CancleButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }


    }
}
