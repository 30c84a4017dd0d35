/*
 * Persists CNasoka objects to tblNasoka, whose rows hold an ID, an Oznaka and an Ime. The two
 * writes, Save and Update, run on the long-lived connection handed over through the configuration.
 * GetAll, both Find overloads and ApplyFilter each open a fresh connection with CreateConnection,
 * which closes together with their reader. All reads build objects through ReadNasoka, which
 * relies on the ID, Oznaka, Ime column order of each SELECT, and the base Initialize must have
 * been called before any method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using ZalmeDor.DatabaseProvider;
using System.Data.SqlClient;
using System.Data;
namespace SQLDBProvider
{
    public class CBDNasoka : BaseSQLDBProvider, IDBNasoka 
    {
    	public CBDNasoka()
    	{
    	}
        
        public void Save(CNasoka Nasoka)
        {
            try {
                // The insert supplies ID itself, taking the value already set on the CNasoka.
                string sql = @"INSERT INTO tblNasoka " +
                             @" ( ID" +
                              ",Oznaka" +
                              ",Ime) " +
                             @" VALUES ( @ID" +
                                      ",@Oznaka" +
                                      ",@Ime) ";
                SqlCommand command = new SqlCommand(sql, this.Connection);


                command.Parameters.Add("@ID", SqlDbType.Int).Value = Nasoka.ID;

                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = Nasoka.Oznaka;

                command.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Nasoka.Ime;

                // Any database error, such as a rejected key, reaches the caller through the
                // rethrow in the catch below.
                command.ExecuteNonQuery();
            }
            catch(Exception ex) {
            	throw ex;
            }

        }

        public void Update(CNasoka Nasoka)
        {
            try {
                // Matches on ID only and rewrites both other columns. The affected row count is
                // ignored, so an unknown ID passes silently.
                string sql = @"UPDATE tblNasoka " +
                             @" SET " +
                             @" Oznaka=@Oznaka" +
	                          ",Ime=@Ime " +
                             @" WHERE " +
                             @" ID=@ID ";
                SqlCommand command = new SqlCommand(sql, this.Connection);

                command.Parameters.Add("@ID", SqlDbType.Int).Value = Nasoka.ID;
                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = Nasoka.Oznaka;
                command.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Nasoka.Ime;
                command.ExecuteNonQuery();
            }
            catch(Exception ex) {
            	throw ex;
            }
        }

        /// <summary>
        /// Returns an empty list, not null, when the table has no rows.
        /// </summary>
        public List<CNasoka> GetAll()
        {
            List<CNasoka> NasokaList = new List<CNasoka>();
            SafeDataReader rdr = null;
            try {
                string sql = @"SELECT  ID,Oznaka,Ime FROM tblNasoka ";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());

                // Perform command.           
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    NasokaList.Add(this.ReadNasoka(rdr));
                }
            }
            catch(Exception ex) {
            	throw ex;
            }
            finally {
                if (rdr != null) {
                    rdr.Close();
                    rdr.Dispose();
                    rdr = null;
                }
            }
            return NasokaList;
        }

        /// <summary>
        /// Yields the first matching row or null; the break stops after one row.
        /// </summary>
        public CNasoka Find(int id)
        {
            SafeDataReader rdr = null;
            CNasoka Nasoka = null;
            try {

                string sql = @"SELECT ID,Oznaka,Ime FROM tblNasoka " +
                             @" WHERE ID=@ID";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                command.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    Nasoka = this.ReadNasoka(rdr);
                    break;
                }
            }
            catch(Exception ex) {
            	throw ex;
            }
            finally {
                if (rdr != null) {
                    rdr.Close();
                    rdr.Dispose();
                    rdr = null;
                }
            }
            return Nasoka;
		}

        /// <summary>
        /// The same lookup, keyed on the exact Oznaka text instead of the ID.
        /// </summary>
        public CNasoka Find(string oznaka)
        {
            SafeDataReader rdr = null;
            CNasoka Nasoka= null;
            try {

                string sql = @"SELECT ID,Oznaka,Ime FROM tblNasoka " +
                             @" WHERE Oznaka=@Oznaka";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = oznaka;
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    Nasoka = this.ReadNasoka(rdr);
                    break;
                }
            }
            catch(Exception ex) {
            	throw ex;
            }
            finally {
                if (rdr != null) {
                    rdr.Close();
                    rdr.Dispose();
                    rdr = null;
                }
            }
            return Nasoka;
        }
        /// <summary>
        /// Only the names Oznaka and Ime narrow the query, each as a starts-with match; any other
        /// name, including null, returns the whole table. For instance, Oznaka with expresion "A1"
        /// becomes Oznaka LIKE 'A1%' and returns A1, A10 and A1B but not BA1.
        /// </summary>
        public List<CNasoka> ApplyFilter(string dataPropertyName, string expresion)
        {
            List<CNasoka> NasokaList = new List<CNasoka>();
            SafeDataReader rdr = null;
            try {
                string sql = @"SELECT ID,Oznaka,Ime FROM tblNasoka ";
                string likeValue = null;
                if (dataPropertyName=="Oznaka")
                {
                    sql += " WHERE Oznaka LIKE @Expresion + '%'";
                    // expresion must be non-null on these branches, because ToString is called on
                    // it. A % or _ typed by the user keeps its LIKE meaning.
                    likeValue = expresion.ToString();
                }
                else if(dataPropertyName=="Ime")
                {
                	sql +=" WHERE Ime LIKE @Expresion + '%'";
                	likeValue = expresion.ToString();
                }
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                // The parameter is added only when a WHERE clause names it, which happens exactly
                // when likeValue was set.
                if (likeValue != null)
                {
                    command.Parameters.Add("@Expresion", SqlDbType.NVarChar).Value = likeValue;
                }
            
                // Perform command.           
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    NasokaList.Add(this.ReadNasoka(rdr));
                }
            }
            catch(Exception ex) {
            	throw ex;
            }
            finally {
                if (rdr != null) {
                    rdr.Close();
                    rdr.Dispose();
                    rdr = null;
                }
            }
            return NasokaList;
        }

        /// <summary>
        /// Reads by position: 0 is ID, 1 is Oznaka and 2 is Ime, matching the SELECT lists above.
        /// </summary>
        private CNasoka ReadNasoka(SafeDataReader safeReader)
        {
            CNasoka Nasoka = new CNasoka();

            /* with (ID,Oznaka,Ime) */
            Nasoka.ID = safeReader.GetInt32(0);
            Nasoka.Oznaka = safeReader.GetString(1);
            Nasoka.Ime = safeReader.GetString(2);
            return Nasoka;
			
        }
    }
}
