/*
 * GetCategories returns the whole tree as a WinForms TreeNode. Categories are keyed by Guid, and
 * Save takes the parent's Guid separately from the category.
 */
using System;
using System.Windows.Forms;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// The category tree (tblCategory).
    /// </summary>
    public interface IDBCategoryProvider
    {
        TreeNode GetCategories();
        CCategory GetCategory(Guid ID);
        void Save(CCategory category, Guid parentID);
        int Update(CCategory category);
    }
}
