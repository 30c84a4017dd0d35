using System;

namespace velvaVio.Data
{
    /// <summary>
    /// Faculty. An ID of -1 means it has not been stored yet.
    /// </summary>
    public class CFakultet
    {
        private int m_ID = -1;
        private string m_Oznaka = "";
        private string m_Ime = "";

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string Oznaka
        {
            get { return m_Oznaka; }
            set { m_Oznaka = value; }
        }

        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }
    }
}
