using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Secondary schools (tblStrednoUciliste).
    /// </summary>
    public interface IDBStrednoUciliste
    {
        CStrednoUciliste Find(int id);
    }
}
