/*
 * Reads schema metadata from a SQL Server database through a caller-supplied open SqlConnection,
 * and saves or loads a CDatabase snapshot as XML. Most SQLQuery methods switch the connection with
 * ChangeDatabase, run one catalog query and copy the rows into strings or the Data classes. In
 * finally they close their reader and dispose their command, but they leave the connection open.
 * ChangeDatabase changes the connection itself, so isValidVersion and GetDatabaseVersion, which do
 * not switch, read whichever database was selected last. SaveDBXML and ReadDBXML round-trip a
 * CDatabase, whose lists hold these Data types, through XmlSerializer.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using EvtaDor.DBSyn.Data;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace EvtaDor.DBSyn.Engine
{
	public class CDBSynBaseEngine
	{
		/// <summary>
		/// These paths are fixed once, when the class is first used, from the folder that holds the
		/// running executable.
		/// </summary>
		protected static string m_SQL_FILE_C = Application.StartupPath + "\\TMPSQLC";
		protected static string m_SQL_FILE_D = Application.StartupPath + "\\TMPSQLD";
		public static string m_SQL_DB_FILE_NAME = "EvtaDordbArchive_Struct.dat";
		protected static string m_SQL_DB_PATH = Application.StartupPath + "\\PixelTVdbArchive\\";
		/// <summary>
		/// isValidDatabase compares this value, case-sensitively, with the trimmed DBID row of
		/// tblDBProperty.
		/// </summary>
		public static string m_DBID = "{DFB32A61-6C48-4915-9616-638545A2F8B9}";

		/// <summary>
		/// Writes dataBase as XML to xmlFile, creating or overwriting it. Any exception reaches the
		/// caller after the finally block closes the writer, so a failed call can leave a partly
		/// written file.
		/// </summary>
		public static void SaveDBXML(CDatabase dataBase, string xmlFile)	
		{
			XmlSerializer ser = null;
			TextWriter w = null;
			try
			{
				// XmlSerializer cannot infer the element types of the untyped ArrayLists in
				// CDatabase and the Data classes, so each type that may sit in them is passed as
				// an extra type. ReadDBXML uses the same list so that the elements can be read
				// back.
				Type  [] types = new Type[]
				{
					typeof(CColumn),
					typeof(CTable),
					typeof(CDatabase),
					typeof (CPK),
					typeof (CFK),
					typeof (CIX),
					typeof (CTblData),
					typeof (CROW),
					typeof (CBaseSynObj),
					typeof (CView),
					typeof (CUFunction),
					typeof (CSProcedure)
				};
				w = new StreamWriter( @xmlFile );
				ser = new XmlSerializer(typeof(CDatabase), types);
				ser.Serialize(w, dataBase);
			}	
			catch(Exception exc)
			{
				throw exc;
			}
			finally
			{
				// Closing the writer flushes it and releases the file even when serialization
				// throws.
				if(w != null)
				{
					w.Close();
				}
				if(ser != null)
				{
					ser = null;
				}
			}
		}
	
		/// <summary>
		/// Loads a CDatabase from xmlFile. A missing file throws IOException before anything is
		/// opened; on any other failure dataBase is set to null and the exception is rethrown.
		/// </summary>
		public static void ReadDBXML(out CDatabase dataBase, string xmlFile)
		{
			XmlSerializer ser = null;
			TextReader w = null;
			if(!File.Exists(xmlFile))
			{
				throw new IOException("File: " + xmlFile + " not exist!");
			}
			try
			{
				dataBase = null;
				Type  [] types = new Type[]
				{
					typeof(CColumn),
					typeof(CTable),
					typeof(CDatabase),
					typeof (CPK),
					typeof (CFK),
					typeof (CIX),
					typeof (CTblData),
					typeof (CROW),
					typeof (CBaseSynObj),
					typeof (CView),
					typeof (CUFunction),
					typeof (CSProcedure)
				};
				w = new StreamReader(@xmlFile);
				ser = new XmlSerializer(typeof(CDatabase), types);
				XmlReaderSettings settings = new XmlReaderSettings();
				// A file that contains a DTD makes reading fail, and because there is no resolver,
				// nothing external is fetched while the XML is parsed.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				dataBase = (CDatabase)ser.Deserialize(XmlReader.Create(w, settings));
			}	
			catch(Exception exc)
			{
				dataBase = null;
				throw exc;
			}
            finally
			{
                if (w != null) {
				    w.Close();
                }
                if (ser != null) {
				    ser = null;
                }
			}
		}
	
	}

	public class SQLQuery
	{
		public SQLQuery()
		{
		}

		/// <summary>
		/// Lists each catalog name the server reports in INFORMATION_SCHEMA.SCHEMATA. It returns
		/// null for a null connection and also when the query yields no rows, so callers must test
		/// for null, not for an empty list.
		/// </summary>
		public static System.Collections.ArrayList 
			GetDatabasNames(SqlConnection sqlConn)
		{
			if(sqlConn == null)
			{
				return null;
			}
			SqlCommand sqlComm = null;
			SqlDataReader r = null;
			System.Collections.ArrayList res = null;
			try
			{
				string command = "SELECT CATALOG_NAME FROM INFORMATION_SCHEMA.SCHEMATA";
				sqlComm = new SqlCommand(command, sqlConn);
				r = sqlComm.ExecuteReader();
				if(r.HasRows)
				{
					res = new System.Collections.ArrayList();
					while(r.Read())
					{
						res.Add(r.GetString(0));
					}
				}
			}
			catch(Exception exc)
			{
				res = null;
				throw exc;
			}
			finally
			{
				// The reader is closed first because, without multiple active result sets, a
				// connection can have only one open reader. The command is then detached and
				// disposed, and the caller's connection stays open for the next call.
				if(r != null)
				{
					r.Close();
				}
                if (sqlComm != null) {
				    sqlComm.Connection = null;
				    sqlComm.Dispose();
				}
			}
			return res;
		}

		/// <summary>
		/// Selects databaseName on the connection, and that database stays selected after return.
		/// It then lists user tables, the sysobjects rows with xtype 'U'. The result is null for a
		/// null connection or when there are no tables.
		/// </summary>
		public static System.Collections.ArrayList 
			GetTableNames(SqlConnection sqlConn, string databaseName)
		{
			if(sqlConn == null)
			{
				return null;
			}
			SqlCommand sqlComm = null;
			SqlDataReader r = null;
			System.Collections.ArrayList res = null;
			try
			{
				sqlConn.ChangeDatabase(databaseName);
				string command = "SELECT name FROM sysobjects WHERE xtype='U' ";
				sqlComm = new SqlCommand(command, sqlConn);
				r = sqlComm.ExecuteReader();
				if(r.HasRows)
				{
					res = new System.Collections.ArrayList();
					while(r.Read())
					{
						res.Add(r.GetString(0));
					}
				}
			}
			catch(Exception exc)
			{
				res = null;
				throw exc;
			}
			finally
			{
				if(r != null)
				{
					r.Close();
				}
                if (sqlComm != null) {
				    sqlComm.Connection = null;
				    sqlComm.Dispose();
                }
			}
			return res;
		}


		/// <summary>
		/// Builds one CColumn per column of tblName. INFORMATION_SCHEMA.COLUMNS supplies name,
		/// default, nullability and type, and syscolumns adds byte length, autoval and precision.
		/// Returns null for a null connection or when no row matches.
		/// </summary>
		public static System.Collections.ArrayList 
			GetTableColumns(SqlConnection sqlConn, 
			string databaseName,
			string tblName)
		{
			if(sqlConn == null)
			{
				return null;
			}
			SqlCommand sqlComm = null;
			SqlDataReader r = null;
			System.Collections.ArrayList res = null;
			try
			{
				sqlConn.ChangeDatabase(databaseName);
				// The join is on column name, which repeats across tables, so the id =
				// OBJECT_ID(@tblNAME) condition keeps it to this table's syscolumns rows. @tblNAME
				// is bound once and used twice.
				string command = "SELECT " + 
					"COLUMN_NAME,ORDINAL_POSITION,COLUMN_DEFAULT,IS_NULLABLE,DATA_TYPE,length,autoval,prec " +
					"FROM INFORMATION_SCHEMA.COLUMNS " +
					"INNER JOIN syscolumns ON syscolumns.name=COLUMN_NAME " +
					"where TABLE_CATALOG=@DatabaseName" + 
					" AND TABLE_NAME=@tblNAME" + 
					" AND id=OBJECT_ID(@tblNAME) ";
				sqlComm = new SqlCommand(command, sqlConn);
				sqlComm.Parameters.Add("@DatabaseName", databaseName ?? string.Empty);
				sqlComm.Parameters.Add("@tblNAME", tblName ?? string.Empty);
				r = sqlComm.ExecuteReader();
				if(r.HasRows)
				{
					res = new System.Collections.ArrayList();
					while(r.Read())
					{
						CColumn col = new CColumn();
						if(!r.IsDBNull(0))
						{
							col.COLUMN_NAME = r.GetString(0);
						}
						if(!r.IsDBNull(2))
						{
							col.COLUMN_DEFAULT = r.GetString(2);
						}
						else
						{
							col.COLUMN_DEFAULT = string.Empty;
						}
						if(!r.IsDBNull(3))
						{
							string val = r.GetString(3);
							// Only the text NO, in any case and with surrounding spaces, marks a
							// column as not nullable. YES or any other text sets true, and a
							// database NULL sets false.
							col.IS_NULLABLE =  (val.ToUpper().Trim() == "NO") ? false : true;
						}
						else
						{
							col.IS_NULLABLE = false;
						}
						if(!r.IsDBNull(4))
						{
							col.DATA_TYPE = r.GetString(4);
						}
						if(!r.IsDBNull(5))
						{
							// syscolumns.length counts bytes, and nchar and nvarchar use two bytes
							// per character, so for them the precision column is used instead. An
							// nvarchar(50) has length 100 and prec 50, which gives LENGTH "50".
							// This test needs DATA_TYPE, which is read just above.
							if(col.DATA_TYPE == "nchar" || col.DATA_TYPE == "nvarchar" )
							{
								col.LENGTH = r.GetValue(7).ToString();
							}
							else
							{
								col.LENGTH = r.GetValue(5).ToString();
							}
						}
						// A non-null autoval is taken to mean that the column is an identity
						// column.
						if (!r.IsDBNull(6))
						{
							col.IS_IDENTITY = true;
						}
						else
						{
							col.IS_IDENTITY = false;
						}
						res.Add(col);
					}
				}


			}
			catch(Exception exc)
			{
				res = null;
				throw exc;
			}
			finally
			{
				if(r != null)
				{
					r.Close();
				}
                if (sqlComm != null) {
				    sqlComm.Connection = null;
				    sqlComm.Dispose();
				}
			}
			return res;
		}


		/// <summary>
		/// Reads the primary key columns of tblName after selecting databaseName. The rows all come
		/// from one key, so each row writes the same PK_NAME and TABLE_NAME again and appends its
		/// column. A two-column key gives one CPK with two Column_Names. Returns null when the
		/// table has no primary key or the connection is null.
		/// </summary>
		public static CPK 
			GetTablePK(SqlConnection sqlConn,string databaseName,string tblName)
		{
			if(sqlConn == null)
			{
				return null;
			}
			SqlCommand sqlComm = null;
			SqlDataReader r = null;
			CPK res = null;
			try
			{
				sqlConn.ChangeDatabase(databaseName);
				// The join finds the constraint in sysobjects by name. Type 'K' with xtype 'PK'
				// selects primary keys, while GetTableIX uses xtype 'UQ' and GetTableFK uses type
				// 'F'.
				string command = "SELECT " + 
					"CONSTRAINT_NAME,TABLE_NAME,COLUMN_NAME,type,xtype " +
					"FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE " +
					"INNER JOIN sysobjects ON " +
					"sysobjects.name = INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE.CONSTRAINT_NAME " +
					"WHERE type='K' AND xtype='PK' AND TABLE_NAME=@tblNAME";

				sqlComm = new SqlCommand(command, sqlConn);
				sqlComm.Parameters.Add("@tblNAME", tblName ?? string.Empty);
				r = sqlComm.ExecuteReader();
				if(r.HasRows)
				{
					res = new CPK();
					while(r.Read())
					{
						res.PK_NAME = r.GetString(0);
						res.TABLE_NAME = r.GetString(1) ;
						res.Column_Names.Add(r.GetString(2));
					}
				}
			}
			catch(Exception exc)
			{
				res = null;
				throw exc;
			}
			finally
			{
				if(r != null)
				{
                    r.Close();
                }
                if (sqlComm != null) {
				    sqlComm.Connection = null;
				    sqlComm.Dispose();
				}
			}
			return res;
		}

		/// <summary>
		/// Gathers the foreign key columns of tblName, one CFK per constraint name. Rows (FK_A,c1),
		/// (FK_A,c2) and (FK_B,c3) give two CFK objects: FK_A with c1 and c2, and FK_B with c3.
		/// Returns null for a null connection or when there are no foreign keys.
		/// </summary>
		public static System.Collections.ArrayList 
			GetTableFK(SqlConnection sqlConn,string databaseName,string tblName)
		{
			if(sqlConn == null)
			{
				return null;
			}
			SqlCommand sqlComm = null;
			SqlDataReader r = null;
			System.Collections.ArrayList res = null;
			try
			{
				sqlConn.ChangeDatabase(databaseName);
				string command = "SELECT " + 
					"CONSTRAINT_NAME,TABLE_NAME,COLUMN_NAME,type,xtype " +
					"FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE " +
					"INNER JOIN sysobjects ON " +
					"sysobjects.name = INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE.CONSTRAINT_NAME " +
					"WHERE type='F' AND xtype='F' AND TABLE_NAME=@tblNAME";

				sqlComm = new SqlCommand(command, sqlConn);
				sqlComm.Parameters.Add("@tblNAME", tblName ?? string.Empty);
				r = sqlComm.ExecuteReader();
				if(r.HasRows)
				{
					res = new System.Collections.ArrayList();
					while(r.Read())
					{
						CFK fk = null;
						// Each row scans the CFK objects built so far for its constraint name, and
						// a new CFK is added only the first time a name is seen.
						foreach(CFK f in res)
						{
							if(f.FK_NAME == r.GetString(0))
							{
								fk = f;
							}
						}
						if(fk == null)
						{
							fk = new CFK();
							fk.FK_NAME = r.GetString(0);
							fk.TABLE_NAME = r.GetString(1) ;
							res.Add(fk);
						}
						fk.Column_Names.Add(r.GetString(2));
					}
				}
			}
			catch(Exception exc)
			{
				res = null;
				throw exc;
			}
			finally
			{
				if(r != null)
				{
					r.Close();
                }
                if (sqlComm != null) {
				    sqlComm.Connection = null;
				    sqlComm.Dispose();
				}
			}
			return res;
		}

		/// <summary>
		/// Uses the same grouping as GetTableFK, applied to unique constraints, giving one CIX per
		/// constraint name with its columns in read order.
		/// </summary>
		public static System.Collections.ArrayList 
			GetTableIX(SqlConnection sqlConn,string databaseName,string tblName)
		{
			if(sqlConn == null)
			{
				return null;
			}
			SqlCommand sqlComm = null;
			SqlDataReader r = null;
			System.Collections.ArrayList res = null;
			try
			{
				sqlConn.ChangeDatabase(databaseName);
				string command = "SELECT " + 
					"CONSTRAINT_NAME,TABLE_NAME,COLUMN_NAME,type,xtype " +
					"FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE " +
					"INNER JOIN sysobjects ON " +
					"sysobjects.name = INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE.CONSTRAINT_NAME " +
					"WHERE type='K' AND xtype='UQ' AND TABLE_NAME=@tblNAME";

				sqlComm = new SqlCommand(command, sqlConn);
				sqlComm.Parameters.Add("@tblNAME", tblName ?? string.Empty);
				r = sqlComm.ExecuteReader();
				if(r.HasRows)
				{
					res = new System.Collections.ArrayList();
					while(r.Read())
					{
						CIX ix = null;
						foreach(CIX x in res)
						{
							if(x.IX_NAME == r.GetString(0))
							{
								ix = x;
							}
						}
						if(ix == null)
						{
							ix = new CIX();
							ix.IX_NAME = r.GetString(0);
							ix.TABLE_NAME = r.GetString(1) ;
							res.Add(ix);
						}
						ix.Column_Names.Add(r.GetString(2));
					}
				}
			}
			catch(Exception exc)
			{
				res = null;
				throw exc;
			}
			finally
			{
				if(r != null)
				{
					r.Close();
				}
				if(sqlComm != null)
				{
					sqlComm.Connection = null;
					sqlComm.Dispose();
				}
			}
			return res;
		}

		/// <summary>
		/// Selects databaseName and reports whether its trimmed DBID value in tblDBProperty equals
		/// m_DBID exactly. When there are several DBID rows the last one read decides, and no rows
		/// gives false. Errors, such as a missing tblDBProperty table, are rethrown rather than
		/// turned into false, and the database stays selected afterwards.
		/// </summary>
		public static bool 
			isValidDatabase(SqlConnection sqlConn, string databaseName)
		{
			bool res = false;
			if(sqlConn == null)
			{
				return false;
			}
			SqlCommand sqlComm = null;
			SqlDataReader r = null;
			try
			{
				sqlConn.ChangeDatabase(databaseName);
				string command = "SELECT Value FROM tblDBProperty WHERE Property='DBID' ";
				sqlComm = new SqlCommand(command, sqlConn);
				r = sqlComm.ExecuteReader();
				if(r.HasRows)
				{
					string dbID = string.Empty;
					while(r.Read())
					{
						dbID = r.GetString(0);
					}
					if(CDBSynBaseEngine.m_DBID == dbID.Trim())
					{
						res = true;
					}
				}
			}
			catch(Exception exc)
			{
				res = false;
				throw exc;
			}
			finally
			{
				if(r != null)
				{
					r.Close();
				}
				if(sqlComm != null)
				{
					sqlComm.Connection = null;
					sqlComm.Dispose();
				}
			}
			return res;
		}

		/// <summary>
		/// Does not call ChangeDatabase, so it reads tblDBProperty from the database the connection
		/// currently has selected, for example one chosen by an earlier call here. The last
		/// DBVERSION row read is compared with version, both trimmed and upper-cased, so " 1.2a"
		/// matches "1.2A". version must not be null, since Trim on null throws and that exception
		/// is rethrown.
		/// </summary>
		public static bool 
			isValidVersion(SqlConnection sqlConn, string version)
		{
			bool res = false;
			if(sqlConn == null)
			{
				return false;
			}
			SqlCommand sqlComm = null;
			SqlDataReader r = null;
			try
			{
				string command = "SELECT Value FROM tblDBProperty WHERE Property='DBVERSION' ";
				sqlComm = new SqlCommand(command, sqlConn);
				r = sqlComm.ExecuteReader();
				if(r.HasRows)
				{
					string vrz = string.Empty;
					while(r.Read())
					{
						vrz = r.GetString(0);
					}
					if(version.Trim().ToUpper() == vrz.Trim().ToUpper())
					{
						res = true;
					}
				}
			}
			catch(Exception exc)
			{
				res = false;
				throw exc;
			}
			finally
			{
				if(r != null)
				{
					r.Close();
				}
                if (sqlComm != null) {
				    sqlComm.Connection = null;
				    sqlComm.Dispose();
				}
			}
			return res;
		}

		/// <summary>
		/// Returns the last DBVERSION value in the currently selected database's tblDBProperty,
		/// untrimmed. An empty string comes back both for a null connection and when no such row
		/// exists.
		/// </summary>
		public static string
			GetDatabaseVersion(SqlConnection sqlConn)
		{
			string res = string.Empty;
			if(sqlConn == null)
			{
				return "";
			}
			SqlCommand sqlComm = null;
			SqlDataReader r = null;
			try
			{
				string command = "SELECT Value FROM tblDBProperty WHERE Property='DBVERSION' ";
				sqlComm = new SqlCommand(command, sqlConn);
				r = sqlComm.ExecuteReader();
				if(r.HasRows)
				{
					while(r.Read())
					{
						res = r.GetString(0);
                    }
				}
			}
			catch(Exception exc)
			{
				res = string.Empty;
				throw exc;
			}
			finally
			{
                if (r != null) {
				    r.Close();
                }
                if (sqlComm != null) {
				    sqlComm.Connection = null;
				    sqlComm.Dispose();
				}
			}
			return res;
		}

	}
}
