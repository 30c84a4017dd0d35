/*
 * Lists all programmes, finds one by integer ID, or filters them by an expression on a named
 * property.
 */
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Study programmes (tblNasoka).
    /// </summary>
    public interface IDBNasoka
    {
        List<CNasoka> GetAll();
        CNasoka Find(int id);
        List<CNasoka> ApplyFilter(string dataPropertyName, string expresion);
    }
}
