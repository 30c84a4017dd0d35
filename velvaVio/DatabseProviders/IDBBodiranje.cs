using System.Data.SqlClient;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// A candidate's points (tblBodiranje), saved inside the candidate's transaction.
    /// </summary>
    public interface IDBBodiranje
    {
        void Save(CKandidat kandidat, SqlTransaction transaction);
        CBodiranje GetBodiranje(int kandidatID);
    }
}
