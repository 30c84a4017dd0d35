using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// The program's configuration (tblDefaultKonfiguracija with tblKonfiguracija).
    /// </summary>
    public interface IDBConfigProvider
    {
        IConfigObject GetConfig(string imeID);
        bool SaveConfig(IConfigObject configObject);
        List<IConfigObject> GetAllConfigObjects();
    }
}
