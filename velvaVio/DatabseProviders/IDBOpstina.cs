/*
 * Lookups only: a municipality by integer ID, all of them, or a filtered list by property and
 * expression.
 */
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Municipalities (tblOpstina).
    /// </summary>
    public interface IDBOpstina
    {
        COpstina Find(int id);
        List<COpstina> GetAll();
        List<COpstina> ApplyFilter(string dataPropertyName, string expresion);
    }
}
