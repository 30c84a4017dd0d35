/*
 * Maps the tblStruka table, with columns ID, Oznaka and Ime, to CStruka objects in both
 * directions. Inserts and updates go through the single connection that the manager opened and
 * stored in the configuration. Every read instead opens its own connection via CreateConnection
 * and lets CloseConnection shut it when the reader is closed in the finally block. Each row read
 * becomes a CStruka through ReadStruka, which expects the columns in the ID, Oznaka, Ime order,
 * and nothing works until Initialize has filled in the configuration and connection.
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
    public class CBDStruka : BaseSQLDBProvider, IDBStruka 
    {
    	public CBDStruka()
    	{
    	}
        
        public void Save(CStruka Struka)
        {
            try {
                // The record's own ID is written together with Oznaka and Ime; a rejected insert
                // surfaces as the exception rethrown below.
                string sql = @"INSERT INTO tblStruka " +
                             @" ( ID" +
                              ",Oznaka" +
                              ",Ime) " +
                             @" VALUES ( @ID" +
                                      ",@Oznaka" +
                                      ",@Ime) ";
                SqlCommand command = new SqlCommand(sql, this.Connection);


                command.Parameters.Add("@ID", SqlDbType.Int).Value = Struka.ID;

                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = Struka.Oznaka;

                command.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Struka.Ime;

                command.ExecuteNonQuery();
            }
            catch(Exception ex) {
            	throw ex;
            }

        }

        public void Update(CStruka Struka)
        {
            try {
                // ID selects the row and is never changed by an update. Oznaka and Ime are both
                // overwritten, so pass the full current values even when only one changes.
                string sql = @"UPDATE tblStruka " +
                             @" SET " +
                             @" Oznaka=@Oznaka" +
	                          ",Ime=@Ime " +
                             @" WHERE " +
                             @" ID=@ID ";
                SqlCommand command = new SqlCommand(sql, this.Connection);

                command.Parameters.Add("@ID", SqlDbType.Int).Value = Struka.ID;
                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = Struka.Oznaka;
                command.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Struka.Ime;
                command.ExecuteNonQuery();
            }
            catch(Exception ex) {
            	throw ex;
            }
        }

        /// <summary>
        /// An empty table yields an empty list rather than null.
        /// </summary>
        public List<CStruka> GetAll()
        {
            List<CStruka> StrukaList = new List<CStruka>();
            SafeDataReader rdr = null;
            try {
                string sql = @"SELECT  ID,Oznaka,Ime FROM tblStruka ";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());

                // Perform command.           
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    StrukaList.Add(this.ReadStruka(rdr));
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
            return StrukaList;
        }

        /// <summary>
        /// Null means no row had this ID; when several rows do, only the first one the server
        /// returns is read.
        /// </summary>
        public CStruka Find(int id)
        {
            SafeDataReader rdr = null;
            CStruka Struka = null;
            try {

                string sql = @"SELECT ID,Oznaka,Ime FROM tblStruka " +
                             @" WHERE ID=@ID";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                command.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                // Because of CloseConnection, closing the reader in the finally block also closes
                // the connection from CreateConnection.
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    Struka = this.ReadStruka(rdr);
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
            return Struka;
		}

        /// <summary>
        /// Exact match on Oznaka, returning the first hit or null.
        /// </summary>
        public CStruka Find(string oznaka)
        {
            SafeDataReader rdr = null;
            CStruka Struka= null;
            try {

                string sql = @"SELECT ID,Oznaka,Ime FROM tblStruka " +
                             @" WHERE Oznaka=@Oznaka";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                // The lookup compares Oznaka by equality, so case handling follows the column's
                // collation.
                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = oznaka;
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    Struka = this.ReadStruka(rdr);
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
            return Struka;
        }
        /// <summary>
        /// Turns a column name and a typed prefix into a LIKE query: Oznaka or Ime filter by
        /// prefix, and anything else returns every row. For example, Ime with "Ma" runs WHERE Ime
        /// LIKE 'Ma' + '%' and keeps every Ime beginning with Ma.
        /// </summary>
        public List<CStruka> ApplyFilter(string dataPropertyName, string expresion)
        {
            List<CStruka> StrukaList = new List<CStruka>();
            SafeDataReader rdr = null;
            try {
                string sql = @"SELECT ID,Oznaka,Ime FROM tblStruka ";
                string likeValue = null;
                if (dataPropertyName=="Oznaka")
                {
                    sql += " WHERE Oznaka LIKE @Expresion + '%'";
                    // A null expresion fails here on the known columns. Wildcard characters inside
                    // it are passed through, so they widen the match.
                    likeValue = expresion.ToString();
                }
                else if(dataPropertyName=="Ime")
                {
                	sql +=" WHERE Ime LIKE @Expresion + '%'";
                	likeValue = expresion.ToString();
                }
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                // Binding is skipped exactly when no WHERE clause was appended, keeping the
                // parameter list in step with the SQL text.
                if (likeValue != null)
                {
                    command.Parameters.Add("@Expresion", SqlDbType.NVarChar).Value = likeValue;
                }
            
                // Perform command.           
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    StrukaList.Add(this.ReadStruka(rdr));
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
            return StrukaList;
        }

        /// <summary>
        /// Relies on ordinals 0, 1 and 2 being ID, Oznaka and Ime, as every SELECT in this class
        /// lists them.
        /// </summary>
        private CStruka ReadStruka(SafeDataReader safeReader)
        {
            CStruka Struka = new CStruka();

            /* with (ID,Oznaka,Ime) */
            Struka.ID = safeReader.GetInt32(0);
            Struka.Oznaka = safeReader.GetString(1);
            Struka.Ime = safeReader.GetString(2);
            return Struka;
			
        }
    }
}
