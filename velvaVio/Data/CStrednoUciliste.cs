
/*
 * Holds one record as an ID, a code and a name, with attributes tying the code and name properties
 * to the STR_OZNAKA and STR_IME columns.
 */
namespace velvaVio.Data
{
    public class CStrednoUciliste
    {
        /// <summary>
        /// Starts at -1 until an ID is assigned; the ID property, which has no column attribute,
        /// reads and writes this field.
        /// </summary>
        private int m_OpstinaID = -1;
        private string m_Oznaka = "";
        private string m_Ime = "";


        public CStrednoUciliste()
        {
        }
        ~CStrednoUciliste()
        {
        }


        public int ID
        {
            get {return m_OpstinaID;}
            set { m_OpstinaID = value; }
        }
        [StrednoUcilisteCollumnAtrribute("STR_OZNAKA")]
        public string Oznaka
        {
            get { return m_Oznaka; }
            set { m_Oznaka = value; }
        }

        [StrednoUcilisteCollumnAtrribute("STR_IME")]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }
    }
}
