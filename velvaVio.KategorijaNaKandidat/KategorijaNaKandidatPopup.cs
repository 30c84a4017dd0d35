/*
 * Drop-down popup for picking a category. It binds its own source with Oznaka as the value member
 * and Ime as the data member. On each filter request it refills that source from the category
 * database provider. When both the property and the expression are empty, every record is loaded;
 * otherwise the provider's filter query supplies the rows.
 */
namespace velvaVio.KategorijaNaKandidat
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;
    using velvaVio.DatabseProviders;
    using ZalmeDor;

    public class KategorijaNaKandidatPopup:oXBindPopupFormEx<CKategorijaNaKandidat>
    {
        KategorijaNaKandidatBindingSource m_KategorijaNaKandidatBindingSource;
		public KategorijaNaKandidatPopup()
        {
            m_KategorijaNaKandidatBindingSource = new KategorijaNaKandidatBindingSource();
            this.ValueMember = "Oznaka";
            this.DataMember = "Ime";
            this.BindCollumnAttributeType = typeof(velvaVio.Data.KategorijaNaKandidatCollumnAtrribute);
            this.BindingSource = m_KategorijaNaKandidatBindingSource;
        }

        ~KategorijaNaKandidatPopup()
        {
        }
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            // The source is cleared before rebinding so rows from an earlier filter don't stay
            // mixed in with the new result.
            m_KategorijaNaKandidatBindingSource.Clear();
            IDBKategorijaNaKandidat KategorijaNaKandidatDB = (IDBKategorijaNaKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKategorijaNaKandidat));
            if ( string.IsNullOrEmpty(dataPropertyName) && string.IsNullOrEmpty(expresion)) 
            {
                m_KategorijaNaKandidatBindingSource.Bind(KategorijaNaKandidatDB.GetAll(), false);
                return;
            }
            m_KategorijaNaKandidatBindingSource.Bind(KategorijaNaKandidatDB.ApplyFilter(dataPropertyName, expresion), false);
        }
    }
}
