/*
 * Static holder of the one IDBProviderManager the application uses. Reading DBProviders creates an
 * AbstractDBProviderManager if none is attached yet. AttachDBProviderManager installs a given
 * manager, or one created from a type registered under a name through AddDatabaseProvider, and
 * throws if a manager is already present. DeattachDBProviderManager unloads and disposes the
 * current manager so that another can be attached.
 */
using System;
using System.Collections.Generic;
using ZalmeDor.DatabaseProvider;

namespace ZalmeDor
{
    public class oXDBProviderManager
    {
        private static IDBProviderManager m_DBProviderManager;

        /// <summary>
        /// The private constructor means only the static members are used.
        /// </summary>
        private oXDBProviderManager()
        {

        }

        static object lockObj = new object();
        static Dictionary<string, Type> m_Providers = new Dictionary<string, Type>();
        /// <summary>
        /// Vrati instanci datove vrstv
        /// </summary>
        public static IDBProviderManager DBProviders
        {
            get
            {
                // Checked twice: the outer test skips the lock once a manager exists, and the
                // inner test stops two threads that both saw null from each creating a manager.
                if (m_DBProviderManager == null)
                {
                    lock (lockObj)
                    {
                        if (m_DBProviderManager == null)
                            m_DBProviderManager = new AbstractDBProviderManager();
                    }
                }
                return m_DBProviderManager;
            }
        }

        /// <summary>
        /// Pripoji datovou vratvu
        /// </summary>
        /// <param name="dbpManager"></param>
        public static void AttachDBProviderManager(IDBProviderManager dbpManager)
        {
            // Attaching must happen before any read of DBProviders, because that read creates a
            // default manager, and any later attach then throws.
            if (m_DBProviderManager != null)
            {
                throw new Exception("There already atached DBProviderManager");
            }

            m_DBProviderManager = dbpManager;
        }

        /// <summary>
        /// Odpoji datovou vrstvu
        /// </summary>
        public static void DeattachDBProviderManager()
        {
            if (m_DBProviderManager != null)
            {
                m_DBProviderManager.UnloadProviders();
                m_DBProviderManager.Dispose();
                m_DBProviderManager = null;
            }
        }

        public static void AttachDBProviderManager(string dbpManagerName)
        {
            // The indexer throws KeyNotFoundException for a name never passed to
            // AddDatabaseProvider, and the registered type needs a parameterless constructor for
            // Activator.CreateInstance.
            Type tyDBProviderManager = m_Providers[dbpManagerName];
            IDBProviderManager manager = Activator.CreateInstance(tyDBProviderManager) as IDBProviderManager;
            AttachDBProviderManager(manager);
        }

        public static void AddDatabaseProvider(string providerName, Type providerType)
        {
            // Dictionary.Add throws ArgumentException on a duplicate name, so each name can be
            // registered only once.
            m_Providers.Add(providerName, providerType);
        }
    }
}
