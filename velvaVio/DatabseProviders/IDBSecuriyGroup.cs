namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// The security-group tree; its provider is also an IDBCategoryProvider.
    /// </summary>
    public interface IDBSecuriyGroup
    {
    }
}
