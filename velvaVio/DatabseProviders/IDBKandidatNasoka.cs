using System.Collections.Generic;
using System.Data.SqlClient;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// A candidate's chosen study programmes (tblKandidatNasoka), saved inside the candidate's transaction.
    /// </summary>
    public interface IDBKandidatNasoka
    {
        void Save(CKandidat kandidat, SqlTransaction transaction);
        List<CNasoka> GetNasoki(int kandidatID);
    }
}
