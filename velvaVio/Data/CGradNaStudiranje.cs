using System;

namespace velvaVio.Data
{
    /// <summary>
    /// City of study. An ID of -1 means it has not been stored yet.
    /// </summary>
    public class CGradNaStudiranje
    {
        private int m_ID = -1;
        private string m_Oznaka = "";
        private string m_Ime = "";

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [GradNaStudiranjeCollumnAtrribute("STR_OZNAKA")]
        public string Oznaka
        {
            get { return m_Oznaka; }
            set { m_Oznaka = value; }
        }

        [GradNaStudiranjeCollumnAtrribute("STR_IME")]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }
    }

    /// <summary>
    /// Marks the columns the GradNaStudiranje picker shows.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class GradNaStudiranjeCollumnAtrribute : ZalmeDor.DataBinding.oXDataGridCollumnAttribute
    {
        public GradNaStudiranjeCollumnAtrribute()
        {
        }

        public GradNaStudiranjeCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }
}
