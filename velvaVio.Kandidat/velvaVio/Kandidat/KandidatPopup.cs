/*
 * Popup that lists candidates through its own KandidatBindingSource, with UpisenBroj as the value
 * member and Ime as the data member. Each filter request reloads that source from the IDBKandidat
 * provider, loading every candidate when no filter is given and the provider's filtered set
 * otherwise.
 */
using System;
using ZalmeDor.DataBinding;
using ZalmeDor;
using velvaVio.Data;
using velvaVio.DatabseProviders;

namespace velvaVio.Kandidat
{
    public class KandidatPopup : oXBindPopupFormEx<CKandidat>
    {
        KandidatBindingSource m_KandidatBindingSource;

        public KandidatPopup() : base()
        {            
            m_KandidatBindingSource = new KandidatBindingSource();                        
            this.ValueMember = "UpisenBroj";
            this.DataMember = "Ime";
            this.BindCollumnAttributeType = typeof(KandidatCollumnAtrribute);
            this.BindingSource = m_KandidatBindingSource;
        }

        ~KandidatPopup()
        {            
        }

        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);

            // The source is emptied before binding so that rows from the previous query do not
            // remain.
            m_KandidatBindingSource.Clear();

            IDBKandidat dbkandidat = 
                oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidat)) as IDBKandidat;

            // Both arguments must be empty to load everything; if only one is empty, the
            // provider's ApplyFilter still receives both.
            if (String.IsNullOrEmpty(dataPropertyName) && String.IsNullOrEmpty(expresion))
            {
                m_KandidatBindingSource.Bind(dbkandidat.GetAll(),false);
            }
            else
            {
                m_KandidatBindingSource.Bind(dbkandidat.ApplyFilter(dataPropertyName, expresion), false);
            }
        }
    }
}
