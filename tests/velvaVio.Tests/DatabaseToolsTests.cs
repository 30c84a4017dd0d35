/*
 * Tests the database tools against the SQL Server at TestEnv.SqlPort. A new database is created
 * from the shipped schema file and checked for its tables, version and seed rows. It is then
 * damaged and brought back by the sync engine. Finally the program is started from a copy of its
 * folder to see which start-up wizard it opens. Engine wraps the client engine with silent task
 * handlers that collect error text, and NewDatabase uses it on a master connection to make a
 * uniquely named database. Login builds each connection string from the shipped Database.xml, and
 * SqlDataDir finds the server's data folder through /proc so the backup file can be checked.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using EvtaDor.DBSyn.Data;
using EvtaDor.DBSyn.Engine;
using Xunit;

namespace velvaVio.Tests
{
    /// <summary>
    /// The database tools (ZalmeDor.Database, EvtaDor.DBSyn) against the SQL Server stand-in: new database and update from the
    /// shipped schema file, and the start-up check of the program. In the Database collection so that
    /// no other test makes or destroys windows while xdotool walks them (a BadWindow there ends xdotool
    /// in a way Mono's Process sometimes never sees, and the start-up check hangs).
    /// </summary>
    [Collection("Database")]
    public class DatabaseToolsTests
    {
        /// <summary>
        /// Path of the schema file every test reads. Engine uses its folder as the engine's
        /// database path, and the tests take the expected tables, columns and version from it.
        /// </summary>
        private static readonly string StructFile = Path.Combine(TestEnv.BinDir, "PixelTVdbArchive", "EvtaDordbArchive_Struct.dat");

        /// <summary>The client engine reading the shipped schema file (its own path is built with '\').</summary>
        private class Engine : CDBSynClientEngine
        {
            /// <summary>
            /// Collects every non-empty ErrorMsg, one per line. Tests assert that it is empty, or
            /// pass it as the failure message.
            /// </summary>
            public string Errors = "";

            public Engine(SqlConnection conn)
            {
                // Folder of the schema file, ending with the platform's directory separator.
                m_SQL_DB_PATH = Path.GetDirectoryName(StructFile) + Path.DirectorySeparatorChar;
                m_DBID = ZalmeDor.Database.daldaLin.DBID;
                StatusTaskHandler none = delegate { };
                CTaskHandlers h = new CTaskHandlers();
                // Every progress callback is a no-op, so the engine reports nothing during a test.
                h.StartTask = h.DoneTask = h.ResetTasks = h.UpdateStep = none;
                h.SetNrStepts = delegate { };
                h.TaskMsg = delegate { };
                // Empty messages are dropped, so Errors stays "" when the engine reports only
                // blanks.
                h.ErrorMsg = delegate (int task, string msg) { if (msg != "") Errors += msg + "\n"; };
                TaskHandlers = h;
                // Opened last, after the path, the database id and the handlers are all assigned.
                Open(conn);
            }
        }

        /// <summary>The user and password of the shipped Database.xml, on the stand-in's port.</summary>
        private static string Login(string database)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(Path.Combine(TestEnv.BinDir, "Database.xml"));
            return string.Format("Data Source=127.0.0.1,{0};Initial Catalog={1};User ID={2};Password={3}",
                TestEnv.SqlPort, database, xml.SelectSingleNode("//UserID").InnerText,
                ZalmeDor.Security.Encrypt.EncryptString(xml.SelectSingleNode("//Password").InnerText));
        }

        /// <summary>The stand-in's data folder: the argument after its port on its command line.</summary>
        private static string SqlDataDir()
        {
            // Scans every process's NUL-separated command line for the port number. For example,
            // arguments [..., SqlServer..., port, /some/dir] give /some/dir. Entries that cannot
            // be read are skipped.
            foreach (string proc in Directory.GetDirectories("/proc"))
            {
                string[] args;
                try { args = File.ReadAllText(Path.Combine(proc, "cmdline")).Split('\0'); }
                catch (Exception) { continue; }
                int i = Array.IndexOf(args, TestEnv.SqlPort.ToString());
                // i > 0 guarantees there is a previous argument to check for "SqlServer", and i +
                // 1 < args.Length guarantees that a folder follows.
                if (i > 0 && i + 1 < args.Length && args[i - 1].Contains("SqlServer"))
                    return args[i + 1];
            }
            // When no process matches, the result is null, and Path.Combine then throws in the
            // backup check, failing that test.
            return null;
        }

        private static string NewDatabase(SqlConnection master)
        {
            // Guid format N gives 32 hex digits, so the name is dbTools plus 8 hex digits, e.g.
            // dbTools1a2b3c4d. This keeps each run's database distinct on the shared server.
            string name = "dbTools" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string version;
            Engine engine = new Engine(master);
            // Created through the master connection; the version output is not used.
            engine.CreateNewDatabase(name, out version);
            Assert.Equal("", engine.Errors);
            return name;
        }

        private static object Scalar(SqlConnection conn, string sql)
        {
            // Returns the first column of the first row. A COUNT(*) comes back as a boxed int,
            // which Assert.Equal(1, ...) compares by value.
            return new SqlCommand(sql, conn).ExecuteScalar();
        }

        [Fact]
        public void NewDatabaseHasTheSchemaFileTablesAndSeedRows()
        {
            CDatabase schema;
            // The expected tables and version come from the same schema file the engine builds the
            // database from.
            CDBSynBaseEngine.ReadDBXML(out schema, StructFile);
            using (SqlConnection master = new SqlConnection(Login("master")))
            {
                master.Open();
                string name = NewDatabase(master);
                using (SqlConnection db = new SqlConnection(Login(name)))
                {
                    db.Open();
                    ArrayList tables = SQLQuery.GetTableNames(db, name);
                    foreach (CTable table in schema.Tables)
                        Assert.Contains(table.TABLE_NAME, tables.ToArray());
                    // The version stored in the new database must equal the schema file's
                    // DATABASE_VERZION.
                    Assert.Equal(schema.DATABASE_VERZION, SQLQuery.GetDatabaseVersion(db));
                    Assert.True(SQLQuery.isValidDatabase(db, name));
                    // Seed rows: exactly one active admin operator and exactly one UPISENROK
                    // default configuration entry.
                    Assert.Equal(1, Scalar(db, "SELECT COUNT(*) FROM tblLice WHERE Lice=N'admin' AND Aktivna='D'"));
                    Assert.Equal(1, Scalar(db, "SELECT COUNT(*) FROM tblDefaultKonfiguracija WHERE ImeID=N'UPISENROK'"));
                }
            }
        }

        [Fact]
        public void UpdateBringsAColumnBackAndWritesVersionAndBackup()
        {
            CDatabase schema;
            CDBSynBaseEngine.ReadDBXML(out schema, StructFile);
            // The last table and its last column are the ones dropped, whatever the schema file
            // holds.
            CTable table = (CTable)schema.Tables[schema.Tables.Count - 1];
            string column = ((CColumn)table.Columns[table.Columns.Count - 1]).COLUMN_NAME;
            using (SqlConnection master = new SqlConnection(Login("master")))
            {
                master.Open();
                string name = NewDatabase(master);
                using (SqlConnection db = new SqlConnection(Login(name)))
                {
                    db.Open();
                    // Damages the database by dropping that column and setting DBVERSION to 0.9,
                    // so the database carries an older version than the schema file.
                    new SqlCommand("ALTER TABLE " + table.TABLE_NAME + " DROP COLUMN " + column, db).ExecuteNonQuery();
                    new SqlCommand("UPDATE tblDBProperty SET Value='0.9' WHERE Property='DBVERSION'", db).ExecuteNonQuery();
                }

                // A fresh engine on the master connection, created after the using block has
                // closed the test's connection to the new database.
                Engine engine = new Engine(master);
                // SynDatabase runs first, then RunSynDBSQL. Each failing assert shows the engine
                // errors collected so far.
                Assert.True(engine.SynDatabase(name, schema.DATABASE_VERZION), engine.Errors);
                Assert.True(engine.RunSynDBSQL(name), engine.Errors);

                using (SqlConnection db = new SqlConnection(Login(name)))
                {
                    db.Open();
                    ArrayList columns = SQLQuery.GetTableColumns(db, name, table.TABLE_NAME);
                    Assert.Contains(columns.ToArray(), c => ((CColumn)c).COLUMN_NAME == column);
                    Assert.Equal(schema.DATABASE_VERZION, SQLQuery.GetDatabaseVersion(db));
                }
                // The backup is looked for under the server's data folder, in a C: subfolder
                // holding BACK_DB/<name>_BACKUP.bak.
                Assert.True(File.Exists(Path.Combine(SqlDataDir(), "C:", "BACK_DB", name + "_BACKUP.bak")));
            }
        }
    
        /// <summary>The window title a text id gets from the shipped English language file (else the id).</summary>
        private static string Title(string strId)
        {
            // If the file or a matching element is missing, the id itself is used as the title.
            string file = Path.Combine(TestEnv.BinDir, "Language", "velvaVio", "English.xml");
            XmlNode node = null;
            if (File.Exists(file))
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(file);
                // Any element whose ID attribute equals strId; the first match's inner text
                // becomes the window title.
                node = xml.SelectSingleNode("//*[@ID='" + strId + "']");
            }
            return node == null ? strId : node.InnerText;
        }

        /// <summary>
        /// Starts the program from a copy of its folder with the given Database.xml settings and tells
        /// whether the window titled by strId comes up.
        /// </summary>
        private static bool StartShows(string server, string database, string workYear, string version, string strId)
        {
            // Each call gets its own temp folder, so the Database.xml edits never touch the shared
            // bin folder.
            string dir = Path.Combine(Path.GetTempPath(), "velvaVioCheck" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(TestEnv.BinDir, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's relative path by cutting the BinDir prefix off, so subfolders
                // such as Language/velvaVio are recreated.
                string target = dir + file.Substring(TestEnv.BinDir.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            XmlDocument xml = new XmlDocument();
            xml.Load(Path.Combine(dir, "Database.xml"));
            // The four settings each case varies are overwritten before the program starts.
            xml.SelectSingleNode("//Server").InnerText = server;
            xml.SelectSingleNode("//Database").InnerText = database;
            xml.SelectSingleNode("//WorkYear").InnerText = workYear;
            xml.SelectSingleNode("//DatabaseVersion").InnerText = version;
            xml.Save(Path.Combine(dir, "Database.xml"));

            ProcessStartInfo start = new ProcessStartInfo("mono", "velvaVio.exe");
            start.WorkingDirectory = dir;
            start.UseShellExecute = false;
            // MONO_IOMAP=all lets Mono resolve paths written with backslashes or in a different
            // case.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process program = Process.Start(start))
            {
                try
                {
                    // Polls once a second for up to 90 seconds. It stops early if the program
                    // exits, and then the result is false.
                    for (int i = 0; i < 90 && !program.HasExited; i++)
                    {
                        Thread.Sleep(1000);
                        // xdotool prints the ids of windows whose name matches the anchored
                        // pattern ^title$, so only an exact title counts.
                        Process search = Process.Start(new ProcessStartInfo("xdotool", "search --name \"^" + Title(strId) + "$\"") { UseShellExecute = false, RedirectStandardOutput = true });
                        // Bounded: an xdotool that dies on a window closing meanwhile must not stop the test.
                        if (search.WaitForExit(5000) && search.StandardOutput.ReadToEnd().Trim() != "")
                            return true;
                    }
                    return false;
                }
                finally
                {
                    // A program that is still running is killed and waited for before its copied
                    // folder is deleted.
                    if (!program.HasExited)
                        program.Kill();
                    program.WaitForExit();
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void StartUpCheckShowsTheWizardTheDatabaseNeeds()
        {
            // Host and port in SQL Server's "host,port" form.
            string server = "127.0.0.1," + TestEnv.SqlPort;
            // No server listens on port 1 of the local host, so the program is expected to ask for
            // a SQL Server.
            Assert.True(StartShows("127.0.0.1,1", "dbTools", "x", "1.0.0", "STR_Select_SQLServer"));
            // The server is reachable, but a random work year points at no existing database, so
            // the new-database wizard is expected.
            Assert.True(StartShows(server, "dbTools", Guid.NewGuid().ToString("N"), "1.0.0", "STR_NewDatabase"));
            using (SqlConnection master = new SqlConnection(Login("master")))
            {
                master.Open();
                string name = NewDatabase(master);
                // "dbTools" plus the rest of the created name as work year point at the database
                // just made. Version 9.9.9 is not the one it carries, so the update wizard is
                // expected.
                Assert.True(StartShows(server, "dbTools", name.Substring("dbTools".Length), "9.9.9", "STR_UpdateDatabase"));
            }
        }
    }
}
