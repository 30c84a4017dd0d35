/*
 * Through this contract branches are only read: one by integer ID, all at once, or a list filtered
 * by a property expression.
 */
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Vocational branches (tblStruka).
    /// </summary>
    public interface IDBStruka
    {
        CStruka Find(int id);
        List<CStruka> GetAll();
        List<CStruka> ApplyFilter(string dataPropertyName, string expresion);
    }
}
