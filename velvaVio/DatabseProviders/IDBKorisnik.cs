namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// The institution record (tblKorisnik).
    /// </summary>
    public interface IDBKorisnik
    {
    }
}
