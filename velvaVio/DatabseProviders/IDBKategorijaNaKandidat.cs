/*
 * Candidate categories can be saved, updated, listed whole or filtered by an expression on a
 * property.
 */
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Candidate categories (tblKategorijaNaKandidat).
    /// </summary>
    public interface IDBKategorijaNaKandidat
    {
        void Save(CKategorijaNaKandidat kategorijaNaKandidat);
        void Update(CKategorijaNaKandidat kategorijaNaKandidat);
        List<CKategorijaNaKandidat> GetAll();
        CKategorijaNaKandidat Find(int id);
        /// <summary>
        /// This Find overload is keyed by the string oznaka instead of the integer ID.
        /// </summary>
        CKategorijaNaKandidat Find(string oznaka);
        List<CKategorijaNaKandidat> ApplyFilter(string dataPropertyName, string expresion);
    }
}
