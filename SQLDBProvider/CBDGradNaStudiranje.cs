/*
 * Reads and writes rows of tblGradNaStudiranje, each an ID, Oznaka and Ime, as CGradNaStudiranje
 * objects. Save, Update and GetAll run on the shared connection taken from the configuration. The
 * Find overloads and ApplyFilter open their own connection with CreateConnection and let it close
 * when their reader closes. Every read path hands each row to ReadGradNaStudiranje, which maps
 * columns by position, so every SELECT must list ID, Oznaka, Ime in that order. Initialize from
 * the base class must have run first.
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
    public class CBDGradNaStudiranje : BaseSQLDBProvider, IDBGradNaStudiranje 
    {
    	public CBDGradNaStudiranje()
    	{
    	}
        
        public void Save(CGradNaStudiranje GradNaStudiranje)
        {
            try {
                // The caller supplies ID, and the insert writes it explicitly alongside the other
                // two columns.
                string sql = @"INSERT INTO tblGradNaStudiranje " +
                             @" ( ID" +
                              ",Oznaka" +
                              ",Ime) " +
                             @" VALUES ( @ID" +
                                      ",@Oznaka" +
                                      ",@Ime) ";
                SqlCommand command = new SqlCommand(sql, this.Connection);


                command.Parameters.Add("@ID", SqlDbType.Int).Value = GradNaStudiranje.ID;

                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = GradNaStudiranje.Oznaka;

                command.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = GradNaStudiranje.Ime;

                command.ExecuteNonQuery();
            }
            catch(Exception ex) {
            	throw ex;
            }

        }

        public void Update(CGradNaStudiranje GradNaStudiranje)
        {
            try {
                // Update keys on ID and overwrites Oznaka and Ime. The affected row count from
                // ExecuteNonQuery is not checked, so an ID with no matching row changes nothing
                // and raises no error.
                string sql = @"UPDATE tblGradNaStudiranje " +
                             @" SET " +
                             @" Oznaka=@Oznaka" +
	                          ",Ime=@Ime " +
                             @" WHERE " +
                             @" ID=@ID ";
                SqlCommand command = new SqlCommand(sql, this.Connection);

                command.Parameters.Add("@ID", SqlDbType.Int).Value = GradNaStudiranje.ID;
                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = GradNaStudiranje.Oznaka;
                command.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = GradNaStudiranje.Ime;
                command.ExecuteNonQuery();
            }
            catch(Exception ex) {
            	throw ex;
            }
        }

        public List<CGradNaStudiranje> GetAll()
        {
            List<CGradNaStudiranje> GradNaStudiranjeList = new List<CGradNaStudiranje>();
            SafeDataReader rdr = null;
            try {
                string sql = @"SELECT  ID,Oznaka,Ime FROM tblGradNaStudiranje ";
                // Unlike the other reads, this one uses the shared connection without
                // CommandBehavior.CloseConnection, so closing the reader in the finally block
                // leaves that connection open for later calls.
                SqlCommand command = new SqlCommand(sql, this.Connection);

                // Perform command.           
                rdr = new SafeDataReader(command.ExecuteReader());
                while( rdr.Read() ){
                    // Rows are added in the order the server returns them, and with no ORDER BY
                    // that order is not guaranteed.
                    GradNaStudiranjeList.Add(this.ReadGradNaStudiranje(rdr));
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
            return GradNaStudiranjeList;
        }

        /// <summary>
        /// Returns the first row with the given ID, or null when none matches; the loop breaks
        /// after one row, so any further matches are ignored.
        /// </summary>
        public CGradNaStudiranje Find(int id)
        {
            SafeDataReader rdr = null;
            CGradNaStudiranje GradNaStudiranje = null;
            try {

                string sql = @"SELECT ID,Oznaka,Ime FROM tblGradNaStudiranje " +
                             @" WHERE ID=@ID";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                command.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                // CloseConnection ties the connection from CreateConnection to the reader, so the
                // Close in the finally block also releases that connection.
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    GradNaStudiranje = this.ReadGradNaStudiranje(rdr);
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
            return GradNaStudiranje;
		}

        /// <summary>
        /// Looks up by exact Oznaka with the same first-row-or-null rule as Find(int).
        /// </summary>
        public CGradNaStudiranje Find(string oznaka)
        {
            SafeDataReader rdr = null;
            CGradNaStudiranje GradNaStudiranje= null;
            try {

                string sql = @"SELECT ID,Oznaka,Ime FROM tblGradNaStudiranje " +
                             @" WHERE Oznaka=@Oznaka";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = oznaka;
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    GradNaStudiranje = this.ReadGradNaStudiranje(rdr);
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
            return GradNaStudiranje;
        }
        /// <summary>
        /// Builds a prefix search on Oznaka or Ime. Any other dataPropertyName adds no WHERE clause
        /// and binds no parameter, so all rows come back. For example, dataPropertyName "Ime" with
        /// expresion "Sko" matches every Ime starting with Sko.
        /// </summary>
        public List<CGradNaStudiranje> ApplyFilter(string dataPropertyName, string expresion)
        {
            List<CGradNaStudiranje> GradNaStudiranjeList = new List<CGradNaStudiranje>();
            SafeDataReader rdr = null;
            try {
                string sql = @"SELECT ID,Oznaka,Ime FROM tblGradNaStudiranje ";
                string likeValue = null;
                if (dataPropertyName=="Oznaka")
                {
                    sql += " WHERE Oznaka LIKE @Expresion + '%'";
                    // A null expresion throws here when a known column is chosen. Characters such
                    // as % or _ inside it still act as LIKE wildcards, because only a trailing %
                    // is appended.
                    likeValue = expresion.ToString();
                }
                else if(dataPropertyName=="Ime")
                {
                	sql +=" WHERE Ime LIKE @Expresion + '%'";
                	likeValue = expresion.ToString();
                }
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                // likeValue stays null only when no WHERE clause was added, so the parameter is
                // bound exactly when the SQL references it.
                if (likeValue != null)
                {
                    command.Parameters.Add("@Expresion", SqlDbType.NVarChar).Value = likeValue;
                }
            
                // Perform command.           
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    GradNaStudiranjeList.Add(this.ReadGradNaStudiranje(rdr));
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
            return GradNaStudiranjeList;
        }

        /// <summary>
        /// Maps ordinal 0 to ID, 1 to Oznaka and 2 to Ime; a different column order in a SELECT
        /// would mismatch the fields or fail on the typed getters.
        /// </summary>
        private CGradNaStudiranje ReadGradNaStudiranje(SafeDataReader safeReader)
        {
            CGradNaStudiranje GradNaStudiranje = new CGradNaStudiranje();

            /* with (ID,Oznaka,Ime) */
            GradNaStudiranje.ID = safeReader.GetInt32(0);
            GradNaStudiranje.Oznaka = safeReader.GetString(1);
            GradNaStudiranje.Ime = safeReader.GetString(2);
            return GradNaStudiranje;
			
        }
    }
}
