/*
 * Reads and writes tblOpstina rows as COpstina objects, binding the columns ID, Oznaka and Ime
 * through typed SqlCommand parameters. Inserts, updates and the full listing share the base
 * class's Connection. The two Find overloads and ApplyFilter each take a connection from
 * CreateConnection and open the reader with CommandBehavior.CloseConnection, so the finally block
 * that closes the reader also ends that connection. ReadOpstina is the one place rows become
 * objects, which ties every query to the same column order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalmeDor.DatabaseProvider;
using System.Data.SqlClient;
using System.Data;
using velvaVio.Data;
using velvaVio.DatabseProviders;


namespace SQLDBProvider
{
    public class CBDOpstina : BaseSQLDBProvider, IDBOpstina
    {
        #region Constructors   


        public CBDOpstina()
        {
        }
        #endregion
        #region IDBProvider Members


        /// <summary>
        /// Writes a new row using the caller's ID as given. Nothing here assigns a key or checks
        /// for an existing row, and no transaction wraps the insert.
        /// </summary>
        public void Save(COpstina opstina)
        {
            try
            {
                string SQLString = @"INSERT INTO tblOpstina 
						( ID,Oznaka,Ime) 
						VALUES ( @ID,@Oznaka,@Ime)        
									";
                SqlCommand myCommand = new SqlCommand(SQLString, Connection);
                myCommand.Parameters.Add("@ID", SqlDbType.Int).Value = opstina.ID;
                myCommand.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = opstina.Oznaka;
                myCommand.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = opstina.Ime;
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Changes Oznaka and Ime where the ID matches; the ID serves only as the key. When no row
        /// matches, nothing is updated and no error is raised, because the returned row count is
        /// ignored.
        /// </summary>
        public void Update(COpstina opstina)
        {
            try
            {
                string SQLString = @"UPDATE tblOpstina SET  Oznaka=@Oznaka, Ime=@Ime
 WHERE ID=@ID   
									";
                SqlCommand myCommand = new SqlCommand(SQLString, Connection);
                myCommand.Parameters.Add("@ID", SqlDbType.Int).Value = opstina.ID;
                myCommand.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = opstina.Oznaka;
                myCommand.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = opstina.Ime;
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists all rows in whatever order the server returns them, since there is no ORDER BY; an
        /// empty table yields an empty list.
        /// </summary>
        public List<COpstina> GetAll()
        {
            List<COpstina> listaOpstina = new List<COpstina>();

            SafeDataReader safeReader = null;
            try
            {
                string SQLString = @"SELECT ID,Oznaka,Ime FROM tblOpstina ";
                SqlCommand myCommand = new SqlCommand(SQLString, Connection);
                // The plain ExecuteReader keeps the shared Connection open after the reader is
                // closed, unlike the lookups below.
                safeReader = new SafeDataReader(myCommand.ExecuteReader());
                while (safeReader.Read())
                {
                    listaOpstina.Add(ReadOpstina(safeReader));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }
            return listaOpstina;
        }

        /// <summary>
        /// Gives back the first row whose ID equals id, or null if none exists.
        /// </summary>
        public COpstina Find(int id)
        {
            SafeDataReader safeReader = null;
            COpstina opstina = null;
            try
            {
                string SQLString = @"SELECT ID,Oznaka,Ime FROM tblOpstina 
									WHERE ID=@ID";
                SqlCommand myCommand = new SqlCommand(SQLString, CreateConnection());

                myCommand.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                // The connection from CreateConnection belongs to this reader and is closed
                // together with it in finally.
                safeReader = new SafeDataReader(myCommand.ExecuteReader(CommandBehavior.CloseConnection));
                while (safeReader.Read())
                {
                    opstina = ReadOpstina(safeReader);
                    // The break limits the loop to one row, so any extra matches are ignored.
                    break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }
            return opstina;
        }
        /// <summary>
        /// Exact-match lookup on Oznaka; returns the first matching row or null.
        /// </summary>
        public COpstina Find(string oznaka)
        {
            SafeDataReader safeReader = null;
            COpstina opstina = null;
            try
            {
                string SQLString = @"SELECT ID,Oznaka,Ime FROM tblOpstina 
									WHERE Oznaka=@Oznaka";
                SqlCommand myCommand = new SqlCommand(SQLString, CreateConnection());

                myCommand.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = oznaka;
                safeReader = new SafeDataReader(myCommand.ExecuteReader(CommandBehavior.CloseConnection));
                while (safeReader.Read())
                {
                    opstina = ReadOpstina(safeReader);
                    break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }
            return opstina;
        }

        /// <summary>
        /// Prefix search on the column named by dataPropertyName. Only "Oznaka" or "Ime" adds a
        /// WHERE clause; for any other value, null included, the query is unfiltered and all rows
        /// come back.
        /// </summary>
        public List<COpstina> ApplyFilter(string dataPropertyName, string expresion)
        {
            List<COpstina> listaOstali = new List<COpstina>();
            SafeDataReader safeReader = null;
            try
            {
                string SQLString = @"SELECT ID,Oznaka,Ime FROM tblOpstina ";

                if (dataPropertyName == "Oznaka")
                {
                    // The '%' is appended on the server side, so ("Ime", "No") filters to Ime LIKE
                    // 'No%'. Any % and _ inside expresion are treated as wildcards too.
                    SQLString = SQLString + " WHERE Oznaka LIKE @Expresion + '%'";
                }
                else if (dataPropertyName == "Ime")
                {
                    SQLString = SQLString + " WHERE Ime LIKE @Expresion + '%'";
                }
                SqlCommand myCommand = new SqlCommand(SQLString, CreateConnection());
                // A null value becomes DBNull, and since NULL + '%' yields NULL under SQL Server's
                // default setting, a filtered search then returns no rows. Without a WHERE clause
                // the parameter is still sent but not referenced.
                myCommand.Parameters.Add("@Expresion", SqlDbType.NVarChar).Value = (object)expresion ?? DBNull.Value;
                safeReader = new SafeDataReader(myCommand.ExecuteReader(CommandBehavior.CloseConnection));
                while (safeReader.Read())
                {
                    listaOstali.Add(ReadOpstina(safeReader));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }
            return listaOstali;
        }
        #endregion

        #region privates
        /// <summary>
        /// Column indices 0, 1 and 2 must match the ID, Oznaka, Ime order of the SELECTs in this
        /// class; a changed column list needs these indices changed with it.
        /// </summary>
        private COpstina ReadOpstina(SafeDataReader safeReader)
        {
            COpstina opstina = new COpstina();
            opstina.ID = safeReader.GetInt32(0);
            opstina.Oznaka = safeReader.GetString(1);
            opstina.Ime = safeReader.GetString(2);
            return opstina;
        }

        #endregion
    }
}
