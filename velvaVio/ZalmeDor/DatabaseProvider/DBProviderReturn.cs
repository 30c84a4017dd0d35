/*
 * Result wrapper for a database provider call: a success flag, the returned object of type T, and
 * an exception.
 */
using System;

namespace ZalmeDor.DatabaseProvider
{
    /// <summary>
    /// Because it derives from MarshalByRefObject, instances crossing application domains are
    /// passed as proxy references.
    /// </summary>
    [Serializable()]
    public class DBProviderReturn<T>: MarshalByRefObject
    {
        private bool m_Sucess;
        private T m_Object;
        private Exception m_Exception;

        public DBProviderReturn()
        {
        }

        public bool Sucess
        {
            get
            {
                return m_Sucess;
            }
            set
            {
                m_Sucess = value;
            }
        }


        public T Object
        {
            get
            {
                return m_Object;
            }
            set
            {
                m_Object = value;
            }
        }

        public Exception Exception
        {
            get
            {
                return m_Exception;
            }

            set
            {
                m_Exception = value;
            }
        }

    }
}
