/*
 * Reads and writes nationality rows in tblNacionalnost and turns them into CNacionalnost objects.
 * Each row holds an ID, an Oznaka and an Ime. Save and Update run on the base provider's shared
 * Connection. GetAll, both Find overloads and ApplyFilter each take a connection from
 * CreateConnection and open their readers with CloseConnection. All reads share ReadNacionalnost,
 * which depends on the fixed column order ID, Oznaka, Ime. Exceptions are rethrown after any
 * reader has been closed in finally.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using ZalmeDor.DatabaseProvider;
using velvaVio.DatabseProviders;
using velvaVio.Data;

namespace SQLDBProvider
{
    /// <summary>
    /// Implements IDBNacionalnost over BaseSQLDBProvider, whose Connection and CreateConnection
    /// members the methods rely on.
    /// </summary>
    public class CBDNacionalnost : BaseSQLDBProvider, IDBNacionalnost
    {
        #region IDBNacionalnost Members

        public CBDNacionalnost()
        {
           
        }
        /// <summary>
        /// Adds a row using the caller's ID, Oznaka and Ime as given; no key is generated here.
        /// </summary>
        public void Save(CNacionalnost Nacionalnost)
        {
            try
            {
                string cmdText = "INSERT INTO tblNacionalnost " +
                    " ( ID,Oznaka,Ime) " +				
                    " VALUES ( @ID,@Oznaka,@Ime) ";

                SqlCommand cmd = new SqlCommand(cmdText, Connection);
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = Nacionalnost.ID;
                cmd.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = Nacionalnost.Oznaka;
                cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Nacionalnost.Ime;


                cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw err;
            }    
              
        }

        /// <summary>
        /// Changes Oznaka and Ime for the row matching ID. An ID with no matching row updates
        /// nothing and raises no error, since the result of ExecuteNonQuery is discarded.
        /// </summary>
        public void Update(CNacionalnost Nacionalnost)
        {
            try
            {
                string cmdText = "UPDATE tblNacionalnost SET " +
                    " Oznaka=@Oznaka, Ime=@Ime " +
					" WHERE ID=@ID ";
                SqlCommand cmd = new SqlCommand(cmdText, Connection);
                
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value =Nacionalnost.ID ;
                cmd.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = Nacionalnost.Oznaka;
                cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Nacionalnost.Ime;

                cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw err;
            }    
          
        }

        /// <summary>
        /// Collects every nationality with no ordering; an empty table yields an empty list, never
        /// null.
        /// </summary>
        public List<CNacionalnost> GetAll()
        {
            List<CNacionalnost> Nacionalnosti = new List<CNacionalnost>();
            SafeDataReader safeReader = null;
            try
            {
                string cmdText = "SELECT ID,Oznaka,Ime  FROM tblNacionalnost ";
                SqlCommand cmd = new SqlCommand(cmdText, CreateConnection());

                // With CloseConnection, the CreateConnection connection is closed together with
                // the underlying reader once the finally block closes it.
                safeReader = new SafeDataReader(cmd.ExecuteReader(CommandBehavior.CloseConnection) as IDataReader);
                while (safeReader.Read())
                {
                    Nacionalnosti.Add(ReadNacionalnost(safeReader));
                }
            }
            catch(Exception err)
            {
                throw err;
            }
            finally{
			if (safeReader != null)
			{
				safeReader.Close();
				safeReader.Dispose();
				safeReader = null;
			}
		}
            return Nacionalnosti;
        }

        /// <summary>
        /// Fetches the nationality with this ID, or null if none exists.
        /// </summary>
        public CNacionalnost Find(int id)
        {
            SafeDataReader safeReader = null;
            CNacionalnost Nacionalnost = null;
            try
            {
                string cmdText = "SELECT ID,Oznaka,Ime  FROM tblNacionalnost  WHERE ID=@ID";
                SqlCommand cmd = new SqlCommand(cmdText, CreateConnection());
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = id;

                safeReader = new SafeDataReader(cmd.ExecuteReader(CommandBehavior.CloseConnection) as IDataReader);
                while (safeReader.Read())
                {
                    Nacionalnost = ReadNacionalnost(safeReader);
                    // Stops after the first row, so the loop acts as a single if.
                    break;
                }
            }
            catch(Exception err)
            {
                throw err;
            }   
		finally{
			if (safeReader != null)
			{
				safeReader.Close();
				safeReader.Dispose();
				safeReader = null;
			}
		}
            return Nacionalnost;
        }
        /// <summary>
        /// Exact-match lookup on Oznaka; null when nothing matches.
        /// </summary>
        public CNacionalnost Find(string oznaka)
        {
            SafeDataReader safeReader = null;
            CNacionalnost Nacionalnost = null;
            try
            {
                string cmdText = "SELECT ID,Oznaka,Ime  FROM tblNacionalnost  WHERE Oznaka=@Oznaka";
                SqlCommand cmd = new SqlCommand(cmdText, CreateConnection());
                cmd.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = oznaka;

                safeReader = new SafeDataReader(cmd.ExecuteReader(CommandBehavior.CloseConnection) as IDataReader);
                while (safeReader.Read())
                {
                    Nacionalnost = ReadNacionalnost(safeReader);
                    // If more than one row has this Oznaka, the row returned is whichever the
                    // server gives first, as there is no ORDER BY.
                    break;
                }
            }
            catch (Exception err)
            {
                throw err;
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
            return Nacionalnost;
        }
        

        /// <summary>
        /// Returns the rows whose chosen column starts with expresion. For dataPropertyName
        /// "Oznaka" and expresion "M", the filter is Oznaka LIKE 'M%'. A name other than "Oznaka"
        /// or "Ime" leaves the query unfiltered and returns every row.
        /// </summary>
        public List<CNacionalnost> ApplyFilter(string dataPropertyName, string expresion)
        {
            List<CNacionalnost> Nacionalnosti = new List<CNacionalnost>();
            SafeDataReader safeReader = null;
            try
            {
                string cmdText = "SELECT ID,Oznaka,Ime  FROM tblNacionalnost ";
                if (dataPropertyName == "Oznaka")
                    cmdText += " WHERE Oznaka LIKE @Expresion + '%'";
                else if (dataPropertyName == "Ime")
                    cmdText += " WHERE Ime LIKE @Expresion + '%'";
                SqlCommand cmd = new SqlCommand(cmdText, CreateConnection());
                // Null becomes DBNull. With SQL Server's default null concatenation, NULL + '%' is
                // NULL, so a filtered query then returns an empty list.
                cmd.Parameters.Add("@Expresion", SqlDbType.NVarChar).Value = (object)expresion ?? DBNull.Value;
                safeReader = new SafeDataReader(cmd.ExecuteReader(CommandBehavior.CloseConnection) as IDataReader);
                while (safeReader.Read())
                {
                    Nacionalnosti.Add(ReadNacionalnost(safeReader));
                }
            }
            catch (Exception err)
            {
                throw err;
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
            return Nacionalnosti;
        }
        /// <summary>
        /// Reads by ordinal: 0 ID, 1 Oznaka, 2 Ime. These must stay in step with the SELECT lists
        /// in this class.
        /// </summary>
        private CNacionalnost ReadNacionalnost(SafeDataReader safeReader)
        {
            CNacionalnost Nacionalnost = new CNacionalnost();
            Nacionalnost.ID = safeReader.GetInt32(0);
            Nacionalnost.Oznaka = safeReader.GetString(1);
            Nacionalnost.Ime = safeReader.GetString(2);
            return Nacionalnost;
        }
        #endregion
    }
}
