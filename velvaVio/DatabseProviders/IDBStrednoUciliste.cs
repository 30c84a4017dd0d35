/*
 * Declares lookups only for secondary schools: one by integer ID, the whole list, or a filter on a
 * named property.
 */
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Secondary schools (tblStrednoUciliste).
    /// </summary>
    public interface IDBStrednoUciliste
    {
        CStrednoUciliste Find(int id);
        List<CStrednoUciliste> GetAll();
        List<CStrednoUciliste> ApplyFilter(string dataPropertyName, string expresion);
    }
}
