using System;
using System.Collections;

namespace ZalmeDor
{
    /// <summary>
    /// String-keyed settings handed to services and database providers; a missing key reads as null.
    /// </summary>
    [Serializable]
    public class ConfigCollection : Hashtable
    {
        public void Add(string key, object value)
        {
            this[key] = value;
        }

        public object this[string key]
        {
            get { return base[key]; }
            set { base[key] = value; }
        }
    }
}
