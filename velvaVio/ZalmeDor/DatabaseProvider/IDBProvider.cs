/*
 * Contract for a named data provider that is initialized from a ConfigCollection and reports
 * whether that has happened.
 */
using System;

namespace ZalmeDor.DatabaseProvider
{
    public interface IDBProvider : IDisposable
    {
        /// <summary>
        /// Returns the provider name
        /// </summary>
        string Name { get; }

        void Initialize(ConfigCollection config);

        bool IsInitalized { get; }

        string Descripton { get; }
    }
}
