/*
 * Bundles a CKandidatSearch object, two lists of candidate ids, ordering and index settings, and
 * the Title, Footer and Komisija texts into one object. The convenience constructor reduces the
 * given candidates to their ID values, so the filter keeps only ints and later changes to those
 * CKandidat objects do not reach it. GetFilterXML hands the whole instance to
 * XMLSeriazible.SerializeToXml. The XmlInclude attribute ties the class to XmlSerializer, which
 * builds objects through a public parameterless constructor and works on public read/write
 * properties.
 */
using System.Collections.Generic;

namespace velvaVio.Data
{
    /// <summary>
    /// Registers CKandidatSearch as a known type with XmlSerializer, so a value of that type in
    /// KandiadatSerch can be written out and read back.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(CKandidatSearch))]
    public class KandidatiFilter
    {
        /// <summary>
        /// Stays null under the parameterless constructor; the other constructor stores whatever
        /// reference it receives, null included.
        /// </summary>
        CKandidatSearch m_KandiadatSerch;
        /// <summary>
        /// Both lists start empty and hold candidate ids, not CKandidat objects.
        /// </summary>
        List<int> m_VkluciKandidati = new List<int>();
        List<int> m_IskluciKandidati = new List<int>();
        string m_OrderBy = "";
        /// <summary>
        /// OdIndex, DoIndex and LinijaIndex start at 0 and Linija starts false; nothing here checks
        /// that OdIndex is not greater than DoIndex.
        /// </summary>
        int m_OdIndex;
        int m_DoIndex;
        bool m_Linija;
        int m_LinijaIndex;

        string m_Title = "";
        string m_Footer1 = "";
        string m_Footer2 = "";
        string m_Footer3 = "";
        string m_Komisija1 = "";
        string m_Komisija2 = "";
        string m_Komisija3 = "";

        string m_Oznaka = "";
        string m_Description = "";
        /// <summary>
        /// -1 until a caller assigns an ID.
        /// </summary>
        int m_ID = -1;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor when it reads XML back into an
        /// instance.
        /// </summary>
        public KandidatiFilter()
        {

        }

        public KandidatiFilter(CKandidatSearch kandiadatSerch, List<CKandidat> vkluciKandidati, List<CKandidat> iskluciKandidati)
            :this()
        {
            m_KandiadatSerch = kandiadatSerch;

            // A null list is skipped and leaves its id list empty. Otherwise each candidate adds
            // its ID in order, so duplicate candidates and ids still at the default -1 are copied
            // as they are.
            if (vkluciKandidati != null)
                foreach (CKandidat k in vkluciKandidati)
                    m_VkluciKandidati.Add(k.ID);            

            if (iskluciKandidati != null)
                foreach (CKandidat k in iskluciKandidati)
                    m_IskluciKandidati.Add(k.ID);            
        }

        ~KandidatiFilter()
        {
        }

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

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public CKandidatSearch KandiadatSerch
        {
            get { return m_KandiadatSerch; }
            set { m_KandiadatSerch = value; }
        }

        /// <summary>
        /// The setter swaps in the caller's list reference and replaces the list built at
        /// construction.
        /// </summary>
        public List<int> VkluciKandidati
        {
            get { return m_VkluciKandidati; }
            set { m_VkluciKandidati = value; }
        }

        public List<int> IskluciKandidati
        {
            get { return m_IskluciKandidati; }
            set { m_IskluciKandidati = value; }
        }

        public string OrderBy
        {
            get { return m_OrderBy; }
            set { m_OrderBy = value; }
        }

        public int OdIndex
        {
            get { return m_OdIndex; }
            set { m_OdIndex = value; }
        }

        public int DoIndex
        {
            get { return m_DoIndex; }
            set { m_DoIndex = value; }
        }

        public bool Linija
        {
            get { return m_Linija; }
            set { m_Linija = value; }
        }

        public int LinijaIndex
        {
            get { return m_LinijaIndex; }
            set { m_LinijaIndex = value; }
        }


        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        public string Footer1
        {
            get { return m_Footer1; }
            set { m_Footer1 = value; }
        }

        public string Footer2
        {
            get { return m_Footer2; }
            set { m_Footer2 = value; }
        }

        public string Footer3
        {
            get { return m_Footer3; }
            set { m_Footer3 = value; }
        }

        public string Komisija1
        {
            get { return m_Komisija1; }
            set { m_Komisija1 = value; }
        }

        public string Komisija2
        {
            get { return m_Komisija2; }
            set { m_Komisija2 = value; }
        }

        public string Komisija3
        {
            get { return m_Komisija3; }
            set { m_Komisija3 = value; }
        }

        public List<CKandidat> GetVkluciKandidati()
        {
            List<CKandidat> kandidati = new List<CKandidat>();

            return kandidati;
        }

        public List<CKandidat> GetIskluciKandidati()
        {
            List<CKandidat> kandidati = new List<CKandidat>();
            
            return kandidati;
        }

        public string GetFilterXML()
        {
            string filterXml = "";
            // SerializeToXml must assign the out parameter before it returns, so the empty
            // starting value never reaches the return statement.
            XMLSeriazible.SerializeToXml(this, out filterXml);

            return filterXml;
        }
    }
}
