/*
 * Stores and reads named configuration entries keyed by ImeID, spread over two tables.
 * tblDefaultKonfiguracija holds a default value with its metadata: Tip, Dolzina, Opis and
 * Ogranicuvanje. tblKonfiguracija holds only an overriding Vrednost. GetConfig and
 * GetAllConfigObjects read the merged viewKonfiguracija and use the default whenever the view's
 * Vrednost is null, while GetDefaultConfig reads the default table alone. SaveConfig writes only
 * the override, inside a serializable transaction, and SaveDefaultConfig writes the default and
 * its metadata. Tip is stored as the enum name that SaveDefaultConfig writes and the readers parse
 * back into ConfigObjectEnumeration.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZalmeDor.DatabaseProvider;
using velvaVio.DatabseProviders;
using velvaVio.Data;
using System.Data;

namespace SQLDBProvider
{
    public class CDBConfigProvider:BaseSQLDBProvider,IDBConfigProvider
    {
        #region IDBConfigProvider Members

        public CDBConfigProvider()
        {
        }
       /// <summary>
       /// Returns the entry for ImeID, or null when the view has no such row; only the first row is
       /// read.
       /// </summary>
       public IConfigObject GetConfig(string ImeID)
        {
            string DbQuery = "if  (SELECT count (tblKonfiguracija.ImeID) FROM tblKonfiguracija WHERE tblKonfiguracija.ImeID=@ImeID) = 0 SELECT tblDefaultKonfiguracija.ImeID, tblDefaultKonfiguracija.Vrednost, tblDefaultKonfiguracija.Tip, tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Opis, tblDefaultKonfiguracija.Ogranicuvanje FROM tblDefaultKonfiguracija WHERE ImeID=@ImeID else SELECT tblKonfiguracija.ImeID, tblKonfiguracija.Vrednost ,tblDefaultKonfiguracija.Tip, tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Opis, tblDefaultKonfiguracija.Ogranicuvanje FROM tblDefaultKonfiguracija INNER JOIN tblKonfiguracija ON tblDefaultKonfiguracija.ImeID = tblKonfiguracija.ImeID WHERE tblKonfiguracija.ImeID=@ImeID ";
            // viewKonfiguracija gives, in one row, the metadata, DefaultVrednost and a Vrednost
            // that may be null.
            DbQuery = "SELECT ImeID,Opis,Tip,Dolzina,DefaultVrednost,Vrednost,Ogranicuvanje FROM viewKonfiguracija WHERE viewKonfiguracija.ImeID=@ImeID ";
            // Opens its own connection from ConnectionString instead of the shared Connection.
            // CloseConnection closes it when the reader is closed.
            SqlConnection oXConnection=new SqlConnection (ConnectionString);
            oXConnection.Open();
            SqlCommand command = new SqlCommand(DbQuery,oXConnection);
            command.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = ImeID;
            IConfigObject Dokument=null;
            SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
            try
            {
                if (reader.HasRows)
                {
                    reader.Read();
                    IConfigObject o = new CConfigObject();
                    o.ImeID = reader["ImeID"].ToString().Trim();
                    o.DefaultVrednost = reader["DefaultVrednost"].ToString().Trim();
                    string ck = reader["Tip"].ToString().Trim();
                    // Enum.Parse throws when Tip does not name a ConfigObjectEnumeration member,
                    // so a bad Tip makes the call throw instead of returning null.
                    o.Type = (ConfigObjectEnumeration)System.Enum.Parse(typeof(ConfigObjectEnumeration), ck);
                    // Convert.ToInt32 throws on DBNull, so Dolzina and Ogranicuvanje must be set
                    // for every entry that is read.
                    o.Dolzina = Convert.ToInt32(reader["Dolzina"]);
                    o.Opis = reader["Opis"].ToString().Trim();
                    o.Ogranicuvanje = Convert.ToInt32(reader["Ogranicuvanje"]);

                    // Ordinal 5 is Vrednost in the SELECT list (ImeID, Opis, Tip, Dolzina,
                    // DefaultVrednost, Vrednost, Ogranicuvanje). Null there means no override, so
                    // the default is copied: DefaultVrednost "10" with a null Vrednost gives
                    // Vrednost "10".
                    if (reader.IsDBNull(5))
                    {
                        o.Vrednost = o.DefaultVrednost;
                    }
                    else
                    {
                        o.Vrednost = reader["Vrednost"].ToString().Trim();
                    }

                    Dokument = o;
                }
                if (!reader.IsClosed)
                    reader.Close();
            }
            catch
                (Exception ex)
            {
                throw ex;
            }
            return Dokument;
        }
       /// <summary>
       /// Reads the default row directly and ignores any override, so Vrednost and DefaultVrednost
       /// both receive the stored default. Runs on the shared Connection and returns null for an
       /// unknown ImeID.
       /// </summary>
       public IConfigObject GetDefaultConfig(string ImeID)
       {
           string _ImeID = ImeID;

           // The SERIALIZABLE table hint gives this read serializable locking on
           // tblDefaultKonfiguracija.
           string DbQuery = "SELECT tblDefaultKonfiguracija.ImeID, tblDefaultKonfiguracija.Vrednost, tblDefaultKonfiguracija.Tip, tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Opis, tblDefaultKonfiguracija.Ogranicuvanje  FROM tblDefaultKonfiguracija  WITH ( SERIALIZABLE ) WHERE ImeID= @ImeID ";

           SqlCommand command = new SqlCommand(DbQuery, Connection);
           command.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = _ImeID;

           IConfigObject Dokument = null;
           SqlDataReader reader = command.ExecuteReader();
           try
           {

               if (reader.HasRows)
               {
                   reader.Read();
                   IConfigObject o = new CConfigObject();
                   o.ImeID = reader["ImeID"].ToString().Trim();
                   o.Vrednost = reader["Vrednost"].ToString().Trim();
                   o.DefaultVrednost = reader["Vrednost"].ToString().Trim();
                   string ck = reader["Tip"].ToString().Trim();
                   o.Type =(ConfigObjectEnumeration) System.Enum.Parse(typeof(ConfigObjectEnumeration), ck);
                   o.Dolzina = Convert.ToInt32(reader["Dolzina"]);
                   o.Opis = reader["Opis"].ToString().Trim();
                   o.Ogranicuvanje = Convert.ToInt32(reader["Ogranicuvanje"]);
                   Dokument = o;
               }

               if (!reader.IsClosed)
                   reader.Close();
           }
           
           catch
               (Exception ex)
           {
               throw ex;
           }
           return Dokument;
       }
       /// <summary>
       /// Inserts or updates only the override value for configObject.ImeID and leaves the default
       /// row and its metadata untouched. ImeID and Vrednost are trimmed first, and a null for
       /// either throws before any write. Success returns true and failure throws, so false is
       /// never returned.
       /// </summary>
       public bool SaveConfig(IConfigObject configObject)
       {
           // Serializable isolation, together with the UPDLOCK, HOLDLOCK hint below, keeps the key
           // locked from the existence check to the write. Two callers saving the same new ImeID
           // therefore cannot both take the insert path.
           SqlTransaction transaction = Connection.BeginTransaction(System.Data.IsolationLevel.Serializable);
           try
           {
           // The SELECT only tests whether an override row exists; none of its columns are read.
           string DbQuery = "SELECT * FROM tblKonfiguracija WITH (UPDLOCK, HOLDLOCK) WHERE ImeID = @ImeID";
           SqlCommand command = new SqlCommand(DbQuery, Connection, transaction);
           command.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
           SqlDataReader rd = command.ExecuteReader();
           if (rd.HasRows)
           {
               // The reader must be closed before another command runs on this connection.
               // SqlClient rejects a second command while a reader is open unless multiple active
               // result sets are enabled.
               rd.Close();
               string sSql ="UPDATE tblKonfiguracija SET Vrednost=@Vrednost WHERE ImeID = @ImeID ";
               SqlCommand cmdUpdate = new SqlCommand(sSql, Connection, transaction);

               cmdUpdate.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
               cmdUpdate.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();
               
               
               // The write happens here, inside the transaction opened above.
               cmdUpdate.ExecuteNonQuery();
           }
           else
           {
               rd.Close();
               string sSql ="INSERT INTO tblKonfiguracija ( ImeID, Vrednost ) VALUES ( @ImeID, @Vrednost ) ";
               SqlCommand cmdInsert = new SqlCommand(sSql, Connection, transaction);
               cmdInsert.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
               cmdInsert.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();
               cmdInsert.ExecuteNonQuery();
           }

               // The transaction starts before the check, so the commit that follows covers the
               // check and the write.
               transaction.Commit();

           }
           catch (Exception e)
           {
               // Rollback undoes whichever write ran, and the exception is then rethrown. The
               // finally block disposes the transaction on both the success and failure paths.
               if (transaction != null)
                   transaction.Rollback();
               throw e;
           }
           finally
           {
               if (transaction != null)
                   transaction.Dispose();
               transaction = null;
           }
           return true;
       }

      /// <summary>
      /// Inserts or updates the default row with all its metadata. DefaultVrednost goes into the
      /// Vrednost column, and Type is stored as its enum name for the readers to parse back with
      /// Enum.Parse. The existence check and the write run as separate statements with no
      /// transaction. A null ImeID, DefaultVrednost or Opis throws at Trim before anything is
      /// written.
      /// </summary>
      public bool SaveDefaultConfig(IConfigObject configObject)
       {
           string DbQuery = "SELECT * FROM tblDefaultKonfiguracija WHERE ImeID = @ImeID";
           SqlCommand command = new SqlCommand(DbQuery, Connection);
           command.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();

           SqlDataReader rd = command.ExecuteReader();
           // Placeholder that both branches replace with the prepared update or insert command.
           SqlCommand cmd = new SqlCommand();
           if (rd.HasRows)
           {
               rd.Close();
               string sSql ="UPDATE tblDefaultKonfiguracija SET Vrednost=@Vrednost, Tip = @Tip, Dolzina = @Dolzina, Opis = @Opis, Ogranicuvanje = @Ogranicuvanje WHERE ImeID = @ImeID ";
               
               SqlCommand cmdUpdate = new SqlCommand(sSql, Connection);
               cmdUpdate.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
               cmdUpdate.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.DefaultVrednost.Trim();
               cmdUpdate.Parameters.Add("@Tip", SqlDbType.NVarChar).Value = configObject.Type.ToString().Trim();
               cmdUpdate.Parameters.Add("@Dolzina", SqlDbType.Int).Value = configObject.Dolzina;
               cmdUpdate.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = configObject.Opis.Trim();
               cmdUpdate.Parameters.Add("@Ogranicuvanje", SqlDbType.Int).Value = configObject.Ogranicuvanje;

               cmd = cmdUpdate;
           }
           else
           {
               rd.Close();
               string sSql ="INSERT INTO tblDefaultKonfiguracija ( ImeID, Vrednost, Tip, Dolzina, Opis,Ogranicuvanje ) VALUES ( @ImeID, @Vrednost, @Tip, @Dolzina, @Opis, @Ogranicuvanje ) ";
               SqlCommand cmdInsert = new SqlCommand(sSql, Connection);
               cmdInsert.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
               cmdInsert.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.DefaultVrednost.Trim();
               cmdInsert.Parameters.Add("@Tip", SqlDbType.NVarChar).Value = configObject.Type.ToString().Trim();
               cmdInsert.Parameters.Add("@Dolzina", SqlDbType.Int).Value = configObject.Dolzina;
               cmdInsert.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = configObject.Opis.Trim();
               cmdInsert.Parameters.Add("@Ogranicuvanje", SqlDbType.Int).Value = configObject.Ogranicuvanje;

               cmd = cmdInsert;
           }

           try
           {
               cmd.ExecuteNonQuery();
           }
           catch (Exception e)
           {
               throw e;
           }
           return true;
       }

       /// <summary>
       /// Maps each row of viewKonfiguracija as GetConfig does, including the fallback to
       /// DefaultVrednost. An empty view yields an empty list, and one bad Tip or null number
       /// aborts the whole call.
       /// </summary>
       public List<IConfigObject> GetAllConfigObjects()
       {
           List<IConfigObject> objects = new List<IConfigObject>();

           string DbQuery = "SELECT ImeID,Opis,Tip,Dolzina,DefaultVrednost,Vrednost,Ogranicuvanje FROM viewKonfiguracija ";
           SqlCommand command = new SqlCommand(DbQuery, Connection);

           SqlDataReader reader = command.ExecuteReader();
           try
           {
               while (reader.Read())
               {
                   IConfigObject o = new CConfigObject();
                   o.ImeID = reader["ImeID"].ToString().Trim();
                   o.DefaultVrednost = reader["DefaultVrednost"].ToString().Trim();
                   string ck = reader["Tip"].ToString().Trim();
                   o.Type = (ConfigObjectEnumeration)System.Enum.Parse(typeof(ConfigObjectEnumeration), ck);
                   o.Dolzina = Convert.ToInt32(reader["Dolzina"]);
                   o.Opis = reader["Opis"].ToString().Trim();
                   o.Ogranicuvanje = Convert.ToInt32(reader["Ogranicuvanje"]);

                   if (reader.IsDBNull(5))
                   {
                       o.Vrednost = o.DefaultVrednost;
                   }
                   else
                   {
                       o.Vrednost = reader["Vrednost"].ToString().Trim();
                   }

                   objects.Add(o);
               }
           }
           catch(Exception ex) { throw ex; }
           finally
           {
               // Closing in finally frees the shared Connection for later commands, even when
               // mapping a row throws.
               if (reader != null) reader.Close();
               reader = null;
           }

           return objects;
       }
    #endregion
    }
}
