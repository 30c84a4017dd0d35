/*
 * Candidate storage with save and update, lookups by integer ID or by the UpisenBroj or EMBG
 * strings, and two list queries.
 */
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Candidates (tblKandidat with their points and study programmes).
    /// </summary>
    public interface IDBKandidat
    {
        void Save(CKandidat kandidat);
        void Update(CKandidat kandidat);
        List<CKandidat> GetAll();
        CKandidat FindByID(int id);
        CKandidat FindByUpisenBroj(string upisenBroj);
        CKandidat FindByEMBG(string embg);
        List<CKandidat> ApplyFilter(string dataPropertyName, string expresion);
        /// <summary>
        /// Takes a CKandidatSearch holding the criteria, plus the name of the property to order by.
        /// </summary>
        List<CKandidat> SearchByFilter(CKandidatSearch kandSearch, string orderByPropertyName);
        KanidatMetaData GetMetaData(int kandidatID);
    }
}
