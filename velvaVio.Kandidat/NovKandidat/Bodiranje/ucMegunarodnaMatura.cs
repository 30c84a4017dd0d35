/*
 * Binds six subject and grade text box pairs, the thesis subject and grade, and a points label to
 * fields under "Bodiranje" on the current item of a shared binding source. An edit navigator
 * decides when recalculation may run. When any direct child loses focus in edit or new mode,
 * points are recomputed on the current item, the item is re-read, and the points label refreshes.
 * Grade boxes accept only the keys 2 to 5. The subject boxes share the "Predmeti" auto-complete
 * key, and Dispose removes them from it by control name.
 */
using System;
using System.Windows.Forms;

namespace NovKandidat.Bodiranje
{
    public partial class ucMegunarodnaMatura : UserControl
    {
        /// <summary>
        /// Builds only the designer layout. No bindings, focus handlers or auto-complete entries
        /// are set up here, and m_BindingSource and m_EditNavigate stay unassigned.
        /// </summary>
        public ucMegunarodnaMatura()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so every control exists before its
        /// binding is configured below.
        /// </summary>
        public ucMegunarodnaMatura(velvaVio.Kandidat.KandidatBindingSource bindingSource, ZalmeDor.Controls.oXEditNavigateEx editNavigate) : this()
        {
            // Both fields are read later by the focus handler, which takes the current item and
            // the edit state from them.
            m_BindingSource = bindingSource;
            m_EditNavigate = editNavigate;
            
            // Each bound box gets the same settings: source, navigator, the required flag and a
            // NullValue of 0. Only ValueMember differs, naming a field path under Bodiranje.
            btxtPredmet1.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet1.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet1.Zadolzitelno = true;
            btxtPredmet1.iBindingControl.NullValue = 0;
            btxtPredmet1.iBindingControl.ValueMember = "Bodiranje.Predmet1";

            btxtPredmet1Ocenka.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet1Ocenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet1Ocenka.Zadolzitelno = true;
            btxtPredmet1Ocenka.iBindingControl.NullValue = 0;
            btxtPredmet1Ocenka.iBindingControl.ValueMember = "Bodiranje.Predmet1Ocenka";

            btxtPredmet2.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet2.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet2.Zadolzitelno = true;
            btxtPredmet2.iBindingControl.NullValue = 0;
            btxtPredmet2.iBindingControl.ValueMember = "Bodiranje.Predmet2";

            btxtPredmet2Ocenka.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet2Ocenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet2Ocenka.Zadolzitelno = true;
            btxtPredmet2Ocenka.iBindingControl.NullValue = 0;
            btxtPredmet2Ocenka.iBindingControl.ValueMember = "Bodiranje.Predmet2Ocenka";

            btxtPredmet3.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet3.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet3.Zadolzitelno = true;
            btxtPredmet3.iBindingControl.NullValue = 0;
            btxtPredmet3.iBindingControl.ValueMember = "Bodiranje.Predmet3";

            btxtPredmet3Ocenka.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet3Ocenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet3Ocenka.Zadolzitelno = true;
            btxtPredmet3Ocenka.iBindingControl.NullValue = 0;
            btxtPredmet3Ocenka.iBindingControl.ValueMember = "Bodiranje.Predmet3Ocenka";

            btxtPredmet4.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet4.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet4.Zadolzitelno = true;
            btxtPredmet4.iBindingControl.NullValue = 0;
            btxtPredmet4.iBindingControl.ValueMember = "Bodiranje.Predmet4";

            btxtPredmet4Ocenka.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet4Ocenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet4Ocenka.Zadolzitelno = true;
            btxtPredmet4Ocenka.iBindingControl.NullValue = 0;
            btxtPredmet4Ocenka.iBindingControl.ValueMember = "Bodiranje.Predmet4Ocenka";

            btxtPredmet5.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet5.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet5.Zadolzitelno = true;
            btxtPredmet5.iBindingControl.NullValue = 0;
            btxtPredmet5.iBindingControl.ValueMember = "Bodiranje.Predmet5";

            btxtPredmet5Ocenka.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet5Ocenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet5Ocenka.Zadolzitelno = true;
            btxtPredmet5Ocenka.iBindingControl.NullValue = 0;
            btxtPredmet5Ocenka.iBindingControl.ValueMember = "Bodiranje.Predmet5Ocenka";

            btxtPredmet6.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet6.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet6.Zadolzitelno = true;
            btxtPredmet6.iBindingControl.NullValue = 0;
            btxtPredmet6.iBindingControl.ValueMember = "Bodiranje.Predmet6";

            btxtPredmet6Ocenka.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet6Ocenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet6Ocenka.Zadolzitelno = true;
            btxtPredmet6Ocenka.iBindingControl.NullValue = 0;
            btxtPredmet6Ocenka.iBindingControl.ValueMember = "Bodiranje.Predmet6Ocenka";

            btxtMaturskaTema.iBindingControl.BindingSource = m_BindingSource;
            btxtMaturskaTema.iBindingControl.EditNavigate = m_EditNavigate;
            btxtMaturskaTema.Zadolzitelno = true;
            btxtMaturskaTema.iBindingControl.NullValue = 0;

            btxtMaturskaTemaOcenka.iBindingControl.BindingSource = m_BindingSource;
            btxtMaturskaTemaOcenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtMaturskaTemaOcenka.Zadolzitelno = true;
            btxtMaturskaTemaOcenka.iBindingControl.NullValue = 0;
            btxtMaturskaTemaOcenka.iBindingControl.ValueMember = "Bodiranje.MaturskaTemaOcenka";

            // The points label is display-only and is not marked required. N3 shows three decimals
            // with group separators, so 100 renders as 100.000 under an invariant culture.
            btxtBodovi.iBindingControl.BindingSource = m_BindingSource;
            btxtBodovi.iBindingControl.EditNavigate = m_EditNavigate;
            btxtBodovi.iBindingControl.ValueMember = "Bodiranje.BodoviDopolnitelni";
            btxtBodovi.iBindingControl.EnableFormating = true;
            btxtBodovi.iBindingControl.FormatString = "N3";

            // Subscribes only the direct children of this control; nested containers would not be
            // walked. Every box and label here is added straight to this.Controls, so each one is
            // covered.
            foreach (Control at in this.Controls)
            {
                at.LostFocus += new EventHandler(btxtEksterenPredmet1Ocena_Leave);
            }

            // All six subject boxes share one auto-complete key. Dispose removes entries by
            // control name, so these names must stay distinct.
            ZalmeDor.Controls.AutoTextComplate.AutoText.Add(btxtPredmet1, "Predmeti");
            ZalmeDor.Controls.AutoTextComplate.AutoText.Add(btxtPredmet2, "Predmeti");
            ZalmeDor.Controls.AutoTextComplate.AutoText.Add(btxtPredmet3, "Predmeti");
            ZalmeDor.Controls.AutoTextComplate.AutoText.Add(btxtPredmet4, "Predmeti");
            ZalmeDor.Controls.AutoTextComplate.AutoText.Add(btxtPredmet5, "Predmeti");
            ZalmeDor.Controls.AutoTextComplate.AutoText.Add(btxtPredmet6, "Predmeti");

        }
        
        ~ucMegunarodnaMatura()
        {
        }

        /// <summary>
        /// Runs whenever any child loses focus, so the total also updates after a subject change,
        /// not only after a grade change. The order matters: Presmetaj writes into the current
        /// item, ResetCurrentItem makes bound controls re-read it, and the label then reads its
        /// value explicitly. Outside edit or new mode nothing is recalculated.
        /// </summary>
        private void btxtEksterenPredmet1Ocena_Leave(object sender, EventArgs e)
        {
            if (m_EditNavigate.IsEditMode || m_EditNavigate.IsNew )
            {
                velvaVio.Data.PresmetkaNaBodovi.Presmetaj(m_BindingSource.Current);
                m_BindingSource.ResetCurrentItem();
                btxtBodovi.iBindingControl.ReadValue();
            }
        }

        /// <summary>
        /// Shared by all seven grade boxes. Any character missing from the allowed string is
        /// swallowed, including control keys such as Backspace. For example, '6' gives IndexOf −1,
        /// so it is blocked, while '3' gives index 1 and is accepted. Together with MaxLength 1,
        /// each box holds at most one digit.
        /// </summary>
        private void btxtPredmet1Ocenka_KeyPress(object sender, KeyPressEventArgs e)
        {
            string sAllowedKeys = "2345";
            string sKey = e.KeyChar.ToString();
            if (sAllowedKeys.IndexOf(sKey) < 0)
            {
                e.Handled = true;
            }
        }
    }
}
