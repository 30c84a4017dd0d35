/*
 * Manages operator accounts in tblLice. Save upserts one account by its Lice key inside a single
 * transaction on the shared Connection. When the account is marked active ("D"), SetAktivnaN first
 * sets Aktivna to 'N' on every row, so the saved account ends up the only active one. Passwords go
 * through the registered IEncryptService: EncryptPass on write and DecryptPass on read, where a
 * decryption failure yields an empty string. FindAktivnoLice, GetLica, FindLice and CheckLice read
 * accounts back by active flag, as a full list, by upper-case key, or as an existence test.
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
    public class CDBLice : BaseSQLDBProvider, IDBLice
    {
        public CDBLice()
        {
            m_Description = "";
            m_Name = "CDBLice";
        }

        #region IDBLice Members

        public void Save(CLice Lice)
        {
            // Declared outside try so the outer handler can roll back and dispose a transaction
            // that was begun. It is set to null after commit, so that handler then leaves it
            // alone.
            SqlTransaction tran = null;
            try
            {

                tran = Connection.BeginTransaction();

                SqlCommand cmdSelect = new SqlCommand();
                cmdSelect.Connection = Connection;
                cmdSelect.CommandText = "SELECT * FROM tblLice WHERE Lice = @Lice ";
                cmdSelect.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = Lice.Lice ?? string.Empty;
                cmdSelect.Transaction = tran;

                // Clearing the flag runs in the same transaction before the write, so if the save
                // later fails, the rollback restores the old active account.
                if (Lice.Aktivno == "D")
                {
                    SetAktivnaN(tran);
                }

                // The reader is used only for HasRows and is closed in both branches before
                // another command runs on the connection.
                SqlDataReader reader = cmdSelect.ExecuteReader();

                if (reader.HasRows == true)
                {
                    reader.Close();
                    //posebna komanda
                    SqlCommand cmdSifok = new SqlCommand();
                    cmdSifok.Connection = Connection;
                    cmdSifok.Transaction = tran;
                    // Lice is the key and is not changed. LiceID is not updated either, so it
                    // keeps the value set at insert.
                    cmdSifok.CommandText = "UPDATE tblLice SET LiceIme = @LiceIme, " +
                                            "Operator = @Operator, " +
                                            "SifFisk = @SifFisk, " +
                                            "OperMesto = @OperMesto, " +
                                            "Aktivna = @Aktivna, " +
                                            "Jazik = @Jazik" +
                                            ",  Password = @Password" +

                                            " WHERE Lice = @Lice ";
                    cmdSifok.Parameters.Add("@LiceIme", SqlDbType.NVarChar).Value = Lice.LiceIme ?? string.Empty;
                    // Operator, SifraFiskalen and OperatorskoMesto are bound as int and read back
                    // with Convert.ToInt32, so both sides treat these columns as integers.
                    cmdSifok.Parameters.Add("@Operator", SqlDbType.Int).Value = Lice.Operator;
                    cmdSifok.Parameters.Add("@SifFisk", SqlDbType.Int).Value = Lice.SifraFiskalen;
                    cmdSifok.Parameters.Add("@OperMesto", SqlDbType.Int).Value = Lice.OperatorskoMesto;
                    cmdSifok.Parameters.Add("@Aktivna", SqlDbType.NVarChar).Value = Lice.Aktivno ?? string.Empty;
                    cmdSifok.Parameters.Add("@Jazik", SqlDbType.NVarChar).Value = Lice.Jazik ?? string.Empty;
                    // The password is encrypted again on every update, so the caller must supply
                    // the plain-text password, not the stored form.
                    cmdSifok.Parameters.Add("@Password", SqlDbType.NVarChar).Value = EncryptPass(Lice.Password);
                    cmdSifok.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = Lice.Lice ?? string.Empty;
                    cmdSifok.ExecuteNonQuery();
                   
                }
                else
                {
                    reader.Close();
                    //posebna komanda
                    SqlCommand cmdInsert = new SqlCommand();
                    cmdInsert.Connection = Connection;
                    cmdInsert.Transaction = tran;
                    // LiceID comes from the caller; nothing here generates it.
                    cmdInsert.CommandText = "INSERT INTO tblLice (LiceID, Lice, LiceIme, Operator, SifFisk, OperMesto, Aktivna, Jazik,Password ) " +
                            "VALUES (@LiceID ,@Lice, @LiceIme,  @Operator, @SifFisk, @OperMesto, " +
                            "@Aktivna, @Jazik, @Password ) ";
                    cmdInsert.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = Lice.Lice ?? string.Empty;
                    cmdInsert.Parameters.Add("@LiceIme", SqlDbType.NVarChar).Value = Lice.LiceIme ?? string.Empty;
                    cmdInsert.Parameters.Add("@Operator", SqlDbType.Int).Value = Lice.Operator;
                    cmdInsert.Parameters.Add("@SifFisk", SqlDbType.Int).Value = Lice.SifraFiskalen;
                    cmdInsert.Parameters.Add("@OperMesto", SqlDbType.Int).Value = Lice.OperatorskoMesto;
                    cmdInsert.Parameters.Add("@Aktivna", SqlDbType.NVarChar).Value = Lice.Aktivno ?? string.Empty;
                    cmdInsert.Parameters.Add("@Jazik", SqlDbType.NVarChar).Value = Lice.Jazik ?? string.Empty;
                    cmdInsert.Parameters.Add("@Password", SqlDbType.NVarChar).Value = EncryptPass(Lice.Password);
                    cmdInsert.Parameters.Add("@LiceID", SqlDbType.Int).Value = Lice.LiceID;
                    cmdInsert.ExecuteNonQuery();
                    
                }

                // Only the commit is guarded here. If a command fails earlier, the outer handler
                // rolls the transaction back.
                try
                {
                    tran.Commit();
                }
                catch (Exception errTran)
                {
                    tran.Rollback();
                    throw errTran;
                }
                tran = null;

            }
            catch (Exception err)
            {
                // Rollback is attempted only while the transaction still has a connection. Any
                // error from it is dropped, so the original exception is the one rethrown.
                if (tran != null)
                {
                    try
                    {
                        if (tran.Connection != null)
                            tran.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                    tran.Dispose();
                }
                throw err;
            }
        }

        public CLice FindAktivnoLice()
        {
            // Stays null when no row has Aktivna='D'; the caller then gets null, not an empty
            // CLice.
            CLice Lice = null;

            try
            {
                SqlCommand cmdFind = new SqlCommand();
                cmdFind.Connection = Connection;
                // Selects rows whose flag is 'D', the value Save uses to mark the active account;
                // SetAktivnaN sets all the others to 'N'.
                cmdFind.CommandText = "SELECT * FROM tblLice WHERE Aktivna=@Aktivna";
                cmdFind.Parameters.Add("@Aktivna", SqlDbType.NChar, 1).Value ="D" ;

                try
                {
                    SqlDataReader reader = cmdFind.ExecuteReader();
                    try
                    {
                        CLice openLice = new CLice();
                        if (reader.HasRows)
                        {
                            // Only the first matching row is read. With more than one active row,
                            // the choice depends on the order in which the server returns rows.
                            reader.Read();

                            // Aktivno and Jazik are not filled here, unlike in GetLica.
                            openLice.Lice = reader["Lice"].ToString().Trim();
                            openLice.LiceIme = reader["LiceIme"].ToString().Trim();
                            // Convert.ToInt32 throws on a NULL column, and the exception
                            // propagates to the caller.
                            openLice.Operator = Convert.ToInt32(reader["Operator"]);
                            openLice.SifraFiskalen = Convert.ToInt32(reader["SifFisk"]);
                            openLice.OperatorskoMesto = Convert.ToInt32(reader["OperMesto"]);

                            object password = reader["Password"];

                            if (password != null)
                            {
                                openLice.Password = reader["Password"].ToString().Trim();
                                // The stored value is trimmed before decryption. If DecryptPass
                                // fails, the password becomes an empty string.
                                openLice.Password = DecryptPass(openLice.Password);

                            }
                            openLice.LiceID = Convert.ToInt32(reader["LiceID"]);
                            Lice = openLice;
                        }
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        // The reader is closed in finally, so it is released even when mapping a
                        // row throws.
                        if (!reader.IsClosed)
                            reader.Close();
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }

            }
            catch (Exception err)
            {
                throw err;
            }
            return Lice;

        }

        public List<CLice> GetLica()
        {
            List<CLice> liceList = new List<CLice>();

            try
            {
                SqlCommand cmdFind = new SqlCommand();
                cmdFind.Connection = Connection;
                // Sorted by Lice, so the returned list is in key order.
                cmdFind.CommandText = "SELECT * FROM tblLice ORDER BY Lice";

                try
                {
                    SqlDataReader reader = cmdFind.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            // HasRows is checked before looping, but Read alone would also stop at
                            // once on an empty result.
                            while(reader.Read())
                            {
                                CLice Lice = new CLice();
                                Lice.Lice = reader["Lice"].ToString().Trim();
                                Lice.LiceIme = reader["LiceIme"].ToString().Trim();
                                Lice.Operator = Convert.ToInt32(reader["Operator"]);
                                Lice.SifraFiskalen = Convert.ToInt32(reader["SifFisk"]);
                                Lice.OperatorskoMesto = Convert.ToInt32(reader["OperMesto"]);
                                Lice.Aktivno = reader["Aktivna"].ToString().Trim();
                                Lice.Jazik = reader["Jazik"].ToString().Trim();
                                object password = reader["Password"];

                                if (password != null)
                                {
                                    // Unlike the other readers, the stored password is not trimmed
                                    // before decryption here.
                                    Lice.Password = reader["Password"].ToString();
                                    Lice.Password = DecryptPass(Lice.Password);
                                }
                                Lice.LiceID = Convert.ToInt32(reader["LiceID"]);
                                liceList.Add(Lice);
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        if (!reader.IsClosed)
                            reader.Close();
                    }
                }
                catch (Exception)
                { 
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            return liceList;
        }

        #endregion


        /// <summary>
        /// Sets Aktivna to 'N' on every row of tblLice. It must run in the caller's transaction, so
        /// the reset and the following write commit or roll back together.
        /// </summary>
        private void SetAktivnaN(SqlTransaction tran)
        {
            try
            {
                SqlCommand cmdZero = new SqlCommand();
                cmdZero.Connection = Connection;
                cmdZero.CommandText = "UPDATE tblLice SET Aktivna = 'N'";
                cmdZero.Transaction = tran;
                try
                {
                    cmdZero.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            
        }

        /// <summary>
        /// Uses the registered IEncryptService. Any failure, including a missing service, goes
        /// to the caller, so Save rolls back instead of storing an empty password.
        /// </summary>
        protected string EncryptPass(string str)
        {
            ZalmeDor.Services.IEncryptService enc = ZalmeDor.Services.oXServices.Services.GetService<ZalmeDor.Services.IEncryptService>();
            return enc.EncryptString(str);
        }
        /// <summary>
        /// Unlike EncryptPass, every failure here, including a missing service, is swallowed. The
        /// method then returns an empty string, so a read never fails on a bad password value.
        /// </summary>
        protected string DecryptPass(string str)
        {
            try
            {
                ZalmeDor.Services.IEncryptService enc = ZalmeDor.Services.oXServices.Services.GetService<ZalmeDor.Services.IEncryptService>();
                return enc.DecryptString(str);
            }
            catch (Exception)
            {
               //ignore it
            }
            return string.Empty;
        }




        /// <summary>
        /// Counts rows whose Lice equals the given key. Any count above zero gives true; a NULL or
        /// missing scalar leaves false.
        /// </summary>
        public bool CheckLice(string lice)
        {

            bool liceChecker = false;

            try
            {
                string sqlCommand = "SELECT Count(Lice) FROM tblLice WHERE Lice=@Lice ";
                SqlCommand cmd = new SqlCommand(sqlCommand, Connection);
                cmd.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = lice;

                object returnValue = cmd.ExecuteScalar();
                if (returnValue != null && !(returnValue is DBNull))
                {
                    // The count arrives as an object and is parsed through its string form, e.g. 2
                    // gives "2" and then 2.
                    int count = int.Parse(returnValue.ToString());

                    if (count > 0)
                    {
                        liceChecker = true;
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            return liceChecker;
        }

        public CLice FindLice(string sLice)
        {
            CLice Lice = null;
            SafeDataReader reader = null;
            // Blank or whitespace-only input returns null without querying. sLice must not be
            // null, because Trim is called on it.
            if (sLice.Trim().Length != 0)
            {
                try
                {
                    
                    SqlCommand cmdFind = new SqlCommand();
                    cmdFind.Connection = Connection;
                    // The column is compared in upper case while the parameter is sent unchanged.
                    // The key matches only with a case-insensitive collation or an upper-case
                    // argument.
                    cmdFind.CommandText = "SELECT Lice,LiceIme,Operator,SifFisk,OperMesto,Password " +
                    " FROM tblLice WHERE UPPER(Lice) = @Lice";
                    cmdFind.Parameters.Add("@Lice", SqlDbType.NChar).Value = sLice;
                    reader = new SafeDataReader(cmdFind.ExecuteReader());

                    // Each row overwrites Lice, so when several rows match, the last one read is
                    // returned.
                    while (reader.Read())
                    {
                        CLice openLice = new CLice();

                        // Aktivno, Jazik and LiceID are not selected and stay at their CLice
                        // defaults.
                        openLice.Lice = reader.GetString(0).Trim();
                        openLice.LiceIme = reader.GetString(1).Trim();
                        openLice.Operator = reader.GetInt32(2);
                        openLice.SifraFiskalen = reader.GetInt32(3);
                        openLice.OperatorskoMesto = reader.GetInt32(4);

                        object password = reader.GetString(5);

                        if (password != null)
                        {
                            openLice.Password = reader.GetString(5).Trim();
                            openLice.Password = DecryptPass(openLice.Password);

                        }
                        
                        Lice = openLice;

                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                        reader = null;
                    }
                }
                
            }
            return Lice;
        }
    }
}
