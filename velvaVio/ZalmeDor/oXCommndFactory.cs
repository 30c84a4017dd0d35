/*
 * Provides one shared ICommandFactory for the application, creating a DefaultCommandFactory on
 * first use unless another factory has been assigned.
 */
using ZalmeDor.Commands;

namespace ZalmeDor
{
    public sealed class oXCommndFactory
    {
        static object lockObj = new object();
        static ICommandFactory m_Factory = null;

        // prevent instance to be created.
        private oXCommndFactory()
        {
        }

        public static ICommandFactory Factory
        {
            get
            {
                // Double-checked lock, so concurrent first reads create only one default factory.
                if (m_Factory == null)
                {
                    lock (lockObj)
                    {
                        if (m_Factory == null)
                        {
                            m_Factory = new DefaultCommandFactory();
                        }
                    }
                }
                return m_Factory;
            }
            set
            {
                // Replaces the shared factory without taking the lock. Assigning null makes the
                // next read create a fresh default factory, without the commands registered in the
                // old one.
                m_Factory = value;
            }
        }

    }
}
