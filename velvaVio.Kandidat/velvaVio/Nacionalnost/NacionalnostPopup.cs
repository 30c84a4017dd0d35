namespace velvaVio.Nacionalnost
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;
    using velvaVio.DatabseProviders;
    using ZalmeDor;

    /// <summary>
    /// Picker that returns a nationality's Oznaka as its value and shows its Ime.
    /// </summary>
    public class NacionalnostPopup:oXBindPopupFormEx<CNacionalnost>
    {
        NacionalnostBindingSource m_NacionalnostBindingSource;
		public NacionalnostPopup()
        {
            m_NacionalnostBindingSource = new NacionalnostBindingSource();
            this.ValueMember = "Oznaka";
            this.DataMember = "Ime";
            this.BindCollumnAttributeType = typeof(velvaVio.Data.NacionalnostCollumnAtrribute);
            this.BindingSource = m_NacionalnostBindingSource;
        }

        ~NacionalnostPopup()
        {
        }
        /// <summary>
        /// Every filter change reloads from the database. Only when both the property name and
        /// the expression are empty are all rows listed; otherwise the provider's filter decides.
        /// </summary>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            m_NacionalnostBindingSource.Clear();
            IDBNacionalnost NacionalnostDB = (IDBNacionalnost)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBNacionalnost));
            if ( string.IsNullOrEmpty(dataPropertyName) && string.IsNullOrEmpty(expresion)) 
            {
                m_NacionalnostBindingSource.Bind(NacionalnostDB.GetAll(), false);
                return;
            }
            m_NacionalnostBindingSource.Bind(NacionalnostDB.ApplyFilter(dataPropertyName, expresion), false);
        }
    }
}
