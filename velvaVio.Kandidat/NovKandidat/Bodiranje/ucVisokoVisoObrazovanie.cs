/*
 * Binds two read-only text boxes and a points label to the KandidatBindingSource and
 * oXEditNavigateEx passed by the caller. Only the two-argument constructor binds them and
 * subscribes handlers. When any child control loses focus during editing, the points are
 * recalculated on the current item and the label is refreshed. The text boxes accept only digits,
 * separators and control keys.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.Controls;
using velvaVio.Kandidat;
using velvaVio.Data;
using ZalmeDor;
using ZalmeDor.DataBinding;

namespace NovKandidat.Bodiranje
{
    public partial class ucVisokoVisoObrazovanie : UserControl
    {
        KandidatBindingSource m_BindingSource;
        oXEditNavigateEx m_EditNavigate;

        public ucVisokoVisoObrazovanie()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so the designer controls exist before their
        /// binding settings are assigned.
        /// </summary>
        public ucVisokoVisoObrazovanie(KandidatBindingSource bindingSource, oXEditNavigateEx editNavigate)
            : this()
        {
            m_BindingSource = bindingSource;
            m_EditNavigate = editNavigate;

            btxtProsecnaOcena.iBindingControl.BindingSource = m_BindingSource;
            btxtProsecnaOcena.iBindingControl.EditNavigate = m_EditNavigate;
            btxtProsecnaOcena.Zadolzitelno = true;
            btxtProsecnaOcena.iBindingControl.NullValue = 0;
            btxtProsecnaOcena.iBindingControl.ValueMember = "Bodiranje.ProsecnaOcenka";

            btxtProsecnaOcenaKoeficient.iBindingControl.BindingSource = m_BindingSource;
            btxtProsecnaOcenaKoeficient.iBindingControl.EditNavigate = m_EditNavigate;
            btxtProsecnaOcenaKoeficient.Zadolzitelno = true;
            btxtProsecnaOcenaKoeficient.iBindingControl.NullValue = 0;
            btxtProsecnaOcenaKoeficient.iBindingControl.ValueMember = "Bodiranje.ProsecnaOcenkaKoeficient";

            btxtBodovi.iBindingControl.BindingSource = m_BindingSource;
            btxtBodovi.iBindingControl.EditNavigate = m_EditNavigate;
            btxtBodovi.iBindingControl.ValueMember = "Bodiranje.BodoviDopolnitelni";
            btxtBodovi.iBindingControl.EnableFormating = true;
            // N3 is the standard .NET numeric format with three decimals, so 12.5 is shown as
            // 12.500 with the current culture's separators.
            btxtBodovi.iBindingControl.FormatString = "N3";

            // Only direct children are walked, and the labels are included, so focus leaving any
            // of the six controls triggers the handler.
            foreach (Control cont in this.Controls)
            {
                cont.LostFocus += new EventHandler(btxtEksterenPredmet1Ocena_Leave);
            }
        }
        ~ucVisokoVisoObrazovanie()
        {
        }

        private void btxtEksterenPredmet1Ocena_Leave(object sender, EventArgs e)
        {
            // In browse mode nothing is recalculated, so moving focus never changes a stored
            // record.
            if (m_EditNavigate.IsEditMode || m_EditNavigate.IsNew)
            {
                // Order matters: points are computed on the current item first, ResetCurrentItem
                // makes bound controls reread it, then the label rereads its value.
                velvaVio.Data.PresmetkaNaBodovi.Presmetaj(m_BindingSource.Current);
                m_BindingSource.ResetCurrentItem();
                btxtBodovi.iBindingControl.ReadValue();
            }
        }
        private void btxtPredmet1Ocenka_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both '.' and ',' are accepted so either decimal separator can be typed. Every other
            // non-control character is swallowed.
            string allowedChars = "0123456789.,";
            string c = e.KeyChar.ToString();

            // Checks one key at a time, so input such as "5..2" is not rejected here.
            if (allowedChars.IndexOf(c) < 0 && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
