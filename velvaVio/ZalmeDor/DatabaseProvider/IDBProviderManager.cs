using System;

namespace ZalmeDor.DatabaseProvider
{
    public interface IDBProviderManager : IDisposable
    {
        /// <summary>
        /// Jmeno manager
        /// </summary>
        string Name { get; }

        /// <summary>
        /// This initializes providers that have not been initialized yet and stores the config for
        /// providers added later.
        /// </summary>
        void InitializeProvider(ConfigCollection config);

        bool IsInitialized { get; }

        /// <summary>
        /// Prida Provider
        /// </summary>
        /// <param name="provider"></param>
        void AddProvider(IDBProvider provider);

        /// <summary>
        /// This removes all providers and any lookup caches.
        /// </summary>
        void UnloadProviders();

        /// <summary>
        /// Return first provider found with type
        /// </summary>
        /// <param name="providerType"></param>
        /// <returns></returns>
        IDBProvider GetProvider(Type providerType);

        /// <summary>
        /// Returns the first provider with the given providername.
        /// </summary>
        /// <param name="providerName"></param>
        /// <returns></returns>
        IDBProvider GetProvider(string providerName);

        /// <summary>
        /// Popis manazera
        /// </summary>
        string Description
        {
            get;
        }


        /// <summary>
        /// This is a lookup by type that returns null when the found provider is not TDBProvider.
        /// </summary>
        TDBProvider GetProvider<TDBProvider>() where TDBProvider : class;
    }
}
