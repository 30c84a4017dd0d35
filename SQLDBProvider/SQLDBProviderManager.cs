/*
 * Sets up the SQL Server connection for the provider framework. It takes settings from the given
 * configuration or, when none is given, from Database.xml beside the executable, then builds a
 * connection string and opens one SqlConnection. It adds both to the configuration before passing
 * it to the base manager. BaseSQLDBProvider reads those two keys, ConnectionString and Connection,
 * so the table providers share this open connection for writes and reuse the string to open their
 * own connections for reads.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using ZalmeDor;
using ZalmeDor.Security;
using ZalmeDor.DatabaseProvider;
using System.Data.SqlTypes;
using System.Windows.Forms;
using velvaVio;


namespace SQLDBProvider
{
    public class SQLDBProviderManager:AbstractDBProviderManager
    {

        SqlConnection m_Connection;
        string m_ConnectionString = "";

    	public SQLDBProviderManager()
        {
            m_Name = "SQLDBProvider";
            m_Description = "SQLDBProvider";
        }

        /// <summary>
        /// For SQL server
        /// </summary>
        public override void InitializeProvider(ZalmeDor.ConfigCollection config)
        {
        	// A null config triggers loading from Database.xml, whose element names are mapped to
        	// the keys CreateConnectionString expects.
        	if(config==null)
        		config= InicializeSQL();
        	
            try {
                this.m_ConnectionString = this.CreateConnectionString(config);

                this.m_Connection = new SqlConnection(this.m_ConnectionString);
                this.m_Connection.Open();

                // adding new config
                config.Add("ConnectionString", this.m_ConnectionString);
                config.Add("Connection", this.m_Connection);

                base.InitializeProvider(config);
                m_IsInitialized = true;
            }
            catch(Exception ex) {
                // Any failure, including a bad server or login, is wrapped in InavlidDatabase, and
                // since the base call comes after Open, the base manager is then left
                // uninitialized.
                throw new InavlidDatabase(ex);
            }

        }

        protected virtual SqlConnection Connection
        {
            get
            {
                return this.m_Connection;
            }
        }


        protected virtual string CreateConnectionString(ConfigCollection config)
        {
            string sqlServerInstance = (string)config["Server"];
            string catalog = (string)config["Database"];
            string authorization = (string)config["Authorization"];
            string username = (string)config["UserName"];
            string password = (string)config["Password"];
            string workDate = (string)config["WorkYear"];
            
            // WorkYear is appended to the database name: Database "Studenti" with WorkYear "24"
            // opens catalog "Studenti24", and a null or empty WorkYear leaves the name unchanged.
            catalog+=workDate;
            
            string connStr = String.Empty;
            // A null or empty value, or "win" in any case, selects Windows integrated security;
            // any other value uses the UserName and Password pair.
            if(authorization == null || authorization == String.Empty || authorization.ToLower() == "win")
                authorization = "win";
            if (authorization == "win")
            {
                connStr = String.Format("data source={0};Integrated Security=SSPI;Initial Catalog={1}",
                                              sqlServerInstance, catalog);
            }
            else
            {
                connStr = String.Format(
                    "Data Source={0};Initial Catalog={1};User ID={2};Password={3}",sqlServerInstance, catalog, username, password);
            }
            return connStr;
        }
        private ConfigCollection InicializeSQL()
        {
        	string server=string.Empty;
        	string datebase=string.Empty;
        	string workYear=string.Empty;
        	string userID=string.Empty;
        	string authorizationString= string.Empty;
        	string password=string.Empty;
        	
        	try
			{
        		string databaseXml = Application.StartupPath + @"\Database.xml";
				XmlDocument doc = new XmlDocument();
				// Clearing XmlResolver stops the loader from fetching external DTDs or entities.
				doc.XmlResolver = null;
				doc.Load(databaseXml);
				
				// Only top-level nodes are scanned, so Connection must be the document's root
				// element. A child is read only when it has content, and its trimmed text is used.
				foreach (XmlNode conn in doc.ChildNodes) 
				{
					if(conn.Name =="Connection")
					{
						foreach (XmlNode node in conn.ChildNodes) 
						{
							if(node.FirstChild!=null)
							{
								switch(node.Name)
								{
									case "Server" : server = node.FirstChild.InnerText.Trim(); break;
									case "Database" : datebase = node.FirstChild.InnerText.Trim(); break;
									case "WorkYear": workYear = node.FirstChild.InnerText.Trim(); break;
									case "Password" : password = node.FirstChild.InnerText.Trim(); break;
									// UserID feeds the UserName key and Authentisation feeds the
									// Authorization key. Absent elements stay empty strings, and
									// CreateConnectionString treats an empty Authorization as
									// Windows authentication.
									case "UserID" : userID = node.FirstChild.InnerText.Trim(); break;
									case "Authentisation" : authorizationString = node.FirstChild.InnerText.Trim(); break;
								}
							}
							
						}
						
						
					}
				}
			}
			catch(Exception ex){
				throw ex;
			}
			{
	        	ConfigCollection config = new ConfigCollection();
		        config.Add("Server", server);
		        config.Add("Database", datebase);
		        config.Add("Authorization", authorizationString);
		        config.Add("UserName", userID);
		        config.Add("Password", Encrypt.EncryptString(password));
		        config.Add("WorkYear", workYear);
		        return config;
			}        	
        }
    	
    }
}
