namespace velvaVio.Opstina
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;
    using velvaVio.DatabseProviders;
    using ZalmeDor;

    /// <summary>
    /// Picker that returns a municipality's Oznaka as its value and shows its Ime.
    /// </summary>
    public class OpstinaPopup:oXBindPopupFormEx<COpstina>
    {
        OpstinaBindingSource m_OpstinaBindingSource;
		public OpstinaPopup()
        {
            m_OpstinaBindingSource = new OpstinaBindingSource();
            this.ValueMember = "Oznaka";
            this.DataMember = "Ime";
            this.BindCollumnAttributeType = typeof(velvaVio.Data.OpstinaCollumnAtrribute);
            this.BindingSource = m_OpstinaBindingSource;
        }

        ~OpstinaPopup()
        {
        }
        /// <summary>
        /// Every filter change reloads from the database. Only when both the property name and
        /// the expression are empty are all rows listed; otherwise the provider's filter decides.
        /// </summary>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            m_OpstinaBindingSource.Clear();
            IDBOpstina OpstinaDB = (IDBOpstina)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBOpstina));
            if ( string.IsNullOrEmpty(dataPropertyName) && string.IsNullOrEmpty(expresion)) 
            {
                m_OpstinaBindingSource.Bind(OpstinaDB.GetAll(), false);
                return;
            }
            m_OpstinaBindingSource.Bind(OpstinaDB.ApplyFilter(dataPropertyName, expresion), false);
        }
    }
}
