/*
 * Reads and writes candidate-category rows in tblKategorijaNaKandidat and maps them to
 * CKategorijaNaKandidat objects. Each row holds an ID, an Oznaka and an Ime. Save, Update and
 * GetAll run their commands on the base provider's Connection. The two Find overloads and
 * ApplyFilter take a connection from CreateConnection and let the reader close it. Every read
 * passes its rows through ReadKategorijaNaKandidat, so each SELECT must keep the column order ID,
 * Oznaka, Ime. Readers are closed in finally blocks, and any exception is rethrown to the caller.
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
    /// Implements IDBKategorijaNaKandidat on top of BaseSQLDBProvider, which supplies Connection
    /// and CreateConnection.
    /// </summary>
    public class CBDKategorijaNaKandidat : BaseSQLDBProvider, IDBKategorijaNaKandidat
    {
        public CBDKategorijaNaKandidat(): base()
        {
        }
        /// <summary>
        /// Inserts a new row with the ID carried by the object, so the caller supplies the key
        /// rather than the statement generating one.
        /// </summary>
        public void Save(CKategorijaNaKandidat KategorijaNaKandidat)
        {
            try
            {
                string cmdText = "INSERT INTO tblKategorijaNaKandidat " +
                    " ( ID,Oznaka,Ime) " +				
                    " VALUES ( @ID,@Oznaka,@Ime) ";
                SqlCommand cmd = new SqlCommand(cmdText, Connection);

                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = KategorijaNaKandidat.ID;
                cmd.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = KategorijaNaKandidat.Oznaka;
                cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = KategorijaNaKandidat.Ime;


                cmd.ExecuteNonQuery();
	       }
	      catch(Exception err)
           {
               throw err;
           }    
              
        }

       /// <summary>
       /// Overwrites Oznaka and Ime of the row whose ID matches; the ID itself never changes. If no
       /// row has that ID, nothing is written and no error is raised, because the affected-row
       /// count from ExecuteNonQuery is ignored.
       /// </summary>
       public void Update(CKategorijaNaKandidat KategorijaNaKandidat)
       {
           try
           {
               string cmdText = "UPDATE tblKategorijaNaKandidat SET " +
                    " Oznaka=@Oznaka, Ime=@Ime " +
					" WHERE ID=@ID ";
               SqlCommand cmd = new SqlCommand(cmdText, Connection);

               cmd.Parameters.Add("@ID", SqlDbType.Int).Value =KategorijaNaKandidat.ID ;
               cmd.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = KategorijaNaKandidat.Oznaka;
               cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = KategorijaNaKandidat.Ime;

               cmd.ExecuteNonQuery();
           }
           catch (Exception err)
           {
               throw err;
           }    
          
       }

       /// <summary>
       /// Returns every row in the order the server yields, since there is no ORDER BY; an empty
       /// table gives an empty list, not null.
       /// </summary>
       public List<CKategorijaNaKandidat> GetAll()
       {
           List<CKategorijaNaKandidat> KategoriiNaKandidat = new List<CKategorijaNaKandidat>();
           SafeDataReader safeReader = null;
           try
           {
               string cmdText = "SELECT ID,Oznaka,Ime  FROM tblKategorijaNaKandidat ";
               SqlCommand cmd = new SqlCommand(cmdText, Connection);
               // The reader is assigned inside try so the finally block can still close it when
               // mapping a row throws.
               safeReader = new SafeDataReader(cmd.ExecuteReader() as IDataReader);
               while (safeReader.Read())
               {
                   KategoriiNaKandidat.Add(ReadKategorijaNaKandidat(safeReader));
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
           return KategoriiNaKandidat;
       }

       /// <summary>
       /// Returns the row with the given ID, or null when no row matches.
       /// </summary>
       public CKategorijaNaKandidat Find(int id)
       {
           SafeDataReader safeReader = null;
           CKategorijaNaKandidat KategorijaNaKandidat = null;
           try
           {
               string cmdText = "SELECT ID,Oznaka,Ime  FROM tblKategorijaNaKandidat  WHERE ID=@ID";
               SqlCommand cmd = new SqlCommand(cmdText, CreateConnection());
               cmd.Parameters.Add("@ID", SqlDbType.Int).Value = id;

               // CloseConnection ties the CreateConnection connection to the underlying reader, so
               // closing the reader also closes that connection.
               safeReader = new SafeDataReader(cmd.ExecuteReader(CommandBehavior.CloseConnection) as IDataReader);
               while (safeReader.Read())
               {
                   KategorijaNaKandidat = ReadKategorijaNaKandidat(safeReader);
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
           return KategorijaNaKandidat;
       }
       /// <summary>
       /// Looks up a row by exact equality on Oznaka and returns null when none matches.
       /// </summary>
       public CKategorijaNaKandidat Find(string oznaka)
       {
           SafeDataReader safeReader = null;
           CKategorijaNaKandidat KategorijaNaKandidat = null;
           try
           {
               string cmdText = "SELECT ID,Oznaka,Ime  FROM tblKategorijaNaKandidat  WHERE Oznaka=@Oznaka";
               SqlCommand cmd = new SqlCommand(cmdText, CreateConnection());
               cmd.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = oznaka;

               safeReader = new SafeDataReader(cmd.ExecuteReader(CommandBehavior.CloseConnection) as IDataReader);
               while (safeReader.Read())
               {
                   KategorijaNaKandidat = ReadKategorijaNaKandidat(safeReader);
                   // Only the first row is used. If several rows share this Oznaka, which one is
                   // returned is not defined, because the query has no ORDER BY.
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
           return KategorijaNaKandidat;
       }
       /// <summary>
       /// Prefix search on one column. For dataPropertyName "Ime" and expresion "Ab", the WHERE
       /// clause becomes Ime LIKE 'Ab%' and returns the rows whose Ime starts with Ab. Any other
       /// property name adds no WHERE clause, so every row comes back and the parameter goes
       /// unused.
       /// </summary>
       public List<CKategorijaNaKandidat> ApplyFilter(string dataPropertyName,string expresion )
   {
           List<CKategorijaNaKandidat> KategoriiNaKandidat = new List<CKategorijaNaKandidat>();
           SafeDataReader safeReader = null;
           try
           {
               string cmdText = "SELECT ID,Oznaka,Ime  FROM tblKategorijaNaKandidat ";
               if (dataPropertyName == "Oznaka")
                   cmdText += " WHERE Oznaka LIKE @Expresion + '%'";
               else if (dataPropertyName == "Ime")
                   cmdText += " WHERE Ime LIKE @Expresion + '%'";
               SqlCommand cmd = new SqlCommand(cmdText, CreateConnection());
               // A null expresion is sent as DBNull, so under SQL Server's default null
               // concatenation the pattern is NULL and a filtered query matches no rows.
               cmd.Parameters.Add("@Expresion", SqlDbType.NVarChar).Value = (object)expresion ?? DBNull.Value;
               safeReader = new SafeDataReader(cmd.ExecuteReader(CommandBehavior.CloseConnection) as IDataReader);
               while (safeReader.Read())
               {
                   KategoriiNaKandidat.Add( ReadKategorijaNaKandidat(safeReader));
               }
           }
           catch(Exception err)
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
           return KategoriiNaKandidat;
       }
/// <summary>
/// Maps the current row by ordinal: 0 is ID, 1 is Oznaka and 2 is Ime, matching every SELECT list
/// above. Reordering a SELECT without changing these indexes puts values into the wrong properties
/// or fails on the type.
/// </summary>
private CKategorijaNaKandidat ReadKategorijaNaKandidat(SafeDataReader safeReader)
   {
	CKategorijaNaKandidat KategorijaNaKandidat = new CKategorijaNaKandidat();
	KategorijaNaKandidat.ID=safeReader.GetInt32(0);
	KategorijaNaKandidat.Oznaka = safeReader.GetString(1);
	KategorijaNaKandidat.Ime = safeReader.GetString(2);
      
return KategorijaNaKandidat;
}

    }
}
