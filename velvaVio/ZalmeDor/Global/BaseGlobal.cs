using System.Collections;

namespace ZalmeDor.Global
{
    /// <summary>
    /// Process-wide store of session values (the logged-in operator, the faculty, the enrolment
    /// round). A missing key reads as null.
    /// </summary>
    public class BaseGlobal
    {
        private static Hashtable m_Global = Hashtable.Synchronized(new Hashtable());

        protected BaseGlobal()
        {
        }

        public static Hashtable Global
        {
            get { return m_Global; }
        }
    }
}
