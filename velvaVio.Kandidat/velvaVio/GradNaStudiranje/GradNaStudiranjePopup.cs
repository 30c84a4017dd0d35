namespace velvaVio.GradNaStudiranje
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;
    using velvaVio.DatabseProviders;
    using ZalmeDor;

    /// <summary>
    /// Picker that returns a study city's Oznaka as its value and shows its Ime.
    /// </summary>
    public class GradNaStudiranjePopup:oXBindPopupFormEx<CGradNaStudiranje>
    {
        GradNaStudiranjeBindingSource m_GradNaStudiranjeBindingSource;
		public GradNaStudiranjePopup()
        {
            m_GradNaStudiranjeBindingSource = new GradNaStudiranjeBindingSource();
            this.ValueMember = "Oznaka";
            this.DataMember = "Ime";
            this.BindCollumnAttributeType = typeof(velvaVio.Data.GradNaStudiranjeCollumnAtrribute);
            this.BindingSource = m_GradNaStudiranjeBindingSource;
        }

        ~GradNaStudiranjePopup()
        {
        }
        /// <summary>
        /// Every filter change reloads from the database. Only when both the property name and
        /// the expression are empty are all rows listed; otherwise the provider's filter decides.
        /// </summary>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            m_GradNaStudiranjeBindingSource.Clear();
            IDBGradNaStudiranje GradNaStudiranjeDB = (IDBGradNaStudiranje)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBGradNaStudiranje));
            if ( string.IsNullOrEmpty(dataPropertyName) && string.IsNullOrEmpty(expresion)) 
            {
                m_GradNaStudiranjeBindingSource.Bind(GradNaStudiranjeDB.GetAll(), false);
                return;
            }
            m_GradNaStudiranjeBindingSource.Bind(GradNaStudiranjeDB.ApplyFilter(dataPropertyName, expresion), false);
        }
    }
}
