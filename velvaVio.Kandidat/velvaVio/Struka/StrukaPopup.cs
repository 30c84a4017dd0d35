namespace velvaVio.Struka
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;
    using velvaVio.DatabseProviders;
    using ZalmeDor;

    /// <summary>
    /// Picker that returns a field's Oznaka as its value and shows its Ime.
    /// </summary>
    public class StrukaPopup:oXBindPopupFormEx<CStruka>
    {
        StrukaBindingSource m_StrukaBindingSource;
		public StrukaPopup()
        {
            m_StrukaBindingSource = new StrukaBindingSource();
            this.ValueMember = "Oznaka";
            this.DataMember = "Ime";
            this.BindCollumnAttributeType = typeof(velvaVio.Data.StrukaCollumnAtrribute);
            this.BindingSource = m_StrukaBindingSource;
        }

        ~StrukaPopup()
        {
        }
        /// <summary>
        /// Every filter change reloads from the database. Only when both the property name and
        /// the expression are empty are all rows listed; otherwise the provider's filter decides.
        /// </summary>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            m_StrukaBindingSource.Clear();
            IDBStruka StrukaDB = (IDBStruka)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBStruka));
            if ( string.IsNullOrEmpty(dataPropertyName) && string.IsNullOrEmpty(expresion)) 
            {
                m_StrukaBindingSource.Bind(StrukaDB.GetAll(), false);
                return;
            }
            m_StrukaBindingSource.Bind(StrukaDB.ApplyFilter(dataPropertyName, expresion), false);
        }
    }
}
