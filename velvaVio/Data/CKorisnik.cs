/*
 * A plain data holder with one string property per field and no logic. Every backing field starts
 * as an empty string, so a new object reads back "" rather than null for each of its twelve values
 * until something sets them. The setters store any value unchecked, null included.
 */
using System;

namespace velvaVio.Data
{
    /// <summary>
    /// The institution that uses the program (the single row of tblKorisnik).
    /// </summary>
    public class CKorisnik
    {
        /// <summary>
        /// KorisnikID is a string, unlike the integer IDs with a -1 default in the other data
        /// classes, so here "not set" is the empty string.
        /// </summary>
        private string m_KorisnikID = "";
        private string m_Ime = "";
        private string m_DanocenBroj = "";
        private string m_Adresa = "";
        private string m_Mesto = "";
        /// <summary>
        /// This value is held as text, so any leading zeros are kept as given.
        /// </summary>
        private string m_PostenskiBroj = "";
        private string m_Opstina = "";
        private string m_Telefon = "";
        private string m_Telefax = "";
        /// <summary>
        /// The property name is lower-case, and any binding or serialization by name will use it as
        /// written.
        /// </summary>
        private string m_email = "";
        private string m_URL = "";
        private string m_OsnovenSud = "";

        public string KorisnikID
        {
            get { return m_KorisnikID; }
            set { m_KorisnikID = value; }
        }

        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }

        public string DanocenBroj
        {
            get { return m_DanocenBroj; }
            set { m_DanocenBroj = value; }
        }

        public string Adresa
        {
            get { return m_Adresa; }
            set { m_Adresa = value; }
        }

        public string Mesto
        {
            get { return m_Mesto; }
            set { m_Mesto = value; }
        }

        public string PostenskiBroj
        {
            get { return m_PostenskiBroj; }
            set { m_PostenskiBroj = value; }
        }

        public string Opstina
        {
            get { return m_Opstina; }
            set { m_Opstina = value; }
        }

        public string Telefon
        {
            get { return m_Telefon; }
            set { m_Telefon = value; }
        }

        public string Telefax
        {
            get { return m_Telefax; }
            set { m_Telefax = value; }
        }

        public string email
        {
            get { return m_email; }
            set { m_email = value; }
        }

        public string URL
        {
            get { return m_URL; }
            set { m_URL = value; }
        }

        public string OsnovenSud
        {
            get { return m_OsnovenSud; }
            set { m_OsnovenSud = value; }
        }
    }
}
