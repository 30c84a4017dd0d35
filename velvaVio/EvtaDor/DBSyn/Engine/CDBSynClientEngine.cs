/*
 * Turns an XML description of a SQL Server schema into SQL and runs it, either to build a fresh
 * database or to bring an existing one in line with the description. CDBSynClientEngine reads the
 * XML into m_NewDatabase, builds an ordered list of command strings in m_SQLCommanList plus a
 * readable copy in m_SqlSynScript, and executes that list in one transaction on m_SqlConn,
 * reporting progress and errors through m_TaskHandlers. Callers set TaskHandlers and call Open
 * first, then either CreateNewDatabase, or SynDatabase followed by RunSynDBSQL, which executes the
 * list SynDatabase left behind.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

using ZalmeDor.Database;
using EvtaDor.DBSyn.Data;


namespace EvtaDor.DBSyn.Engine
{
    /// <summary>
    /// Several steps consume the collections of m_NewDatabase while comparing, so the model is read
    /// again from XML whenever a later step needs those collections.
    /// </summary>
    public class CDBSynClientEngine : CDBSynBaseEngine
    {

        /// <summary>
        /// Schema model parsed from the XML; null until ReadDatabase succeeds and reset to null at
        /// the start of every read. ProcessTables, ProcessTbaleColumns and the key comparisons
        /// remove items from its lists as they go.
        /// </summary>
        CDatabase m_NewDatabase;        
        /// <summary>
        /// Readable copy of the generated SQL, exposed through SQLSynScript and written to SQL.txt
        /// by SynDatabase; PrepereNewDatabase appends to it, while PrepereSynDatabase starts it
        /// afresh.
        /// </summary>
        string m_SqlSynScript;

        /// <summary>
        /// Commands the run methods execute in list order; a single entry may still hold several
        /// batches joined by " GO ".
        /// </summary>
        ArrayList m_SQLCommanList;

        /// <summary>
        /// Per-category command lists filled by the comparison methods during SynDatabase and
        /// merged by PrepereSynDatabase in a fixed order.
        /// </summary>
        ArrayList m_DeleteColumnSQL;
        ArrayList m_AddColumnSQL;
        ArrayList m_DeleteTblSQL;
        ArrayList m_AddTblSQL;     

        /// <summary>
        /// Connection used by every query; null after a failed Open, which makes CreateNewDatabase
        /// and SynDatabase return at once.
        /// </summary>
        SqlConnection m_SqlConn;

        /// <summary>
        /// Progress and error sink. It is never created here, so it must be assigned through
        /// TaskHandlers before any method that reports, including the failure path of Open.
        /// </summary>
        CTaskHandlers m_TaskHandlers;

        /// <summary>
        /// Key and index commands: the add lists run after the table and column changes, the drop
        /// lists before them (see PrepereSynDatabase).
        /// </summary>
        ArrayList m_AddPK;
        ArrayList m_DropPK;

        ArrayList m_AddFK;
        ArrayList m_DropFK;

        ArrayList m_AddIX;
        ArrayList m_DropIX;

        /// <summary>
        /// Leaves m_SqlConn and m_TaskHandlers null; only the lists and the empty script are ready
        /// after construction.
        /// </summary>
        public CDBSynClientEngine()
        {
            m_NewDatabase = null;                        
            m_SqlSynScript = string.Empty;
            
            m_SQLCommanList = new ArrayList();
                      
            m_AddColumnSQL = new ArrayList();            
            m_AddTblSQL = new ArrayList();

            m_DeleteColumnSQL = new ArrayList();            
            m_DeleteTblSQL = new ArrayList();

            m_AddPK = new ArrayList();
            m_DropPK = new ArrayList();

            m_AddFK = new ArrayList();
            m_DropFK = new ArrayList();

            m_AddIX = new ArrayList();
            m_DropIX = new ArrayList();

        }

        /// <summary>
        /// Adopts an existing connection as is, without opening it, so the caller decides its open
        /// state and current database.
        /// </summary>
        public void Open(SqlConnection  sqlConn)
        {
            m_SqlConn = sqlConn;
        }

        //+++
        public void Open(string sqlServer, string sqlDB)
        {
            // Builds the connection string from the database name alone, because sqlServer is not
            // passed on, then opens a new connection. Any failure leaves m_SqlConn null and
            // reports the message on task 1.
            try
            {
                // Example: Open(server, null) and Open(server, "") both connect to master.
                if ((sqlDB == null) || (sqlDB == string.Empty))
                {
                    sqlDB = "master";
                }
                else
                {
                    // "DEFAULT" becomes the model's NAME only when an XML file was already read;
                    // before that, the literal text DEFAULT is passed on as the database name.
                    if (sqlDB == "DEFAULT")
                    {
                        if (m_NewDatabase != null)
                        {
                            sqlDB = m_NewDatabase.NAME;
                        }
                    }
                }
                string cons = ZalmeDor.Database.daldaLin.CreateConnectionString(sqlDB); 

                m_SqlConn = new SqlConnection(cons);
                m_SqlConn.Open();

            }
            catch(Exception ex)
            {
                m_SqlConn = null;
                m_TaskHandlers.ErrorMsg(1,string.Format("Connection fail: {0}",ex.Message));  
            }

        }

        // +++   
        public void ReadDatabase()
        {
            // Joins the base path and the file name without adding a separator, so m_SQL_DB_PATH
            // must already end with one for the file to be found.
            ReadDatabase(m_SQL_DB_PATH + m_SQL_DB_FILE_NAME);
        }

        /// <summary>
        /// Clears the model and the pending commands first, so after a failed read m_NewDatabase is
        /// null; callers test that instead of the returned flag.
        /// </summary>
        public bool ReadDatabase(string xmlFile)
        {
            bool ret = true;
            m_NewDatabase = null;
            m_SQLCommanList.Clear();

           try
            {               
                // ReadDBXML fills m_NewDatabase through the out argument; any exception is
                // reported on task 1 and becomes a false return.
                CDBSynBaseEngine.ReadDBXML(out m_NewDatabase, xmlFile);

            }
            catch (Exception ex)
            {
                m_TaskHandlers.ErrorMsg(1,ex.Message);
                ret = false;
            }
            return ret;
        }


        //+++ 
        public void CreateNewDatabase(string datdaBaseName,out string version)
        {

            // "1.0.0" is what the caller gets back when there is no connection or the XML cannot
            // be read; otherwise version becomes the XML's DATABASE_VERZION.
            version = "1.0.0";
            if (m_SqlConn == null){return;}

            // Clears any earlier error text and resets task progress before a new run.
            m_TaskHandlers.ErrorMsg(1, string.Empty);
            m_TaskHandlers.ResetTasks(1);

            ReadDatabase(m_SQL_DB_PATH + m_SQL_DB_FILE_NAME);

            if (m_NewDatabase == null){ return;}


            version = m_NewDatabase.DATABASE_VERZION;

            // Example: with NAME "Shop" in the XML, CreateNewDatabase("DEFAULT", out v) creates
            // Shop.
            if (datdaBaseName == "DEFAULT")
            {
                datdaBaseName = m_NewDatabase.NAME;
            }

            // Names are compared after trimming, with case as is (see isDatabaseExist); a match
            // stops the run before any SQL is built.
            if (isDatabaseExist(datdaBaseName))
            {
                m_TaskHandlers.ErrorMsg(1, "DATABASE EXIST");
                return;
            }

            m_SQLCommanList.Clear();

            //Start Task1
            m_TaskHandlers.StartTask(1);
            // Nine steps: the UpdateStep below plus the eight category steps inside
            // PrepereNewDatabase.
            m_TaskHandlers.SetNrStepts(1, 9);
            m_TaskHandlers.UpdateStep(1);

            // PrepereNewDatabase has no path that returns false, so task 2 follows once the list
            // is built; only an exception while executing keeps DONE from being shown.
            if (PrepereNewDatabase())
            {
                m_TaskHandlers.DoneTask(1);
                m_TaskHandlers.StartTask(2);
                // The task 2 step budget is sized from the list just built, so it has to be set
                // after PrepereNewDatabase.
                m_TaskHandlers.SetNrStepts(2, m_SQLCommanList.Count + 2);
                if (RunNewDatabaseSQlComands(datdaBaseName))
                {
                    m_TaskHandlers.DoneTask(2);
                    m_TaskHandlers.TaskMsg(2, "DONE");
                }
            }

        }

        //+++
        private bool PrepereNewDatabase()
        {
            // Builds the full creation list in dependency order: tables, then primary keys,
            // foreign keys and indexes, then functions, procedures and views, then data rows. Keys
            // follow tables because they reference them, and foreign keys follow primary keys
            // because a foreign key needs the referenced key to exist. The result is always true.
            bool ret = true;

            string commandStr = string.Empty;

            CDatabase newdb = m_NewDatabase;

            // Each object's SQL text goes raw into the script but is normalized by
            // PrepereCommandSTR before it enters the command list.
            foreach (CTable tbl in newdb.Tables)
            {
                m_SqlSynScript = m_SqlSynScript + tbl.ADDStr;                
                commandStr = PrepereCommandSTR(tbl.ADDStr);
                m_SQLCommanList.Add(commandStr);
            }

            m_TaskHandlers.UpdateStep(1);

            foreach (CPK pk in newdb.PK_KEYS)
            {
                m_SqlSynScript = m_SqlSynScript + pk.ADDStr;
                commandStr = PrepereCommandSTR(pk.ADDStr);
                m_SQLCommanList.Add(commandStr);
            }

            m_TaskHandlers.UpdateStep(1);

            foreach (CFK fk in newdb.FK_KEYS)
            {
                m_SqlSynScript = m_SqlSynScript + fk.ADDStr;
                commandStr = PrepereCommandSTR(fk.ADDStr);
                m_SQLCommanList.Add(commandStr);
            }

            m_TaskHandlers.UpdateStep(1);

            foreach (CIX ix in newdb.IX_KEYS)
            {
                m_SqlSynScript = m_SqlSynScript + ix.ADDStr;
                commandStr = PrepereCommandSTR(ix.ADDStr);
                m_SQLCommanList.Add(commandStr);
            }

            m_TaskHandlers.UpdateStep(1);

            // Functions, procedures and views each contribute a DROP and then an ADD command, so
            // every such object yields two list entries.
            foreach (CUFunction func in newdb.USER_FUNC)
            {
                m_SqlSynScript = m_SqlSynScript + func.DROPStr;
                commandStr = PrepereCommandSTR(func.DROPStr);
                m_SQLCommanList.Add(commandStr);

                m_SqlSynScript = m_SqlSynScript + func.ADDStr;
                commandStr = PrepereCommandSTR(func.ADDStr);
                m_SQLCommanList.Add(commandStr);
            }

            m_TaskHandlers.UpdateStep(1);

            foreach (CSProcedure poc in newdb.STORED_POC)
            {
                m_SqlSynScript = m_SqlSynScript + poc.DROPStr;
                commandStr = PrepereCommandSTR(poc.DROPStr);
                m_SQLCommanList.Add(commandStr);

                m_SqlSynScript = m_SqlSynScript + poc.ADDStr;
                commandStr = PrepereCommandSTR(poc.ADDStr);
                m_SQLCommanList.Add(commandStr);
            }

            m_TaskHandlers.UpdateStep(1);
 
            foreach (CView view in newdb.VIEWS)
            {
                m_SqlSynScript = m_SqlSynScript + view.DROPStr;
                commandStr = PrepereCommandSTR(view.DROPStr);
                m_SQLCommanList.Add(commandStr); 

                m_SqlSynScript = m_SqlSynScript + view.ADDStr;
                commandStr = PrepereCommandSTR(view.ADDStr);
                m_SQLCommanList.Add(commandStr);
            }

            m_TaskHandlers.UpdateStep(1);

            // Builds one INSERT per CTblData: the UslovStr text, then column names and values in
            // ROWS order. Example: UslovStr U, table T, rows (A,1) and (B,'x') give "U INSERT INTO
            // T (A,B) VALUES (1,'x')". RowValue is inserted verbatim through ToString, so it must
            // already be a SQL literal.
            foreach (CTblData tblData in newdb.TblData)
            {
                string dataStr = tblData.UslovStr + " ";
                
                dataStr = dataStr + "INSERT INTO " + tblData.TABLE_NAME+ " (";

                foreach (CROW values in tblData.ROWS)
                {
                    dataStr = dataStr + values.ColumnName;
                    dataStr = dataStr + ",";
                }

                // Drops the trailing comma the loop leaves; with no rows nothing is removed and
                // the text becomes "T () VALUES ()".
                if (dataStr.EndsWith(","))
                {
                    dataStr = dataStr.Remove(dataStr.Length - 1, 1);
                }

                dataStr = dataStr + ") VALUES (";

                foreach (CROW values in tblData.ROWS)
                {
                    dataStr = dataStr + values.RowValue.ToString();
                    dataStr = dataStr + ",";
                }

                if (dataStr.EndsWith(","))
                {
                    dataStr = dataStr.Remove(dataStr.Length - 1, 1);
                }

                dataStr = dataStr + ")";

                // Data commands skip PrepereCommandSTR, and in the script they get a leading
                // newline rather than a trailing one.
                m_SQLCommanList.Add(dataStr);
                m_SqlSynScript = m_SqlSynScript + "\n" + dataStr;
            }

            m_TaskHandlers.UpdateStep(1);

            return ret;
        }

        //+++
        private bool RunNewDatabaseSQlComands(string dbName)
        {
            // Creates dbName, then runs every list entry inside one transaction on the same
            // connection. On failure it rolls back, reports on task 2, shows the failing command
            // text in a message box and returns false.
            bool ret = true;

            SqlCommand sqlCommand = m_SqlConn.CreateCommand();

            SqlTransaction sqlTransaction = null;

            sqlCommand.Connection = m_SqlConn;

            // The name is bracket-quoted with ] doubled for CREATE, and double-quoted with "
            // doubled for USE. Example: a]b becomes [a]]b].
            string strDB = "CREATE DATABASE  [" + (dbName ?? string.Empty).Replace("]", "]]") + "] COLLATE Macedonian_CI_AS";
            string strUSE = "USE \"" + (dbName ?? string.Empty).Replace("\"", "\"\"") + "\"";
            string strCommand = string.Empty;

                try
                {

                    #region Create db
                    // CREATE DATABASE runs before the transaction begins, since SQL Server does
                    // not allow it inside one; a later rollback therefore undoes the objects but
                    // leaves the database itself in place.
                    sqlCommand.CommandText = strDB;
                    sqlCommand.ExecuteNonQuery();
                    m_TaskHandlers.UpdateStep(2);
                    #endregion

                    sqlTransaction = m_SqlConn.BeginTransaction();
                    sqlCommand.Transaction = sqlTransaction;


                    #region USE
                    // USE switches the connection to the new database so unqualified object names
                    // in the list resolve there.
                    sqlCommand.CommandText = strUSE;
                    sqlCommand.ExecuteNonQuery();
                    m_TaskHandlers.UpdateStep(2);
                    #endregion

                    foreach (string CmdStr in m_SQLCommanList)
                    {
                        #region EXECUT COMMAND
                        strCommand = CmdStr;
                        string[] commands = null;
                        // An entry still holding " GO " is split into separate batches, because GO
                        // is not SQL and the server would reject it. Example: "A GO B " becomes
                        // "A\nB " and runs as A, then B. The split also breaks on any other
                        // newline left in the entry.
                        if (strCommand.IndexOf(" GO ") >= 0)
                        {
                            strCommand = strCommand.Replace(" GO ", "\n");
                            commands = strCommand.Split('\n');
                        }

                        // A single piece runs the untouched original text; either way each list
                        // entry counts as one progress step, however many batches it holds.
                        if ((commands == null) || (commands.Length == 1))
                        {
                            sqlCommand.CommandText = CmdStr;
                            sqlCommand.ExecuteNonQuery();
                            m_TaskHandlers.UpdateStep(2);
                        }
                        else
                        {
                            foreach (string cmd in commands)
                            {
                                sqlCommand.CommandText = cmd;
                                sqlCommand.ExecuteNonQuery();
                            }
                            m_TaskHandlers.UpdateStep(2);
                        }
                        #endregion
                    }


                    sqlTransaction.Commit(); 
                    m_TaskHandlers.UpdateStep(2);

                }
                catch (Exception ex)
                {
                    ret = false;

                    if (sqlTransaction != null)
                    {
                        sqlTransaction.Rollback();
                    }
                    m_TaskHandlers.ErrorMsg(2, ex.Message);

                    // strCommand is empty if CREATE DATABASE or USE failed, and otherwise holds
                    // the last entry taken from the list, after its GO replacement if it had one.
                    MessageBox.Show(strCommand);
                }

                return ret;
               
        }


        //+++
        private string PrepereCommandSTR(string commandStr)
        {
            // Normalizes an object's SQL text into one line: when it ends with a newline, every
            // newline becomes a space in one pass, since none remain afterwards; then the text is
            // trimmed and a final GO is cut off. Example: "A\nGO\nB\nGO\n" gives "A GO B ", which
            // the run methods split into A and B. Text not ending in a newline keeps its newlines.
            string newStr = commandStr;
            while(newStr.EndsWith("\n"))
            {
                newStr = newStr.Replace("\n", " ");
            }
            
            newStr = newStr.Trim();
            // Removes exactly the last two characters, so the space before GO stays in the result.
            if (newStr.EndsWith("GO"))
            {
                int index = newStr.Length -2;
                int count = 2;
                newStr = newStr.Remove(index, count);
            }

            return newStr; 
        }

        //+++
        private bool isDatabaseExist(string dataBaseName)
        {
            // Looks for dataBaseName among the server's database names, trimming both sides and
            // comparing case as is; a null list counts as not found.
            bool ret = false;
            ArrayList names = null;

            names = SQLQuery.GetDatabasNames(m_SqlConn);

            if (names != null)
            {
                foreach (string name in names)
                {
                    if (name.Trim() == dataBaseName.Trim())
                    {
                        ret = true;
                        break;
                    }                        
                }
            }

            return ret;
        }


        private bool isValidDatabase(string dataBaseName)
        {
            // Asks SQLQuery whether the named database qualifies for updating; an exception is
            // reported on task 1 and yields false.
            bool ret = false;

            try
            {
                ret = SQLQuery.isValidDatabase(m_SqlConn, dataBaseName);
            }
            catch (Exception ex)
            {
                m_TaskHandlers.ErrorMsg(1, "Internal error!  " + ex.Message);
              
            }

            return ret;
        }


        private bool isValidVersion(string version)
        {
            // Same kind of check for a version string, but exceptions are swallowed and read as
            // false.
            bool ret = false;

            try
            {
                ret = SQLQuery.isValidVersion(m_SqlConn, version);

            }
            catch
            {}

            return ret;
        }

        #region PROPERTIS

        /// <summary>
        /// Must be set before Open(string, string) or any run method, since those report through it
        /// without a null check.
        /// </summary>
        public CTaskHandlers TaskHandlers
        {
            get { return m_TaskHandlers; }
            set { m_TaskHandlers = value; }
        }

        /// <summary>
        /// Readable script of the last build; read-only from outside.
        /// </summary>
        public string SQLSynScript
        {
            get { return m_SqlSynScript; }

        }
        #endregion


        #region BACKUP

        /// <summary>
        /// Creates a disk dump device for the database if one is missing and backs the database up
        /// to it, counting each of the two steps on task 1. Leaves the connection on master. Any
        /// failure is reported on task 1 and returns false.
        /// </summary>
        public bool BackupDatabase(string DatabaseName,string FilePath)
        {
            bool ret = true;
            try
            {
                string tempDBName = DatabaseName + "_DEVICE";
                string BacFileName = Path.Combine(FilePath, DatabaseName + "_BACKUP.bak");

                #region CreateDeviceQuery

                // The dump device is created in master only if no device with that name exists
                // yet. Its name is the database name plus "_DEVICE", and its file is the database
                // name plus "_BACKUP.bak" in the given folder.
                string query1 = "USE master " +
                                "if NOT EXISTS (SELECT name FROM master..sysdevices WHERE name=@DeviceName) " +
                                "EXEC sp_addumpdevice 'disk', @DeviceName, @FileName ";

                #endregion

                // The device query also starts with USE master; switching here as well keeps the
                // connection in master for the backup query that follows.
                m_SqlConn.ChangeDatabase("master");

                SqlCommand cmdCreateDevice = new SqlCommand(query1, m_SqlConn);
                // Device and file names travel as parameters rather than being spliced into the
                // query text.
                cmdCreateDevice.Parameters.Add("@DeviceName", SqlDbType.NVarChar).Value = tempDBName;
                cmdCreateDevice.Parameters.Add("@FileName", SqlDbType.NVarChar).Value = BacFileName;
                cmdCreateDevice.CommandTimeout = 180;
                cmdCreateDevice.ExecuteNonQuery();
                m_TaskHandlers.UpdateStep(1);


                #region BackupQuery

                // BACKUP DATABASE accepts variables for both the database and the device name;
                // WITH INIT overwrites earlier backup sets on the device, so the file holds only
                // the latest backup.
                string query2 = "BACKUP DATABASE @DatabaseName TO @tempDBName WITH INIT";

                #endregion

                SqlCommand cmdBackupDevice = new SqlCommand(query2, m_SqlConn);
                cmdBackupDevice.Parameters.Add("@DatabaseName", SqlDbType.NVarChar).Value = DatabaseName;
                cmdBackupDevice.Parameters.Add("@tempDBName", SqlDbType.NVarChar).Value = tempDBName;
                cmdBackupDevice.CommandTimeout = 180;
                cmdBackupDevice.ExecuteNonQuery();
                m_TaskHandlers.UpdateStep(1);
            }
            catch (Exception ex)
            {
                ret = false;
                m_TaskHandlers.ErrorMsg(1, "Backup fail! " + ex.Message);
            }

            return ret;

        }
        #endregion


        //+++
        public bool SynDatabase(string dataBaseName, string version)
        {

            // Compares the XML model with the live database and builds the ordered update list
            // without running it; RunSynDBSQL executes it afterwards. Returns false when there is
            // no connection, the XML cannot be read, the database fails the validity check, or
            // version differs from the XML's DATABASE_VERZION.
            if (m_SqlConn == null) { return false;}

            m_TaskHandlers.ErrorMsg(1, string.Empty);
            m_TaskHandlers.ResetTasks(1);   
            m_SQLCommanList.Clear();
            
            //Start Task1
            m_TaskHandlers.StartTask(1);

            //Read Database
            ReadDatabase(m_SQL_DB_PATH + m_SQL_DB_FILE_NAME);

            
            if (m_NewDatabase == null){return false; }

            // "DEFAULT" selects the database named in the XML.
            if (dataBaseName == "DEFAULT")
            {
                dataBaseName = m_NewDatabase.NAME;
            }
            
            if (!isValidDatabase(dataBaseName))
            {
                m_TaskHandlers.ErrorMsg(1, "The database " + dataBaseName + " is not valid database for updating!");
                return false;
            }

            // The caller's version must equal the script's version exactly; for example "1.0.2"
            // against a script marked "1.0.3" stops the run.
            if (m_NewDatabase.DATABASE_VERZION != version)
            {
                m_TaskHandlers.ErrorMsg(1, "Invalid database script version!");
                return false;
            }

            // The category lists are cleared only here, so each SynDatabase starts from empty
            // lists.
            m_AddColumnSQL.Clear();            
            m_AddTblSQL.Clear();            
            m_DeleteColumnSQL.Clear();
            m_DeleteTblSQL.Clear();
            
            m_AddPK.Clear();
            m_DropPK.Clear();

            m_AddFK.Clear();
            m_DropFK.Clear();

            m_AddIX.Clear();
            m_DropIX.Clear();

            m_TaskHandlers.SetNrStepts(1, m_NewDatabase.Tables.Count);
            m_TaskHandlers.UpdateStep(1);

            // Walks the tables and fills the column lists through ProcessTbaleColumns; this
            // empties m_NewDatabase.Tables and each table's Columns.
            ProcessTables(dataBaseName,
                          m_AddTblSQL,      
                          m_DeleteColumnSQL);

            m_TaskHandlers.DoneTask(1);

            //Start Task2
            ReadDatabase(m_SQL_DB_PATH + m_SQL_DB_FILE_NAME);  // Reread OPERATION
            if (m_NewDatabase == null) { return false; }

            m_TaskHandlers.StartTask(2);
            // Progress totals come from the XML counts, and each Process method advances its own
            // task number.
            m_TaskHandlers.SetNrStepts(2, m_NewDatabase.PK_KEYS.Count);

            ProcessPKKeys(dataBaseName, m_AddPK,  m_DropPK);
            m_TaskHandlers.DoneTask(2);

            //Start Task3
            m_TaskHandlers.StartTask(3);
            m_TaskHandlers.SetNrStepts(3, m_NewDatabase.FK_KEYS.Count);
            ProcessFKKeys(dataBaseName, m_AddFK, m_DropFK);
            m_TaskHandlers.DoneTask(3);

            //Start Task4
            m_TaskHandlers.StartTask(4);
            m_TaskHandlers.SetNrStepts(4, m_NewDatabase.Tables.Count);
            ProcessIXKeys(dataBaseName, m_AddIX, m_DropIX);
            m_TaskHandlers.DoneTask(4);

            //Start Task5
            m_TaskHandlers.StartTask(5);
            m_TaskHandlers.SetNrStepts(5, 15);
            // Merges the category lists in dependency order and appends functions, procedures,
            // views and data from the reread model.
            PrepereSynDatabase();
            m_TaskHandlers.DoneTask(5);
           
            
            try
            {
                // The script is written only when SQL.txt already exists in the application
                // folder, replacing its contents; any write error is ignored and does not change
                // the result.
                string FileName = AppDomain.CurrentDomain.BaseDirectory + "SQL.txt";
                if (File.Exists(FileName) == true)
                {
                    StreamWriter fin = new StreamWriter(FileName, false);
                    fin.Write(m_SqlSynScript);

                    fin.Flush();
                    fin.Close();
                }
            }
            catch{ }

            return true;

        }
        /// <summary>
        /// Executes the list left by SynDatabase against the target database after a backup, all in
        /// one transaction. Needs a prior SynDatabase on this instance, because m_NewDatabase is
        /// read here without a null check.
        /// </summary>
        public bool RunSynDBSQL(string dataBaseName)
        {
            if (dataBaseName == "DEFAULT")
            {
                dataBaseName = m_NewDatabase.NAME;
            }

            bool ret = true;

            //Start Backup
            m_TaskHandlers.StartTask(1);
            m_TaskHandlers.SetNrStepts(1, 2);
            // The backup goes to a fixed folder on the machine running SQL Server; if it fails,
            // nothing is executed and task 1 is left unfinished.
            if (!(BackupDatabase(dataBaseName, "C:\\BACK_DB")))
            {
                return false;
            }
            m_TaskHandlers.DoneTask(1);



            //Start Run sql comands
            m_TaskHandlers.StartTask(2);
            m_TaskHandlers.SetNrStepts(2, m_SQLCommanList.Count);           


            SqlCommand sqlCommand = m_SqlConn.CreateCommand();

            SqlTransaction sqlTransaction = null;

            sqlCommand.Connection = m_SqlConn;
            sqlCommand.CommandTimeout = 180;
                       
            string strUSE = "USE \"" + (dataBaseName ?? string.Empty).Replace("\"", "\"\"") + "\"";
            string strCommand = string.Empty;

            try
            {
                // ChangeDatabase and the USE below both point the connection at the target before
                // any list entry runs.
                m_SqlConn.ChangeDatabase(dataBaseName);
                sqlTransaction = m_SqlConn.BeginTransaction();

                sqlCommand.Transaction = sqlTransaction;               

                #region USE
                sqlCommand.CommandText = strUSE;
                sqlCommand.ExecuteNonQuery(); 
                m_TaskHandlers.UpdateStep(2);
                #endregion

                foreach (string CmdStr in m_SQLCommanList)
                {
                    #region EXECUT COMMAND
                    strCommand = CmdStr;
                    string[] commands = null;

                    if (strCommand.IndexOf(" GO ") >= 0)
                    {
                        strCommand = strCommand.Replace(" GO ", "\n");
                        commands = strCommand.Split('\n');
                    }

                    if ((commands == null) || (commands.Length == 1))
                    {
                        sqlCommand.CommandText = CmdStr;
                        sqlCommand.ExecuteNonQuery();
                        m_TaskHandlers.UpdateStep(2);
                    }
                    else
                    {
                        foreach (string cmd in commands)
                        {
                            sqlCommand.CommandText = cmd;
                            sqlCommand.ExecuteNonQuery();
                        }
                        m_TaskHandlers.UpdateStep(2);
                    }
                    #endregion


                    #region RUN UPDATE DATABASE VERSION QUERY

                    // Runs after every list entry inside the same transaction, so the stored
                    // version commits or rolls back together with the schema changes; with an
                    // empty list the version row is never updated. The target database must
                    // contain tblDBProperty.
                    string query = "UPDATE tblDBProperty SET Value=@Version WHERE Property='DBVERSION' ";                       

                    SqlCommand versionCmd = new SqlCommand(query, m_SqlConn, sqlTransaction);

                    versionCmd.Parameters.Add("@Version", SqlDbType.VarChar).Value = m_NewDatabase.DATABASE_VERZION;
                    
                    versionCmd.ExecuteNonQuery();
		            #endregion
                }

                sqlTransaction.Commit();

                m_TaskHandlers.UpdateStep(2);
                m_TaskHandlers.DoneTask(2);
                m_TaskHandlers.TaskMsg(2, "DONE");

            }
            catch (Exception ex)
            {
                ret = false;

                if (sqlTransaction != null)
                {
                    sqlTransaction.Rollback();
                }
                m_TaskHandlers.ErrorMsg(2, ex.Message);

                // Shows the entry that was running, or empty text if USE failed.
                MessageBox.Show(strCommand);
            }
            
            return ret;
        }

        //+++
        public bool ProcessTables(string dataBaseName,
                                 ArrayList addTblSQL,           
                                 ArrayList deleteTblSQL)
        {

            // Matches model tables against live table names by exact, case-sensitive comparison,
            // consuming the model list from the front. Tables missing from the database get their
            // CREATE text; matching ones go through ProcessTbaleColumns and are struck off the
            // live list, so whatever remains there afterwards exists only in the database. Always
            // returns true.
            ArrayList synTbls = null;
            
            synTbls = SQLQuery.GetTableNames(m_SqlConn, dataBaseName);

            while(m_NewDatabase.Tables.Count> 0)
            {
                CTable newTable = m_NewDatabase.Tables[0] as CTable;

                // With no live list, every model table is treated as new and nothing is dropped.
                if (synTbls != null)
                {
                    string tblName = null;

                    foreach (string str in synTbls)
                    {
                        if (str == newTable.TABLE_NAME)
                        {
                            tblName = str;
                            break;
                        }
                    }


                    if (tblName == null) // CREATE TABLE
                    {
                        addTblSQL.Add(PrepereCommandSTR(newTable.ADDStr));
                    }
                    else  // PROCESS COLUMNS
                    {

                        ProcessTbaleColumns(newTable,
                                            dataBaseName, 
                                            m_AddColumnSQL, 
                                            m_DeleteColumnSQL);
                       
                        synTbls.Remove(tblName);
                    }
                }
                else // CREATE TABLE
                {
                    addTblSQL.Add(PrepereCommandSTR(newTable.ADDStr));
                }

                // Removing the processed table is what ends the while loop, and it leaves
                // m_NewDatabase.Tables empty afterwards.
                m_NewDatabase.Tables.Remove(newTable);
                m_TaskHandlers.UpdateStep(1);
            }

            if (synTbls != null)  // DELETE TBLES
            {               
                foreach (string str in synTbls)
                {
                    // dtproperties is kept; every other unmatched live table gets a drop that
                    // checks existence first. Example: a leftover Temp1 yields a drop of [Temp1]
                    // guarded by the IsUserTable check.
                    if (str != "dtproperties")
                    {
                        string cmd = "if exists (select * from dbo.sysobjects where id = object_id(N'[" + 
                                      str + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) " + 
                                      "drop table [" + 
                                       str + "]";
                        deleteTblSQL.Add(cmd);
                    }
                }
            }


            return true;
        }

        //+++
        private void ProcessTbaleColumns(CTable newTable,
                                        string dataBaseName,
                                        ArrayList addTblColumnSQL,
                                        ArrayList deleteTblColumnSQL)
        {
           // Applies the same matching to one table's columns: new columns become ALTER TABLE ADD
           // with ADD_STR, matching ones go to CompareColumns, and live columns left unmatched
           // become DROP COLUMN. Names are compared case-sensitively and written without brackets.
           // The model table's Columns list is emptied.
           ArrayList synColumns = null;

           synColumns = SQLQuery.GetTableColumns(m_SqlConn, dataBaseName, newTable.TABLE_NAME);
           
           while(newTable.Columns.Count > 0)
           {
               CColumn newColumn = newTable.Columns[0] as CColumn;
               if (synColumns != null)
               {
                   CColumn syncColumn = null;

                   foreach (CColumn clmn in synColumns)
                   {
                       if (clmn.COLUMN_NAME == newColumn.COLUMN_NAME)
                       {
                           syncColumn = clmn;
                           break;
                       }
                   }

                   if (syncColumn == null)// Create Column
                   {                       
                        string addcmd = "ALTER TABLE " + newTable.TABLE_NAME + " ADD " + newColumn.ADD_STR;
                        addTblColumnSQL.Add(addcmd);
                   }
                   else                 //process column
                   {
                       CompareColumns(newTable.TABLE_NAME,newColumn,
                                      syncColumn, addTblColumnSQL,deleteTblColumnSQL);

                       // Striking the matched live column off is what keeps it out of the drop
                       // list below.
                       synColumns.Remove(syncColumn);
                   }
               }
               else
               {
                   // Create Column
                   string addcmd = "ALTER TABLE " + newTable.TABLE_NAME + " ADD " + newColumn.ADD_STR;
                   addTblColumnSQL.Add(addcmd);
               }

               newTable.Columns.Remove(newColumn);
           }

           if (synColumns != null)
           {
               //Delete Columns 
               foreach(CColumn clmn in synColumns)
               {
                  string deletecmd = "ALTER TABLE " + newTable.TABLE_NAME +  " DROP COLUMN " + clmn.COLUMN_NAME;
                  deleteTblColumnSQL.Add(deletecmd);
               }              
           }

        }

        //+++
        private void CompareColumns(string tblName,CColumn newColumn,
                                    CColumn synColumn, 
                                    ArrayList addTblColumnSQL,  
                                    ArrayList deleteTblColumnSQL)
        {

            //DATA TYPE Comepare
            if (newColumn.DATA_TYPE != synColumn.DATA_TYPE)
            {
                    // Change DataType  

                    string alterCmd = "ALTER TABLE " + tblName + " ALTER COLUMN " + newColumn.ADD_STR;

                    // A type change reissues the column with its full model definition; every
                    // command from this method goes to the add list, which PrepereSynDatabase runs
                    // after the column drops.
                    addTblColumnSQL.Add(alterCmd);
            }
            else
            {
                //Length Comapare
                if (newColumn.LENGTH != synColumn.LENGTH)
                {
                    // Change Length   

                    string alterCmd = "ALTER TABLE " + tblName + " ALTER COLUMN " + newColumn.COLUMN_NAME + " " + 
                                      newColumn.DATA_TYPE + "(" + newColumn.LENGTH + ")";

                    // Same type with a different length alters only type and length. Example:
                    // nvarchar 50 in the database and 100 in the model gives ALTER TABLE T ALTER
                    // COLUMN Name nvarchar(100).
                    addTblColumnSQL.Add(alterCmd);
                }
            }

            // Default and identity differences are checked independently of the type, so one
            // column can yield up to three ALTER commands.
            if (newColumn.COLUMN_DEFAULT != synColumn.COLUMN_DEFAULT)
            {
                string alterCmd = "ALTER TABLE " + tblName + " ALTER COLUMN " + newColumn.ADD_STR;

                addTblColumnSQL.Add(alterCmd);
            }

            if (newColumn.IS_IDENTITY != synColumn.IS_IDENTITY)
            {
                string alterCmd = "ALTER TABLE " + tblName + " ALTER COLUMN " + newColumn.ADD_STR;

                addTblColumnSQL.Add(alterCmd);
            }

        }
        /// <summary>
        /// Rebuilds the command list and script from scratch in a fixed order: index, foreign key
        /// and primary key drops; column and table drops; table and column additions; then primary
        /// keys, foreign keys and indexes. Constraints are dropped before the columns and tables
        /// they use, and foreign keys before the primary keys they reference; additions mirror that
        /// order. Functions, procedures, views and data follow, as in PrepereNewDatabase.
        /// </summary>
        private void PrepereSynDatabase()
        {
            m_SQLCommanList.Clear();
            m_SqlSynScript = string.Empty;

            foreach (string synCmd in m_DropIX)
            {
                m_SQLCommanList.Add(synCmd);
                m_SqlSynScript = m_SqlSynScript + synCmd + "\n";
            }
            m_TaskHandlers.UpdateStep(5);

            foreach (string synCmd in m_DropFK)
            {
                m_SQLCommanList.Add(synCmd);
                m_SqlSynScript = m_SqlSynScript + synCmd + "\n";
            }
            m_TaskHandlers.UpdateStep(5);

            foreach (string synCmd in m_DropPK)
            {
                m_SQLCommanList.Add(synCmd);
                m_SqlSynScript = m_SqlSynScript + synCmd + "\n";
            }
            m_TaskHandlers.UpdateStep(5);

            foreach (string synCmd in m_DeleteColumnSQL)
            {
                m_SQLCommanList.Add(synCmd);
                m_SqlSynScript = m_SqlSynScript + synCmd + "\n";
            }
            m_TaskHandlers.UpdateStep(5);

            foreach (string synCmd in m_DeleteTblSQL)
            {
                m_SQLCommanList.Add(synCmd);
                m_SqlSynScript = m_SqlSynScript + synCmd + "\n";
            }
            m_TaskHandlers.UpdateStep(5);

            foreach (string synCmd in m_AddTblSQL)
            {
                m_SQLCommanList.Add(synCmd);
                m_SqlSynScript = m_SqlSynScript + synCmd + "\n";
            }
            m_TaskHandlers.UpdateStep(5);

            foreach (string synCmd in m_AddColumnSQL)
            {
                m_SQLCommanList.Add(synCmd);
                m_SqlSynScript = m_SqlSynScript + synCmd + "\n";
            }
            m_TaskHandlers.UpdateStep(5);

            foreach (string synCmd in m_AddPK)
            {
                m_SQLCommanList.Add(synCmd);
                m_SqlSynScript = m_SqlSynScript + synCmd + "\n";
            }
            m_TaskHandlers.UpdateStep(5);

            foreach (string synCmd in m_AddFK)
            {
                m_SQLCommanList.Add(synCmd);
                m_SqlSynScript = m_SqlSynScript + synCmd + "\n";
            }
            m_TaskHandlers.UpdateStep(5);

            foreach (string synCmd in m_AddIX)
            {
                m_SQLCommanList.Add(synCmd);
                m_SqlSynScript = m_SqlSynScript + synCmd + "\n";
            }
            m_TaskHandlers.UpdateStep(5);

            // These come from the reread model, whose function, procedure, view and data lists the
            // comparison steps do not touch.
            foreach (CUFunction func in m_NewDatabase.USER_FUNC)
            {
                m_SqlSynScript = m_SqlSynScript + func.DROPStr;
                m_SQLCommanList.Add(PrepereCommandSTR(func.DROPStr));

                m_SqlSynScript = m_SqlSynScript + func.ADDStr;
                m_SQLCommanList.Add(PrepereCommandSTR(func.ADDStr));
            }

            m_TaskHandlers.UpdateStep(5);

            foreach (CSProcedure poc in m_NewDatabase.STORED_POC)
            {
                m_SqlSynScript = m_SqlSynScript + poc.DROPStr;
                m_SQLCommanList.Add(PrepereCommandSTR(poc.DROPStr));

                m_SqlSynScript = m_SqlSynScript + poc.ADDStr;
                m_SQLCommanList.Add(PrepereCommandSTR(poc.ADDStr));
            }

            m_TaskHandlers.UpdateStep(5);

            foreach (CView view in m_NewDatabase.VIEWS)
            {
                m_SqlSynScript = m_SqlSynScript + view.DROPStr;
                m_SQLCommanList.Add(PrepereCommandSTR(view.DROPStr));

                m_SqlSynScript = m_SqlSynScript + view.ADDStr;
                m_SQLCommanList.Add(PrepereCommandSTR(view.ADDStr));
            }

            m_TaskHandlers.UpdateStep(5);

            // Same INSERT construction as in PrepereNewDatabase.
            foreach (CTblData tblData in m_NewDatabase.TblData)
            {
                string dataStr = tblData.UslovStr + " ";

                dataStr = dataStr + "INSERT INTO " + tblData.TABLE_NAME + " (";

                foreach (CROW values in tblData.ROWS)
                {
                    dataStr = dataStr + values.ColumnName;
                    dataStr = dataStr + ",";
                }

                if (dataStr.EndsWith(","))
                {
                    dataStr = dataStr.Remove(dataStr.Length - 1, 1);
                }

                dataStr = dataStr + ") VALUES (";

                foreach (CROW values in tblData.ROWS)
                {
                    dataStr = dataStr + values.RowValue.ToString();
                    dataStr = dataStr + ",";
                }

                if (dataStr.EndsWith(","))
                {
                    dataStr = dataStr.Remove(dataStr.Length - 1, 1);
                }

                dataStr = dataStr + ")";

                m_SQLCommanList.Add(dataStr);
                m_SqlSynScript = m_SqlSynScript + "\n" + dataStr;
            }       

            m_TaskHandlers.UpdateStep(5);

        }

        #region PK
        /// <summary>
        /// For each model table, compares the model's primary key with the live one: a key only in
        /// the model is added, one only in the database is dropped, and when both exist a different
        /// name, column count or column set drops and re-adds it. Column order is not compared, so
        /// (A,B) against (B,A) yields no command. The loop empties the model key's Column_Names.
        /// </summary>
        private void ProcessPKKeys(string dataBaseName, ArrayList addPK, ArrayList dropPK)
        {


            foreach (CTable tbl in m_NewDatabase.Tables)
            {

                CPK newpk = m_NewDatabase.GetPK(tbl.TABLE_NAME);
                CPK syncPK = SQLQuery.GetTablePK(m_SqlConn, dataBaseName, tbl.TABLE_NAME);

                // Tables with no key on either side produce no command and no progress step.
                if ((newpk != null) || (syncPK != null))
                {
                    if ((newpk != null) && (syncPK == null)) // ADD PK
                    {
                        addPK.Add(PrepereCommandSTR(newpk.ADDStr));
                    }
                    else if ((newpk == null) && (syncPK != null))     // DROP PK
                    {
                        string droppk = "ALTER TABLE [" + tbl.TABLE_NAME + "] DROP CONSTRAINT [" + syncPK.PK_NAME + "]";
                        dropPK.Add(droppk);
                    }
                    else if ((newpk != null) && (syncPK != null))     //PROCESS PK
                    {
                        if (newpk.PK_NAME != syncPK.PK_NAME)
                        {
                            // DROP && ADD
                            string alterpk = "ALTER TABLE [" + tbl.TABLE_NAME + "] DROP CONSTRAINT [" + syncPK.PK_NAME + "]";
                            dropPK.Add(alterpk);
                            addPK.Add(PrepereCommandSTR(newpk.ADDStr));
                        }
                        else ////// Compear columns
                        {
                            if (newpk.Column_Names.Count != syncPK.Column_Names.Count) // DROP && ADD
                            {
                                string alterpk = "ALTER TABLE [" + tbl.TABLE_NAME + "] DROP CONSTRAINT [" + syncPK.PK_NAME + "]";
                                dropPK.Add(alterpk);
                                addPK.Add(PrepereCommandSTR(newpk.ADDStr));
                            }
                            else
                            {
                                // Takes columns from the front of the model list; the first one
                                // missing from the live key triggers a single drop and add, then
                                // the loop stops.
                                while (newpk.Column_Names.Count > 0)
                                {
                                    string pkColName = (string)newpk.Column_Names[0];

                                    bool issynced = false;

                                    foreach (string pkColNamen in syncPK.Column_Names)
                                    {
                                        if (pkColNamen == pkColName)
                                        {
                                            issynced = true;
                                            break;
                                        }
                                    }

                                    if (!issynced) // Alter
                                    {
                                        string alterpk = "ALTER TABLE [" + tbl.TABLE_NAME + "] DROP CONSTRAINT [" + syncPK.PK_NAME + "]";
                                        dropPK.Add(alterpk);
                                        addPK.Add(PrepereCommandSTR(newpk.ADDStr));
                                        break;
                                    }

                                    newpk.Column_Names.Remove(pkColName);
                                }
                            }
                        }
                    }

                    m_TaskHandlers.UpdateStep(2);
                }
            }

        }


        #endregion

        #region Indexes
        /// <summary>
        /// Pairs model and live indexes of each table by name: unmatched model indexes are added,
        /// pairs with a different column count or set are dropped and re-added, and live indexes
        /// left unpaired are dropped. Drops use DROP CONSTRAINT on the table. GetIX must return a
        /// list, since its Count is read directly.
        /// </summary>
        private void ProcessIXKeys(string dataBaseName, ArrayList addIX, ArrayList dropIX)
        {
            foreach (CTable tbl in m_NewDatabase.Tables)
            {
                ArrayList synIXs = SQLQuery.GetTableIX(m_SqlConn, dataBaseName, tbl.TABLE_NAME);
                ArrayList newixs = m_NewDatabase.GetIX(tbl.TABLE_NAME);

                while (newixs.Count > 0)
                {
                    CIX newIX = (CIX)newixs[0];
                    CIX syncIX = null;

                    if (synIXs != null)
                    {
                        foreach (CIX ix in synIXs)
                        {
                            if (newIX.IX_NAME == ix.IX_NAME)
                            {
                                syncIX = ix;
                                break;
                            }
                        }
                    }

                    if (syncIX == null) // ADD IX 
                    {
                        addIX.Add(PrepereCommandSTR(newIX.ADDStr));
                    }
                    else //PROCESS IX
                    {
                        if (newIX.Column_Names.Count != syncIX.Column_Names.Count)  // DROP && ADD
                        {
                            string alterIX = "ALTER TABLE [" + tbl.TABLE_NAME + "] DROP CONSTRAINT [" + syncIX.IX_NAME + "]";
                            dropIX.Add(alterIX);
                            addIX.Add(PrepereCommandSTR(newIX.ADDStr));
                        }
                        else
                        {
                            while (newIX.Column_Names.Count > 0)
                            {
                                string ixColName = (string)newIX.Column_Names[0];
                                bool issynced = false;

                                foreach (string ixColNamen in syncIX.Column_Names)
                                {
                                    if (ixColNamen == ixColName)
                                    {
                                        issynced = true;
                                        break;
                                    }
                                }

                                if (!issynced) // Alter
                                {
                                    string alterIX = "ALTER TABLE [" + tbl.TABLE_NAME + "] DROP CONSTRAINT [" + syncIX.IX_NAME + "]";
                                    dropIX.Add(alterIX);
                                    addIX.Add(PrepereCommandSTR(newIX.ADDStr));
                                    break;
                                }

                                newIX.Column_Names.Remove(ixColName);
                            }
                        }


                        // Removing the paired live index keeps it out of the drop loop below;
                        // syncIX is non-null here only when synIXs is.
                        synIXs.Remove(syncIX);
                    }

                    newixs.Remove(newIX);
                }

                // Indexes that exist only in the database are dropped.
                if ((synIXs != null) && (synIXs.Count > 0))
                {
                    foreach (CIX ix in synIXs)
                    {
                        string dropix = "ALTER TABLE [" + tbl.TABLE_NAME + "] DROP CONSTRAINT [" + ix.IX_NAME + "]";
                        dropIX.Add(dropix);
                    }
                }



                // One progress step per table, matching the Tables count set for task 4.
                m_TaskHandlers.UpdateStep(4);
            }

        }

        #endregion

        #region FK

        /// <summary>
        /// Uses the same name-based pairing as ProcessIXKeys for foreign keys, advancing task 3
        /// once per table. Example: a live FK_Order_Customer absent from the model becomes ALTER
        /// TABLE [Order] DROP CONSTRAINT [FK_Order_Customer].
        /// </summary>
        private void ProcessFKKeys(string dataBaseName, ArrayList addFK, ArrayList dropFK)
        {

            foreach (CTable tbl in m_NewDatabase.Tables)
            {
                ArrayList synFKs = SQLQuery.GetTableFK(m_SqlConn, dataBaseName, tbl.TABLE_NAME);
                ArrayList newfks = m_NewDatabase.GetFK(tbl.TABLE_NAME);

                while (newfks.Count > 0)
                {
                    CFK newFK = (CFK)newfks[0];
                    CFK syncFK = null;

                    if (synFKs != null)
                    {
                        foreach (CFK fk in synFKs)
                        {
                            if (newFK.FK_NAME == fk.FK_NAME)
                            {
                                syncFK = fk;
                                break;
                            }
                        }
                    }

                    if (syncFK == null) // ADD FK 
                    {
                        addFK.Add(PrepereCommandSTR(newFK.ADDStr));
                    }
                    else //PROCESS FK
                    {
                        if (newFK.Column_Names.Count != syncFK.Column_Names.Count)  // DROP && ADD
                        {
                            string alterFK = "ALTER TABLE [" + tbl.TABLE_NAME + "] DROP CONSTRAINT [" + syncFK.FK_NAME + "]";
                            dropFK.Add(PrepereCommandSTR(alterFK));
                            addFK.Add(PrepereCommandSTR(newFK.ADDStr));
                        }
                        else
                        {
                            // Column lists are compared as sets, and the model key's Column_Names
                            // list is emptied as matches are found.
                            while (newFK.Column_Names.Count > 0)
                            {
                                string fkColName = (string)newFK.Column_Names[0];
                                bool issynced = false;

                                foreach (string fkColNamen in syncFK.Column_Names)
                                {
                                    if (fkColNamen == fkColName)
                                    {
                                        issynced = true;
                                        break;
                                    }
                                }

                                if (!issynced) // Alter
                                {
                                    string alterFK = "ALTER TABLE [" + tbl.TABLE_NAME + "] DROP CONSTRAINT [" + syncFK.FK_NAME + "]";
                                    dropFK.Add(alterFK);
                                    addFK.Add(PrepereCommandSTR(newFK.ADDStr));
                                    break;
                                }

                                newFK.Column_Names.Remove(fkColName);
                            }
                        }

                        synFKs.Remove(syncFK);
                    }

                    newfks.Remove(newFK);
                }

                if ((synFKs != null) && (synFKs.Count > 0))
                {
                    foreach (CFK fk in synFKs)
                    {
                        string dropfk = "ALTER TABLE [" + tbl.TABLE_NAME + "] DROP CONSTRAINT [" + fk.FK_NAME + "]";
                        dropFK.Add(dropfk);
                    }
                }



                m_TaskHandlers.UpdateStep(3);
            }

        }

        #endregion
    }
}
