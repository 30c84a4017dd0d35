/*
 * COpstina is a small record with an ID, Oznaka and Ime; the two strings are tagged as grid
 * columns through OpstinaCollumnAtrribute, whose constructor stores the header key in the
 * inherited m_HeaderText.
 */
using System;
using ZalmeDor.DataBinding;

namespace velvaVio.Data
{
    public class COpstina
    {
        /// <summary>
        /// ID starts at -1 and carries no column attribute, unlike the two strings.
        /// </summary>
        private int m_OpstinaID = -1;
        private string m_Oznaka = "";
        private string m_Ime = "";

        public int ID
        {
            get { return m_OpstinaID; }
            set { m_OpstinaID = value; }
        }
        [OpstinaCollumnAtrribute("STR_OZNAKA")]
        public string Oznaka
        {
            get { return m_Oznaka; }
            set { m_Oznaka = value; }
        }

        [OpstinaCollumnAtrribute("STR_IME")]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class OpstinaCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public OpstinaCollumnAtrribute()
        {
        }

        public OpstinaCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }        
    }
}
