/*
 * Global access points to builder factories. The two-parameter class creates a CBaseFactory on the
 * first read of Factory. Double-checked locking ensures that concurrent first reads produce only
 * one instance. AttachFactory can swap in another factory at any time. The three-parameter class
 * does the same with a TFactory built through its parameterless constructor. Static fields exist
 * per closed generic type, so each combination of type arguments has its own factory.
 */
using System;

namespace ZalmeDor.Factory
{
    public class oXFactory<TObj, TBuilder>
          where TBuilder : IBaseBuilder<TObj>
    {

        #region Hidden Fields

        protected static IBaseFactory<TObj, TBuilder> m_Factory = null;

        protected static object objLock = new Object();

        #endregion

        #region constructor
        protected oXFactory() { }
		#endregion

        public static IBaseFactory<TObj, TBuilder> Factory
        {
            get
            {
                if (m_Factory == null)
                {
                    lock (objLock)
                    {
                        if (m_Factory == null)
                        {
                            m_Factory = new CBaseFactory<TObj, TBuilder>();
                        }
                    }
                }
                return m_Factory;
            }           
        }

        public static void AttachFactory(IBaseFactory<TObj, TBuilder> factory)
        {
            // Replaces the shared factory without taking the lock. Later reads of Factory return
            // the attached factory, and attaching null makes the next read create a fresh default.
            m_Factory = factory;
        }
        
    }

    /// <summary>
    /// Holds one factory of the given class per TFactory/TObj/TBuilder triple, made on first
    /// access.
    /// </summary>
    public class oXFactory<TFactory, TObj, TBuilder>
          where TFactory : IBaseFactory<TObj, TBuilder>, new()
          where TBuilder : IBaseBuilder<TObj>
    {
        protected static TFactory m_Factory = default(TFactory);

        protected static object objLock = new Object();

        protected oXFactory() { }

        public static TFactory Factory
        {
            get
            {
                if (m_Factory == null)
                {
                    lock (objLock)
                    {
                        if (m_Factory == null)
                        {
                            m_Factory = new TFactory();
                        }
                    }
                }
                return m_Factory;
            }
        }
    }
}
