/*
 * CKategorijaNaKandidat is a small record with an ID, Oznaka and Ime; the two strings are tagged
 * as grid columns through KategorijaNaKandidatCollumnAtrribute, whose constructor stores the
 * header key in the inherited m_HeaderText.
 */
using System;
using ZalmeDor.DataBinding;

namespace velvaVio.Data
{
    public class CKategorijaNaKandidat
    {
        /// <summary>
        /// ID starts at -1 and is not tagged as a column, unlike the two strings.
        /// </summary>
        private int m_KategorijaNaKandidatID = -1;
        private string m_Oznaka = "";
        private string m_Ime = "";

        public int ID
        {
            get { return m_KategorijaNaKandidatID; }
            set { m_KategorijaNaKandidatID = value; }
        }
        [KategorijaNaKandidatCollumnAtrribute("STR_OZNAKA")]
        public string Oznaka
        {
            get { return m_Oznaka; }
            set { m_Oznaka = value; }
        }

        [KategorijaNaKandidatCollumnAtrribute("STR_IME")]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class KategorijaNaKandidatCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public KategorijaNaKandidatCollumnAtrribute()
        {
        }

        public KategorijaNaKandidatCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }
}
