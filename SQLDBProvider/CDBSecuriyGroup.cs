/*
 * Configures a category provider whose root parent is a fixed identifier paired with the name key
 * STR_SecurityGroup.
 */
using System;
using System.Windows.Forms;
using velvaVio.DatabseProviders;

namespace SQLDBProvider
{
    public class CDBSecuriyGroup : CDBCategory, IDBSecuriyGroup, IDBCategoryProvider
    {
        #region IDBCategoryProvider Members

        public CDBSecuriyGroup():base()
        {
            // The base constructor runs first, so these assignments replace any root values it
            // set.
            MainParent = new Guid("00000000-0000-0000-0000-000000001113");
            MainParentName = "STR_SecurityGroup";
        }

        #endregion

    }
}
