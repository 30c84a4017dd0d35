using System;

namespace velvaVio.Data
{
    /// <summary>
    /// Vocational branch. An ID of -1 means it has not been stored yet.
    /// </summary>
    public class CStruka
    {
        private int m_ID = -1;
        private string m_Oznaka = "";
        private string m_Ime = "";

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [StrukaCollumnAtrribute("STR_OZNAKA")]
        public string Oznaka
        {
            get { return m_Oznaka; }
            set { m_Oznaka = value; }
        }

        [StrukaCollumnAtrribute("STR_IME")]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }
    }

    /// <summary>
    /// Marks the columns the Struka picker shows.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class StrukaCollumnAtrribute : ZalmeDor.DataBinding.oXDataGridCollumnAttribute
    {
        public StrukaCollumnAtrribute()
        {
        }

        public StrukaCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }
}
