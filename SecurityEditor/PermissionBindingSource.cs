/*
 * Binding source for CPermission rows, built like LicaBindingSource: each new row gets a fresh
 * CPermission, and Edit controls editability.
 */
using ZalmeDor.DataBinding;
using ZalmeDor.Security;

namespace SecurityEditor
{
    public class PermissionBindingSource : oXBindingSource<CPermission>
    {
        public PermissionBindingSource()
        {
            this.AllowNew = true;
        }

        #region oXBindingSource<CPermission> Members

        public override CPermission CreateBindObject()
        {
            return new CPermission();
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
            // Setting Edit to false marks the source read-only, because m_IsReadOnly is set to the
            // inverse of the value written here.
            set
            {
                m_AllowEdit = value;
                m_IsReadOnly = !value;
            }
        }

        #endregion
    }
}
