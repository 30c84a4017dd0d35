/*
 * Default IDBProviderManager. It keeps providers in a list and initializes them from one shared
 * ConfigCollection. It finds providers by type or by name and caches each first match in a
 * dictionary, so repeat lookups skip the list scan. Providers added before InitializeProvider are
 * initialized by it; providers added afterwards are initialized at once with the stored config.
 * UnloadProviders empties the list and both caches together, so no cached entry outlives its
 * provider.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalmeDor.DatabaseProvider
{
    public class AbstractDBProviderManager : IDBProviderManager
    {

        protected bool m_IsInitialized;
        /// <summary>
        /// The config passed to InitializeProvider, kept so that AddProvider can initialize
        /// providers that arrive later.
        /// </summary>
        protected ConfigCollection m_Config;

        /// <summary>
        /// Registration order matters: both GetProvider overloads return the first match in this
        /// list.
        /// </summary>
        protected List<IDBProvider> providerList = new List<IDBProvider>();
        /// <summary>
        /// Filled lazily by GetProvider. Entries are removed only by UnloadProviders, and a lookup
        /// that finds nothing is not cached.
        /// </summary>
        protected Dictionary<Type, IDBProvider> providerTypeHashtable = new Dictionary<Type, IDBProvider>();
        protected Dictionary<string, IDBProvider> providerNameHashtable = new Dictionary<string, IDBProvider>();
        protected string m_Name = "Default DB Provider";
        protected string m_Description = "Default implementation of DBProvider manger";
        public AbstractDBProviderManager()
        {
        }

        #region Implementation of IDBProviderManager

        /// <summary>
        /// Jmeno Manageru
        /// </summary>
        public string Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Providers that already report IsInitalized are skipped, so a second call initializes no
        /// provider twice; it still replaces m_Config.
        /// </summary>
        public virtual void InitializeProvider(ConfigCollection config)
        {
            m_Config = config;
            foreach (IDBProvider provider in providerList)
            {
                if (!provider.IsInitalized)
                    provider.Initialize(config);
            }

            m_IsInitialized = true;
        }
        public bool IsInitialized
        {
            get { return m_IsInitialized; }
        }

        public void AddProvider(IDBProvider provider)
        {
            // Before InitializeProvider runs there is no config yet, so initialization waits for
            // that call. After it, the new provider gets the stored config right away.
            if (m_IsInitialized && !provider.IsInitalized)
            {
                provider.Initialize(this.m_Config);
            }
            providerList.Add(provider);
        }

        public virtual void UnloadProviders()
        {
            providerList.Clear();
            providerNameHashtable.Clear();
            providerTypeHashtable.Clear();
        }

        /// <summary>
        /// Matching uses IsInstanceOfType, so asking for a base class or interface returns the
        /// first provider that derives from or implements it. For example, with providers A then B
        /// both implementing IX, GetProvider(typeof(IX)) returns A and caches IX-&gt;A. It returns
        /// null when nothing matches.
        /// </summary>
        public IDBProvider GetProvider(Type providerType)
        {
            if (providerTypeHashtable.ContainsKey(providerType))
            {
                IDBProvider o = providerTypeHashtable[providerType];
                if (o != null) return o;
            }

            foreach (IDBProvider p in providerList)
            {
                if (providerType.IsInstanceOfType(p))
                {
                    // This line runs only when the key is absent. Cached values are list entries
                    // that passed IsInstanceOfType, which is false for null, so a present key
                    // always returns above.
                    providerTypeHashtable.Add(providerType, p);
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares the name with each provider's Name using exact, case-sensitive string equality.
        /// The first match is cached and returned; otherwise the result is null.
        /// </summary>
        public IDBProvider GetProvider(string providerName)
        {
            if (providerNameHashtable.ContainsKey(providerName))
            {
                IDBProvider o = providerNameHashtable[providerName];
                if (o != null) return o;
            }

            foreach (IDBProvider p in providerList)
            {
                if (providerName == p.Name)
                {
                    providerNameHashtable.Add(providerName, p);
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// Popis manageru
        /// </summary>
        public string Description
        {
            get { return m_Description; }
        }

        #endregion




        #region Implementation of IDisposable

        /// <summary>
        /// Empty here; subclasses override it to release what they hold.
        /// </summary>
        public virtual void Dispose()
        {
        }

        #endregion

        #region Implementation of IDBProviderManager


        /// <summary>
        /// Resolves typeof(TDBProvider) through the type lookup and casts with as, so a missing
        /// provider gives null instead of an exception.
        /// </summary>
        public TDBProvider GetProvider<TDBProvider>() where TDBProvider : class
        {
            IDBProvider provider = GetProvider(typeof(TDBProvider));
            
            return provider as TDBProvider;
        }

        #endregion
    }
}
