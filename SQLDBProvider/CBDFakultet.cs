/*
 * Maps rows of tblFakultet (ID, Oznaka, Ime) to CFakultet objects and writes them back through
 * parameterized SqlCommands. Save, Update and GetAll run on the shared Connection from
 * BaseSQLDBProvider. Both Find overloads and ApplyFilter instead open their reader with
 * CommandBehavior.CloseConnection on a connection from CreateConnection, so closing that reader in
 * finally also releases the connection. Every read path turns rows into objects through
 * ReadOpstina, which makes the ID, Oznaka, Ime column order of each SELECT a shared contract.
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
    public class CBDFakultet : BaseSQLDBProvider, IDBFakultet
    {
        #region Constructors   


        public CBDFakultet()
        {
        }
        #endregion
        #region IDBProvider Members


        /// <summary>
        /// Inserts one row with the ID already set on the object. No key is generated here, so the
        /// caller chooses it, and with no transaction the row stands as soon as ExecuteNonQuery
        /// returns.
        /// </summary>
        public void Save(CFakultet opstina)
        {
            try
            {
                string SQLString = @"INSERT INTO tblFakultet 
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
        /// Overwrites Oznaka and Ime on the row matching the ID; the ID itself is never changed. An
        /// unknown ID updates nothing and raises no error, since the affected-row count is
        /// discarded.
        /// </summary>
        public void Update(CFakultet opstina)
        {
            try
            {
                string SQLString = @"UPDATE tblFakultet SET  Oznaka=@Oznaka, Ime=@Ime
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
        /// Returns all rows in a new list; an empty table gives an empty list, never null.
        /// </summary>
        public List<CFakultet> GetAll()
        {
            List<CFakultet> listaOpstina = new List<CFakultet>();

            SafeDataReader safeReader = null;
            try
            {
                string SQLString = @"SELECT ID,Oznaka,Ime FROM tblFakultet ";
                SqlCommand myCommand = new SqlCommand(SQLString, Connection);
                // Without CommandBehavior.CloseConnection, closing this reader leaves the shared
                // Connection open for the next call.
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
        /// Returns the first row with this ID, or null when none matches.
        /// </summary>
        public CFakultet Find(int id)
        {
            SafeDataReader safeReader = null;
            CFakultet opstina = null;
            try
            {
                string SQLString = @"SELECT ID,Oznaka,Ime FROM tblFakultet 
									WHERE ID=@ID";
                SqlCommand myCommand = new SqlCommand(SQLString, CreateConnection());

                myCommand.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                // Closing this reader in finally also closes the connection that CreateConnection
                // supplied, so lookups leave the shared Connection untouched.
                safeReader = new SafeDataReader(myCommand.ExecuteReader(CommandBehavior.CloseConnection));
                while (safeReader.Read())
                {
                    opstina = ReadOpstina(safeReader);
                    // Only the first row is read; if more rows matched, the rest are ignored.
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
        /// Exact match on Oznaka, with the same first-row-or-null result as the ID lookup.
        /// </summary>
        public CFakultet Find(string oznaka)
        {
            SafeDataReader safeReader = null;
            CFakultet opstina = null;
            try
            {
                string SQLString = @"SELECT ID,Oznaka,Ime FROM tblFakultet 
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
        /// Returns rows whose chosen column starts with expresion. Only the exact strings "Oznaka"
        /// and "Ime" add a WHERE clause; any other dataPropertyName, null included, returns every
        /// row.
        /// </summary>
        public List<CFakultet> ApplyFilter(string dataPropertyName, string expresion)
        {
            List<CFakultet> listaOstali = new List<CFakultet>();
            SafeDataReader safeReader = null;
            try
            {
                string SQLString = @"SELECT ID,Oznaka,Ime FROM tblFakultet ";

                if (dataPropertyName == "Oznaka")
                {
                    // The server appends '%' to the parameter, so ("Oznaka", "EL") becomes Oznaka
                    // LIKE 'EL%'. Any % or _ typed in expresion still acts as a wildcard.
                    SQLString = SQLString + " WHERE Oznaka LIKE @Expresion + '%'";
                }
                else if (dataPropertyName == "Ime")
                {
                    SQLString = SQLString + " WHERE Ime LIKE @Expresion + '%'";
                }
                SqlCommand myCommand = new SqlCommand(SQLString, CreateConnection());
                // A null expresion is sent as DBNull. Under SQL Server's default null handling,
                // NULL + '%' is NULL, so a filtered query then matches no rows. The parameter is
                // added even when no WHERE clause uses it.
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
        /// Reads by ordinal, so it relies on each SELECT here listing ID, Oznaka, Ime in that
        /// order; reordering a column list would assign the wrong fields.
        /// </summary>
        private CFakultet ReadOpstina(SafeDataReader safeReader)
        {
            CFakultet opstina = new CFakultet();
            opstina.ID = safeReader.GetInt32(0);
            opstina.Oznaka = safeReader.GetString(1);
            opstina.Ime = safeReader.GetString(2);
            return opstina;
        }

        #endregion
    }
}
