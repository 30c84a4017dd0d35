using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Nationalities (tblNacionalnost).
    /// </summary>
    public interface IDBNacionalnost
    {
        CNacionalnost Find(int id);
    }
}
