/*
 * Holds an identifier and a Hashtable of values keyed by name. It is marked Serializable, so the
 * values put into it must be serializable too.
 */
using System;
using System.Collections;

namespace ZalmeDor.Memento
{
    /// <summary>
    /// Named values one object keeps between runs; a missing value reads as null.
    /// </summary>
    [Serializable]
    public class MementoState : IMementoState
    {
        private string m_Identifier;
        private Hashtable m_Values = new Hashtable();

        public MementoState()
        {
        }

        public MementoState(string identifier)
        {
            m_Identifier = identifier;
        }

        public string Identifier
        {
            get { return m_Identifier; }
            set { m_Identifier = value; }
        }

        public void AddValue(string identifier, object value)
        {
            // The indexer replaces the value of an existing key instead of throwing; a null
            // identifier throws.
            m_Values[identifier] = value;
        }

        public object GetValue(string identifier)
        {
            return m_Values[identifier];
        }
    }
}
