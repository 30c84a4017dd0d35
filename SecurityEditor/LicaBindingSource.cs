/*
 * Binding source for CLice rows that creates a blank CLice for each new row and exposes one Edit
 * switch for editability.
 */
using ZalmeDor.DataBinding;
using velvaVio.Data;

namespace SecurityEditor
{
    public class LicaBindingSource : oXBindingSource<CLice>
    {
        public LicaBindingSource()
        {
            this.AllowNew = true;
        }

        #region oXBindingSource<CLice> Members

        public override CLice CreateBindObject()
        {
            return new CLice();
        }

        #endregion

        #region mmBindingSource Members

        /// <summary>
        /// Gets/Sets dali moze da edituje podatocite
        /// </summary>
        public bool Edit
        {
            get
            {
                return m_AllowEdit;
            }
            // Keeps the inherited edit and read-only flags opposite, so setting Edit to true also
            // clears read-only.
            set
            {
                m_AllowEdit = value;
                m_IsReadOnly = !value;
            }
        }

        #endregion
    }
}
