using System;
using System.Data.SqlClient;
using System.Diagnostics;

using EvtaDor.DBSyn.Engine;
using ZalmeDor.Database.Connection;
using ZalmeDor.Database.Newdatabase;
using ZalmeDor.Database.Updatedatabase;

namespace ZalmeDor.Database
{
	public class daldaLin
	{
		public static ConfigCollection m_Config;
		public static CXML m_CXML = null;

		public static string BaseDatabase = "dbZalmeDorPelvadex";
		public static string DBID = "{AFB22A61-6C48-4915-9616-666645A2F8B9}";

		/// <summary>
		/// Recursion has no depth limit: it repeats until master opens or the user cancels the
		/// server dialog, so each OK from the dialog costs one more stack frame.
		/// </summary>
		public static bool Check()
		{
			if(ProveriKonekcia()) //Ako imame konekcija vo baza
			{
				// A reachable working-year database is checked for an upgrade; a missing or
				// unreachable one sends the user to the create wizard instead.
				if(ProveriBaza()) //Ako imame konekcija so working year baza, update
					return UpdateDatabase();
				else //Ako nemame konekcija so working year baza, creiraj nova
					return NovaBaza();
			}
			else
			{
				//Select SQL Server
				if(SelectSQLServer()) // Povikaj se rekurzivno
					return Check();
				else
					return false;
			}
		}
		/// <summary>
		/// Проверува ако има конекција со SQL Server и дали Auth. методот 
		/// е соодветниот на конфигурациониот xml.
		/// </summary>
		private static bool ProveriKonekcia()
		{
			SqlConnection objConn = null;
			bool result = false;
			try
			{
				//1. Zemi go config za Database od ZalmeDor.cfg (Xml)
				m_Config = GetConfigFromXML();

				//2. Kreiraj connecctionString za konekcija so "master"
				string connectionString = CreateConnectionString(m_Config, "master");
				objConn = new SqlConnection(connectionString);
				objConn.Open();
				result = true;
			}
			catch(Exception ex)
			{
				result = false;
				string str_ex = string.Format("daldaLin: {0}\nError:\n{1}","ProveriKonekcia",ex.Message);
				EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, str_ex, EventLogEntryType.Error);
			}
			finally
			{
				//Zatvori ja konekcijata
				if( objConn != null )
				{
					if( objConn.State == System.Data.ConnectionState.Open )
						objConn.Close();

					objConn.Dispose();
					objConn = null;
				}
			}

			return result;
		}

		private static string CreateConnectionString(ConfigCollection config,string dataBase)
		{
			// Returns an empty string when no config could be read; opening a connection with it
			// then fails and is logged by the caller.
			if(config == null) return string.Empty;
			
			string serverDataSource = (string) config["Server"];
			string database = (string) config["Database"];
			string authorization = (string) config["Authorization"];
			string userName = (string) config["UserName"];
			string password = (string) config["Password"];
			string workYear = (string) config["WorkYear"];

			//Формираме: dbZalmeDorPelvadex_2007 или dbZalmeDorPelvadex_2008
			if(!string.IsNullOrEmpty(workYear)) database += workYear;

			//Ако е парам:
			if(!string.IsNullOrEmpty(dataBase)) database = dataBase;

			string connectionString = string.Empty;

			// Any value other than empty or "win" in any case selects SQL login with the stored
			// user name and password.
			if(string.IsNullOrEmpty(authorization) || authorization.ToLower() == "win")
				authorization = "win";

			if(authorization == "win")
			{
				connectionString = string.Format("data source={0};Integrated Security=SSPI;Initial Catalog={1}",
					serverDataSource,database);
			}
			else
			{
				connectionString = string.Format(@"Data Source={0};Initial Catalog={1};" +
					"User ID={2};Password={3}",
					serverDataSource,database,userName,password);
			}

			return connectionString;
		}
		/// <summary>
		/// Ja zema Confgiguracijata od ZalmeDor.cfg
		/// </summary>
		private static ConfigCollection GetConfigFromXML()
		{
			//1.1 Get CXML object from CXML.cs
			m_CXML = DatabaseXML.Get();
			// Null means the config file could not be read; m_CXML is left null, so later steps
			// that use it throw and are caught.
			if(m_CXML == null) return null;

			ConfigCollection config = new ConfigCollection();
			config.Add("Server",m_CXML.Server);
			config.Add("Database",m_CXML.Database);
			config.Add("Authorization",m_CXML.Authentisation);
			config.Add("UserName",m_CXML.UserID);
			config.Add("Password",m_CXML.Password);
			// WorkYear
			config.Add("WorkYear",m_CXML.WorkYear);

			return config;
		}

		/// <summary>
		/// Селектирање на SQL Server
		/// </summary>
		private static bool SelectSQLServer()
		{
			bool result = false;
			try
			{
				FrmWizard form = new FrmWizard();
				form.AddWizardControl(new FindSQLServers());
				form.SetFormIcon("ICO_Select_SQLServer");
				form.SetTitleText("STR_Select_SQLServer");
				form.SetMesageText("STR_Select_SQLServer_Msg");

				if( form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					result = true;
			}
			catch(Exception ex)
			{
				result = false;
				string str_ex = string.Format("daldaLin: {0}\nError:\n{1}","SelectSQLServer",ex.Message);
				EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, str_ex, EventLogEntryType.Error);
			}
			
			return result;
		}

		/// <summary>
		/// Провери дали постои точната база (со workyear-от)
		/// </summary>
		private static bool ProveriBaza()
		{
			SqlConnection objConn = null;
			bool result = false;
			try
			{
				//1. Izvadi ja bazata od CXML
				//2. Сostruiraj connectionlist
				string database = m_CXML.Database + m_CXML.WorkYear;
				string connectionString = CreateConnectionString(m_Config, database);

				//3. Конектирај се
				objConn = new SqlConnection(connectionString);
				
				//testiraj ja baza
				objConn.Open();
				result = true;
			}
			catch(Exception ex)
			{
				result = false;
				string str_ex = string.Format("daldaLin: {0}\nError:\n{1}","ProveriBaza",ex.Message);
				EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, str_ex, EventLogEntryType.Error);
			}
			finally
			{
				//Zatvori ja konekcijata
				if( objConn != null )
				{
					if( objConn.State == System.Data.ConnectionState.Open )
						objConn.Close();

					objConn.Dispose();
					objConn = null;
				}
			}

			return result;
		}

		/// <summary>
		/// Отвори форма за нова база.
		/// </summary>
		private static bool NovaBaza()
		{
			bool result = false;
			try
			{
				FrmWizard form = new FrmWizard();
				form.AddWizardControl(new NewdatabaseWizard());
				form.SetFormIcon("ICO_NewDatabase");
				form.SetTitleText("STR_NewDatabase");
				form.SetMesageText("STR_NewDatabaseMsg");

				// Only an OK result counts as success; cancel or close makes Check return false.
				if( form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
         result = true;
			}
			catch(Exception ex)
			{
				result = false;
				string str_ex = string.Format("daldaLin: {0}\nError:\n{1}","NovaBaza",ex.Message);
				EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, str_ex, EventLogEntryType.Error);
			}

			return result;
		}

		/// <summary>
		/// Ако постои таа базата, повикај UpdateDatabase
		/// </summary>
		private static bool UpdateDatabase()
		{
			SqlConnection objConn = null;
			bool result = false;
			string dbVersion = "";

			try
			{
				//1. Izvadi ja bazata od CXML
				//2. Сostruiraj connectionlist
				string database = m_CXML.Database + m_CXML.WorkYear;
				string connectionString = CreateConnectionString(m_Config, database);

				//3. Konekcija so baza
				objConn = new SqlConnection(connectionString);
				objConn.Open();

				//4. Провери ја верзијата во DBVersion
				dbVersion = SQLQuery.GetDatabaseVersion(objConn);

				// Any difference, older or newer, opens the upgrade wizard; equal strings mean no
				// work.
				if(dbVersion != m_CXML.DatabaseVersion)
				{
					//5. Отвори форма за Update на базата
					FrmWizard form = new FrmWizard();
					// The found version is passed on so the wizard knows which database version it
					// is upgrading from.
					form.AddWizardControl(new UpdatedatabaseWizard(dbVersion));
					form.SetFormIcon("ICO_UpdateDatabase");
					form.SetTitleText("STR_UpdateDatabase");
					form.SetMesageText("STR_UpdateDatabaseMsg");

					if( form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						result = true;

				}
				else
				{
					//Baza e v redu
					result = true;
				}
			}
			catch(Exception ex)
			{
				result = false;
				string str_ex = string.Format("daldaLin: {0}\nError:\n{1}","UpdateDatabase",ex.Message);
				EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, str_ex, EventLogEntryType.Error);
			}
			finally
			{
				//Zatvori ja konekcijata
				if( objConn != null )
				{
					if( objConn.State == System.Data.ConnectionState.Open )
						objConn.Close();

					objConn.Dispose();
					objConn = null;
				}
			}

			return result;
		}

		/// <summary>
		/// Rereads the config file on each call and also replaces the static m_CXML.
		/// </summary>
		public static string CreateConnectionString(string dataBaseName)
		{
			return CreateConnectionString(GetConfigFromXML(), dataBaseName);
		}
	}
}
