/*
 * Holds connection and application settings as plain strings with defaults and no validation;
 * every setter stores whatever it is given, including null. The new-database wizard reads
 * Database, WorkYear and Server properties from its settings object and writes the engine's
 * reported version back into DatabaseVersion.
 */
namespace ZalmeDor.Database
{
    public class CXML
    {
        private string m_Server = "(local)";
        private string m_Database = "";
        private string m_WorkYear = "2007";
        private string m_Password = "YOUR_PASSWORD";
        private string m_UserID = "sa";
        private string m_Authentisation = "SQL";
        /// <summary>
        /// Same "1.0.0" that StartNewDatabase returns when creation fails before a version is
        /// reported.
        /// </summary>
        private string m_DatabaseVersion = "1.0.0";
        private string m_ApplicationVersion = "";

        public CXML()
        {
        }

        public string Server
        {
            get { return m_Server; }
            set { m_Server = value; }
        }

        public string Database
        {
            get { return m_Database; }
            set { m_Database = value; }
        }

        public string WorkYear
        {
            get { return m_WorkYear; }
            set { m_WorkYear = value; }
        }

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        public string UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }

        public string Authentisation
        {
            get { return m_Authentisation; }
            set { m_Authentisation = value; }
        }

        public string DatabaseVersion
        {
            get { return m_DatabaseVersion; }
            set { m_DatabaseVersion = value; }
        }

        public string ApplicationVersion
        {
            get { return m_ApplicationVersion; }
            set { m_ApplicationVersion = value; }
        }
    }
}
