/*
 * A lookup-only contract: one city by integer ID, all of them, or those matching an expression on
 * a named property. It declares no method that writes.
 */
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Cities of study (tblGradNaStudiranje).
    /// </summary>
    public interface IDBGradNaStudiranje
    {
        CGradNaStudiranje Find(int id);
        List<CGradNaStudiranje> GetAll();
        List<CGradNaStudiranje> ApplyFilter(string dataPropertyName, string expresion);
    }
}
