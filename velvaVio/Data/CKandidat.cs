/*
 * Holds one candidate record as a set of mutable fields behind plain get/set properties, with no
 * validation and no derived values. Each scalar id (OpstinaID, StrukaID and the others) is stored
 * next to a lookup object of the matching type, and nothing links the two, so a caller that
 * changes one must update the other itself. Strings start empty and lookup objects start as fresh
 * instances, so reads on a new object return non-null values until a setter is given null.
 */
using System;
using System.Collections.Generic;

namespace velvaVio.Data
{
    public class CKandidat
    {
        KandidatPolEnum m_Pol;
        KandidatStatusEnum m_Status;

        /// <summary>
        /// No enum field is initialized, so a new candidate starts with each enum's zero-valued
        /// member.
        /// </summary>
        KandidatTipNaBoduvanjeEnum m_TipNaBodiranje;

        /// <summary>
        /// These two ids start at 0, while ID and the other id fields start at -1, so a check for
        /// an unassigned id must treat them differently.
        /// </summary>
        int m_KategorijaNaKandidatID;
        int m_GradNaStudiranjeID;
        /// <summary>
        /// -1 is the starting value until a caller assigns an ID; the constructor does not change
        /// it.
        /// </summary>
        int m_ID = -1;
        string m_UpisenBroj = "";
        string m_EMBG = "";
        string m_Prezime = "";
        string m_TatkovoIme = "";
        string m_Ime = "";
        string m_Telefon = "";
        string m_Adresa = "";
        int m_OpstinaID = -1;
        int m_StrednoUcilisteID = -1;
        int m_StrukaID = -1;
        int m_NacionalostID = -1;

        /// <summary>
        /// Each lookup object is created here, so its getter returns a non-null instance on a fresh
        /// candidate. Its contents come only from that type's default constructor and are not tied
        /// to the matching id field.
        /// </summary>
        CGradNaStudiranje m_GradNaStudiranje = new CGradNaStudiranje();
        CKategorijaNaKandidat m_KategorijaNaKandidat = new CKategorijaNaKandidat();
        COpstina m_Opstina = new COpstina();
        CStrednoUciliste m_SrednoUciliste = new CStrednoUciliste();
        CStruka m_Struka = new CStruka();
        CNacionalnost m_Nacionalnost = new CNacionalnost();
        CBodiranje m_Bodiranje = new CBodiranje();
        /// <summary>
        /// The getter returns this same list, so callers add or remove entries in place; the setter
        /// replaces the reference outright.
        /// </summary>
        List<CNasoka> m_Nasoki = new List<CNasoka>();
        string m_Fakultet = "";
        /// <summary>
        /// Dates and places are kept as free text with no parsing, so any string is accepted.
        /// </summary>
        string m_UpisenRok = "";
        string m_DatumNaRajgnje = "";
        string m_MestoNaRajgajne = "";
        string m_DrazavaNaRajgajne = "";
        string m_MestoNaZaiveenje = "";
        string m_Drzavjanstvo = "";
        string m_PrethodnoObrazovanie = "";
        string m_DatumNaPrijavuvanje = "";

        public CKandidat()
        {
            // Stamps the application date when the object is built, using the current culture's
            // short date pattern. The text therefore depends on the machine's culture settings and
            // holds no time part. A record filled from elsewhere must overwrite it through the
            // setter.
            m_DatumNaPrijavuvanje = DateTime.Now.ToShortDateString();
        }

        ~CKandidat()
        {
        }

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Six properties carry this attribute: UpisenBroj, EMBG, Prezime, TatkovoIme, Ime and
        /// Status. Each attribute pairs its property with the given column-name string.
        /// </summary>
        [KandidatCollumnAtrribute("STR_UPISEN_BROJ")]
        public string UpisenBroj
        {
            get { return m_UpisenBroj; }
            set { m_UpisenBroj = value; }
        }

        [KandidatCollumnAtrribute("STR_EMBG")]
        public string EMBG
        {
            get { return m_EMBG; }
            set { m_EMBG = value; }
        }

        [KandidatCollumnAtrribute("STR_PREZIME")]
        public string Prezime
        {
            get { return m_Prezime; }
            set { m_Prezime = value; }
        }

        [KandidatCollumnAtrribute("STR_TATKOVO_IME")]
        public string TatkovoIme
        {
            get { return m_TatkovoIme; }
            set { m_TatkovoIme = value; }
        }

        [KandidatCollumnAtrribute("STR_IME")]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }

        public KandidatPolEnum Pol
        {
            get { return m_Pol; }
            set { m_Pol = value; }
        }

        public string Adresa
        {
            get { return m_Adresa; }
            set { m_Adresa = value; }
        }

        public string Telefon
        {
            get { return m_Telefon; }
            set { m_Telefon = value; }
        }

        /// <summary>
        /// Setting this id does not touch the Opstina object; the two stay out of step until the
        /// caller updates both.
        /// </summary>
        public int OpstinaID
        {
            get { return m_OpstinaID; }
            set { m_OpstinaID = value; }
        }

        public int StrednoUcilisteID
        {
            get { return m_StrednoUcilisteID; }
            set { m_StrednoUcilisteID = value; }
        }

        public int StrukaID
        {
            get { return m_StrukaID; }
            set { m_StrukaID = value; }
        }

        [KandidatCollumnAtrribute("STR_STATUS")]
        public KandidatStatusEnum Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        /// <summary>
        /// Backed by m_NacionalostID, which starts at -1 and is independent of the Nacionalnost
        /// object.
        /// </summary>
        public int NacionalnostID
        {
            get { return m_NacionalostID; }
            set { m_NacionalostID = value; }
        }

        public KandidatTipNaBoduvanjeEnum TipNaBodiranje
        {
            get { return m_TipNaBodiranje; }
            set { m_TipNaBodiranje = value; }
        }

        public COpstina Opstina
        {
            get { return m_Opstina; }
            set { m_Opstina = value; }
        }

        public CNacionalnost Nacionalnost
        {
            get { return m_Nacionalnost; }
            set { m_Nacionalnost = value; }
        }

        public CStrednoUciliste StrednoUciliste
        {
            get { return m_SrednoUciliste; }
            set { m_SrednoUciliste = value; }
        }

        public CStruka Struka
        {
            get { return m_Struka; }
            set { m_Struka = value; }
        }

        public CBodiranje Bodiranje
        {
            get { return m_Bodiranje; }
            set { m_Bodiranje = value; }
        }

        public List<CNasoka> Nasoki
        {
            get { return m_Nasoki; }
            set { m_Nasoki = value; }
        }

        /// <summary>
        /// Starts at 0 and is not kept in step with the KategorijaNaKandidat object.
        /// </summary>
        public int KategorijaNaKandidatID
        {
            get { return m_KategorijaNaKandidatID; }
            set { m_KategorijaNaKandidatID = value; }
        }

        public int GradNaStudiranjeID
        {
            get { return m_GradNaStudiranjeID; }
            set { m_GradNaStudiranjeID = value; }
        }

        public CKategorijaNaKandidat KategorijaNaKandidat
        {
            get { return m_KategorijaNaKandidat; }
            set { m_KategorijaNaKandidat = value; }
        }

        public CGradNaStudiranje GradNaStudiranje
        {
            get { return m_GradNaStudiranje; }
            set { m_GradNaStudiranje = value; }
        }

        public string Fakultet
        {
            get { return m_Fakultet; }
            set { m_Fakultet = value; }
        }

        public string UpisenRok
        {
            get { return m_UpisenRok; }
            set { m_UpisenRok = value; }
        }

        public string PrethodnoObrazovanie
        {
            get { return m_PrethodnoObrazovanie; }
            set { m_PrethodnoObrazovanie = value; }
        }

        /// <summary>
        /// Holds the date stamped by the constructor unless a caller overwrites it, and no format
        /// is enforced on the new value.
        /// </summary>
        public string DatumNaPrijavuvanje
        {
            get { return m_DatumNaPrijavuvanje; }
            set { m_DatumNaPrijavuvanje = value; }
        }

        public string Drzavjanstvo
        {
            get { return m_Drzavjanstvo; }
            set { m_Drzavjanstvo = value; }
        }

        public string MestoNaZaiveenje
        {
            get { return m_MestoNaZaiveenje; }
            set { m_MestoNaZaiveenje = value; }
        }

        /// <summary>
        /// Stored as text, so ordering or comparing these values is done on characters, not on
        /// dates.
        /// </summary>
        public string DatumNaRajgnje
        {
            get { return m_DatumNaRajgnje; }
            set { m_DatumNaRajgnje = value; }
        }

        public string MestoNaRajgajne
        {
            get { return m_MestoNaRajgajne; }
            set { m_MestoNaRajgajne = value; }
        }

        /// <summary>
        /// Like the other text fields, this starts as an empty string and accepts null through the
        /// setter.
        /// </summary>
        public string DrazavaNaRajgajne
        {
            get { return m_DrazavaNaRajgajne; }
            set { m_DrazavaNaRajgajne = value; }
        }

    }
}
