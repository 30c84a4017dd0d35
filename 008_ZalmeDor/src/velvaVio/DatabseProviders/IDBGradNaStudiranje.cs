using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Cities of study (tblGradNaStudiranje).
    /// </summary>
    public interface IDBGradNaStudiranje
    {
        CGradNaStudiranje Find(int id);
    }
}
