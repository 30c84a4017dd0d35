/*
 * Saved filters are created and changed through separate Save and Update calls, and they are
 * looked up by their string oznaka, not by an integer ID.
 */
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Saved candidate filters (tblKandidatFilter).
    /// </summary>
    public interface IDBKandidatiFilter
    {
        void Save(KandidatiFilter filter);
        void Update(KandidatiFilter filter);
        List<KandidatiFilter> GetAll();
        KandidatiFilter Find(string oznaka);
    }
}
