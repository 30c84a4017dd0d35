using System;

namespace velvaVio.Data
{
    /// <summary>
    /// Study programme. An ID of -1 means it has not been stored yet.
    /// </summary>
    public class CNasoka
    {
        private int m_ID = -1;
        private string m_Oznaka = "";
        private string m_Ime = "";

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [NasokaCollumnAtrribute("STR_OZNAKA")]
        public string Oznaka
        {
            get { return m_Oznaka; }
            set { m_Oznaka = value; }
        }

        [NasokaCollumnAtrribute("STR_IME")]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }
    }

    /// <summary>
    /// Marks the columns the Nasoka picker shows.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class NasokaCollumnAtrribute : ZalmeDor.DataBinding.oXDataGridCollumnAttribute
    {
        public NasokaCollumnAtrribute()
        {
        }

        public NasokaCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }
}
