namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// The shared ID sequence for new records (tblArhiva).
    /// </summary>
    public interface IDBDokumentNumber
    {
        int GetDokumentID();
    }
}
