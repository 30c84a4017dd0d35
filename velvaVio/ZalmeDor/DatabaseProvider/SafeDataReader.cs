using System;
using System.Data;

namespace ZalmeDor.DatabaseProvider
{
    /// <summary>
    /// Wraps a data reader so that NULL columns read as 0, "" or DateTime.MinValue instead of
    /// throwing. Values are converted, so a float column may be SQL real or float.
    /// </summary>
    public class SafeDataReader : IDisposable
    {
        private IDataReader m_Reader;

        public SafeDataReader(IDataReader reader)
        {
            m_Reader = reader;
        }

        public bool Read()
        {
            return m_Reader.Read();
        }

        public void Close()
        {
            m_Reader.Close();
        }

        public void Dispose()
        {
            m_Reader.Dispose();
        }

        public int GetInt32(int i)
        {
            return m_Reader.IsDBNull(i) ? 0 : Convert.ToInt32(m_Reader.GetValue(i));
        }

        public int GetInt32(string name)
        {
            return GetInt32(m_Reader.GetOrdinal(name));
        }

        public string GetString(int i)
        {
            return m_Reader.IsDBNull(i) ? string.Empty : Convert.ToString(m_Reader.GetValue(i));
        }

        public string GetString(string name)
        {
            return GetString(m_Reader.GetOrdinal(name));
        }

        public float GetFloat(int i)
        {
            return m_Reader.IsDBNull(i) ? 0f : Convert.ToSingle(m_Reader.GetValue(i));
        }

        public DateTime GetDateTime(int i)
        {
            return m_Reader.IsDBNull(i) ? DateTime.MinValue : Convert.ToDateTime(m_Reader.GetValue(i));
        }
    }
}
