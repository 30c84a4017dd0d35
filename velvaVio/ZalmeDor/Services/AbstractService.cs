/*
 * Gives each service a name, which defaults to its runtime class name, plus Initialize and Unload
 * events. The base InitializeService raises Initialize but leaves m_isInitialize unset;
 * UnloadService raises Unload and then clears the flag.
 */
using System;

namespace ZalmeDor.Services
{
    /// <summary>
    /// Base of every service held by oXServices. Derived services set m_isInitialize themselves.
    /// </summary>
    [Serializable]
    public abstract class AbstractService : IService
    {
        protected bool m_isInitialize = false;
        private string m_Name;

        public AbstractService()
        {
            // GetType returns the derived class, so for example ResourceService is named
            // "ResourceService" unless Name is set.
            m_Name = GetType().Name;
        }

        public event EventHandler Initialize;
        public event EventHandler Unload;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public bool IsInitalized
        {
            get { return m_isInitialize; }
        }

        public virtual void InitializeService(ConfigCollection config)
        {
            if (Initialize != null)
                Initialize(this, EventArgs.Empty);
        }

        public virtual void UnloadService()
        {
            // Unload handlers run while IsInitalized still reads true; it is cleared only after
            // they return.
            OnUnload();
            m_isInitialize = false;
        }

        protected virtual void OnUnload()
        {
            if (Unload != null)
                Unload(this, EventArgs.Empty);
        }

        public virtual void Dispose()
        {
        }
    }
}
