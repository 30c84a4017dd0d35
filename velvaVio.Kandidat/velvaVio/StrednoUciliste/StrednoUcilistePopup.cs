namespace velvaVio.StrednoUciliste
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;
    using velvaVio.DatabseProviders;
    using ZalmeDor;

    /// <summary>
    /// Picker that returns a secondary school's Oznaka as its value and shows its Ime.
    /// </summary>
    public class StrednoUcilistePopup:oXBindPopupFormEx<CStrednoUciliste>
    {
        StrednoUcilisteBindingSource m_StrednoUcilisteBindingSource;
		public StrednoUcilistePopup()
        {
            m_StrednoUcilisteBindingSource = new StrednoUcilisteBindingSource();
            this.ValueMember = "Oznaka";
            this.DataMember = "Ime";
            this.BindCollumnAttributeType = typeof(velvaVio.Data.StrednoUcilisteCollumnAtrribute);
            this.BindingSource = m_StrednoUcilisteBindingSource;
        }

        ~StrednoUcilistePopup()
        {
        }
        /// <summary>
        /// Every filter change reloads from the database. Only when both the property name and
        /// the expression are empty are all rows listed; otherwise the provider's filter decides.
        /// </summary>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            m_StrednoUcilisteBindingSource.Clear();
            IDBStrednoUciliste StrednoUcilisteDB = (IDBStrednoUciliste)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBStrednoUciliste));
            if ( string.IsNullOrEmpty(dataPropertyName) && string.IsNullOrEmpty(expresion)) 
            {
                m_StrednoUcilisteBindingSource.Bind(StrednoUcilisteDB.GetAll(), false);
                return;
            }
            m_StrednoUcilisteBindingSource.Bind(StrednoUcilisteDB.ApplyFilter(dataPropertyName, expresion), false);
        }
    }
}
