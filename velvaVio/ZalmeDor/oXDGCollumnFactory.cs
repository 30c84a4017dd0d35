/*
 * Process-wide access to the column factory that oXDataGrid uses. The first read of Factory
 * creates a CDGCollumnFactory under a double-checked lock and registers DGVDatabaseCollumnBuilder
 * in it.
 */
using ZalmeDor.DataBinding;

namespace ZalmeDor
{
    public sealed class oXDGCollumnFactory
    {

        #region Constructor

        private oXDGCollumnFactory() { }

        #endregion

        #region Hidden Fields

        private static IDGCollumnFactory m_Factory;

        private static object lockObj = new object();

        #endregion

        #region Interface

        public static IDGCollumnFactory Factory
        {
            get
            {
                if (m_Factory == null)
                {
                    lock (lockObj)
                    {
                        if (m_Factory == null)
                        {
                            m_Factory = new CDGCollumnFactory();
                            m_Factory.Add(new ZalmeDor.Controls.DGVDatabaseCollumnBuilder());
                        }
                    }
                }

                return m_Factory;
            }
        }

        public static void AttachFactory(IDGCollumnFactory factory)
        {
            // An attached factory replaces the default one, including its pre-registered builder.
            // Passing null makes the next read rebuild the default.
            m_Factory = factory;
        }

        #endregion
    }
}
