/*
 * Popup form that lists CLice records through its own binding source, with Lice as the value and
 * LiceIme as the displayed text. The constructor wires up the binding source and the popup event.
 * Each time the popup opens, Initialize loads the list from the IDBLice provider, so the data is
 * fetched when the popup opens, not when the form is built.
 */
using velvaVio.Data;
using velvaVio.DatabseProviders;
using ZalmeDor;
using LiceBindingSource = SecurityEditor.LicaBindingSource;

namespace LicaZaRabota
{
    public class LicaZaRabotaPopup : ZalmeDor.DataBinding.oXBindPopupForm<CLice>
    {
        private System.ComponentModel.IContainer components = null;
        private LiceBindingSource m_LicaBindingSource;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public LicaZaRabotaPopup()
        {
            m_LicaBindingSource = new LiceBindingSource();
            this.ValueMember = "Lice";
            this.DataMember = "LiceIme";
            this.BindCollumnAttributeType = typeof(LiceCollumnAtrribute);
            this.BindingSource = m_LicaBindingSource;

            this.Popup += new System.ComponentModel.CancelEventHandler(LicaZaRabotaPopup_Popup);

        }

        private void LicaZaRabotaPopup_Popup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Initialize();
        }       

        protected override void Initialize()
        {
            base.Initialize();
            IDBLice LiceProvider = (IDBLice)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBLice));
            // This runs after the base initialization, so every open calls GetLica again.
            m_LicaBindingSource.Bind(LiceProvider.GetLica(), false);
        }

    }
}
