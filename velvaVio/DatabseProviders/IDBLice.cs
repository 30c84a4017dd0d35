/*
 * Operators are keyed by a string. CheckLice returns only a bool, while FindLice returns the full
 * record.
 */
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Operators (tblLice).
    /// </summary>
    public interface IDBLice
    {
        void Save(CLice lice);
        List<CLice> GetLica();
        bool CheckLice(string lice);
        CLice FindLice(string lice);
    }
}
