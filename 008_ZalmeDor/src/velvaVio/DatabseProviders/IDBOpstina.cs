using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Municipalities (tblOpstina).
    /// </summary>
    public interface IDBOpstina
    {
        COpstina Find(int id);
    }
}
