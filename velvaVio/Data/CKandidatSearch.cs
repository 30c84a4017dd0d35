/*
 * A plain property bag with no validation and no logic of its own. A caller sets only the criteria
 * it needs and passes the object, with a property name to order by, to IDBKandidat.SearchByFilter.
 */
using System;

namespace velvaVio.Data
{
    /// <summary>
    /// Search criteria for the candidate lists. The defaults mean "no condition": every ID is -1,
    /// TipNaBoduvanje is empty and no flag is set. A NeSeVo flag turns its condition into "not in".
    /// </summary>
    public class CKandidatSearch
    {
        private int m_NacionalnostID = -1;
        /// <summary>
        /// Each of the four ID criteria has its own NeSeVo flag declared right after it.
        /// TipNaBoduvanje and Status have none.
        /// </summary>
        private bool m_NeSeVoNacionalnost;
        /// <summary>
        /// The setters store whatever they are given, so assigning null replaces the empty-string
        /// default.
        /// </summary>
        private string m_TipNaBoduvanje = "";
        private int m_NasokaID = -1;
        private bool m_NeSeVoNasoka;
        /// <summary>
        /// Status is the only criterion switched on by a separate flag instead of a sentinel value.
        /// Both start off, so a default object carries no status condition.
        /// </summary>
        private bool m_SearchPoStatus;
        private string m_Status = "";
        private int m_KategorijaNaKandidatID = -1;
        private bool m_NeSeVoKategorija;
        private int m_GradNaStudiranjeID = -1;
        private bool m_NeSeVoGrad;

        public CKandidatSearch()
        {
        }

        public int NacionalnostID
        {
            get { return m_NacionalnostID; }
            set { m_NacionalnostID = value; }
        }

        public bool NeSeVoNacionalnost
        {
            get { return m_NeSeVoNacionalnost; }
            set { m_NeSeVoNacionalnost = value; }
        }

        public string TipNaBoduvanje
        {
            get { return m_TipNaBoduvanje; }
            set { m_TipNaBoduvanje = value; }
        }

        public int NasokaID
        {
            get { return m_NasokaID; }
            set { m_NasokaID = value; }
        }

        public bool NeSeVoNasoka
        {
            get { return m_NeSeVoNasoka; }
            set { m_NeSeVoNasoka = value; }
        }

        public bool SearchPoStatus
        {
            get { return m_SearchPoStatus; }
            set { m_SearchPoStatus = value; }
        }

        public string Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public int KategorijaNaKandidatID
        {
            get { return m_KategorijaNaKandidatID; }
            set { m_KategorijaNaKandidatID = value; }
        }

        public bool NeSeVoKategorija
        {
            get { return m_NeSeVoKategorija; }
            set { m_NeSeVoKategorija = value; }
        }

        public int GradNaStudiranjeID
        {
            get { return m_GradNaStudiranjeID; }
            set { m_GradNaStudiranjeID = value; }
        }

        public bool NeSeVoGrad
        {
            get { return m_NeSeVoGrad; }
            set { m_NeSeVoGrad = value; }
        }
    }
}
