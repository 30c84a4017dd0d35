/*
 * Read access only: one nationality by integer ID, the full list, or a filter on a named property.
 */
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Nationalities (tblNacionalnost).
    /// </summary>
    public interface IDBNacionalnost
    {
        CNacionalnost Find(int id);
        List<CNacionalnost> GetAll();
        List<CNacionalnost> ApplyFilter(string dataPropertyName, string expresion);
    }
}
