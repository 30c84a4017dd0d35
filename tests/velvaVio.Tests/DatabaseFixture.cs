using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using EvtaDor.DBSyn.Engine;
using Xunit;
using ZalmeDor;
using ZalmeDor.Addin;
using ZalmeDor.GUI;

namespace velvaVio.Tests
{
    /// <summary>
    /// A fresh work database created from the shipped schema file on the SQL Server stand-in, a
    /// Database.xml naming it where the providers read it (Application.StartupPath, the test host's
    /// folder under the test runner), and a program domain started as Program.Main does up to the
    /// providers: add-ins built (SQLDBProvider attaches its manager, velvaVio.Services its security service), then
    /// InitializeProvider. Tests run their code there through Create&lt;T&gt;().
    /// </summary>
    public sealed class DatabaseFixture : IDisposable
    {
        public readonly string DatabaseName = "dbTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string m_DatabaseXml = Path.Combine(Application.StartupPath, "Database.xml");
        private ProgramDomain m_Domain;

        /// <summary>Starts the program's add-ins and data providers in its domain.</summary>
        public class ProgramStart : MarshalByRefObject
        {
            public void Start()
            {
                calreNiaSingleton.WorkSpace = new ZalmeDor.Workspace.calreNia();
                PortalAddingManager.Manager.ReadAddins();
                PortalAddingManager.Manager.BuildAddins();
                oXDBProviderManager.DBProviders.InitializeProvider(null);
            }
        }

        /// <summary>The client engine of the database tools, reading the shipped schema file.</summary>
        private class Engine : CDBSynClientEngine
        {
            public string Errors = "";

            public Engine(SqlConnection conn)
            {
                m_SQL_DB_PATH = Path.Combine(TestEnv.BinDir, "PixelTVdbArchive") + Path.DirectorySeparatorChar;
                m_DBID = ZalmeDor.Database.daldaLin.DBID;
                StatusTaskHandler none = delegate { };
                CTaskHandlers h = new CTaskHandlers();
                h.StartTask = h.DoneTask = h.ResetTasks = h.UpdateStep = none;
                h.SetNrStepts = delegate { };
                h.TaskMsg = delegate { };
                h.ErrorMsg = delegate (int task, string msg) { Errors += msg; };
                TaskHandlers = h;
                Open(conn);
            }
        }

        public DatabaseFixture()
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(Path.Combine(TestEnv.BinDir, "Database.xml"));
            xml.SelectSingleNode("//Server").InnerText = "127.0.0.1," + TestEnv.SqlPort;
            string master = string.Format("Data Source=127.0.0.1,{0};Initial Catalog=master;User ID={1};Password={2}",
                TestEnv.SqlPort, xml.SelectSingleNode("//UserID").InnerText,
                ZalmeDor.Security.Encrypt.EncryptString(xml.SelectSingleNode("//Password").InnerText));
            using (SqlConnection conn = new SqlConnection(master))
            {
                conn.Open();
                Engine engine = new Engine(conn);
                string version;
                engine.CreateNewDatabase(DatabaseName, out version);
                Assert.Equal("", engine.Errors);
            }

            xml.SelectSingleNode("//Database").InnerText = DatabaseName;
            xml.SelectSingleNode("//WorkYear").InnerText = "";
            xml.Save(m_DatabaseXml);

            m_Domain = new ProgramDomain();
            Create<ProgramStart>().Start();
        }

        /// <summary>Creates T in the started program's domain.</summary>
        public T Create<T>() where T : MarshalByRefObject
        {
            return m_Domain.Create<T>();
        }

        public void Dispose()
        {
            m_Domain.Dispose();
            File.Delete(m_DatabaseXml);
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
