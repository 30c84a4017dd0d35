using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Vocational branches (tblStruka).
    /// </summary>
    public interface IDBStruka
    {
        CStruka Find(int id);
    }
}
