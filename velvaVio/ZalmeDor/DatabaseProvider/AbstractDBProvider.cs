/*
 * Base for data providers: it holds the name, description and initialized flag and leaves
 * Initialize to subclasses.
 */
using System;

namespace ZalmeDor.DatabaseProvider
{
    /// <summary>
    /// Because it derives from MarshalByRefObject, remoting hands out proxies to a provider across
    /// app domains.
    /// </summary>
    [Serializable]
    public abstract class AbstractDBProvider : MarshalByRefObject , IDBProvider
    {
        /// <summary>
        /// Subclasses must set this in Initialize. IsInitalized reports it, and the manager uses it
        /// to skip providers that are already initialized.
        /// </summary>
        protected bool m_IsInitialized;

        public abstract void Initialize(ConfigCollection config);

        protected string m_Name = string.Empty;
        protected string m_Description = string.Empty;

        #region Implementation of IDBProvider

        /// <summary>
        /// Jmeno datove vrstvy
        /// </summary>
        public string Name
        {
            get { return m_Name; }
        }

        public bool IsInitalized
        {
            get { return m_IsInitialized; }
        }

        public string Descripton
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
    }
}
