namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Faculties (tblFakultet).
    /// </summary>
    public interface IDBFakultet
    {
    }
}
