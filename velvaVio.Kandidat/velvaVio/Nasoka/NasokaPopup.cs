namespace velvaVio.Nasoka
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;
    using velvaVio.DatabseProviders;
    using ZalmeDor;

    /// <summary>
    /// Picker that returns a study programme's Oznaka as its value and shows its Ime.
    /// </summary>
    public class NasokaPopup:oXBindPopupFormEx<CNasoka>
    {
        NasokaBindingSource m_NasokaBindingSource;
		public NasokaPopup()
        {
            m_NasokaBindingSource = new NasokaBindingSource();
            this.ValueMember = "Oznaka";
            this.DataMember = "Ime";
            this.BindCollumnAttributeType = typeof(velvaVio.Data.NasokaCollumnAtrribute);
            this.BindingSource = m_NasokaBindingSource;
        }

        ~NasokaPopup()
        {
        }
        /// <summary>
        /// Every filter change reloads from the database. Only when both the property name and
        /// the expression are empty are all rows listed; otherwise the provider's filter decides.
        /// </summary>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            m_NasokaBindingSource.Clear();
            IDBNasoka NasokaDB = (IDBNasoka)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBNasoka));
            if ( string.IsNullOrEmpty(dataPropertyName) && string.IsNullOrEmpty(expresion)) 
            {
                m_NasokaBindingSource.Bind(NasokaDB.GetAll(), false);
                return;
            }
            m_NasokaBindingSource.Bind(NasokaDB.ApplyFilter(dataPropertyName, expresion), false);
        }
    }
}
