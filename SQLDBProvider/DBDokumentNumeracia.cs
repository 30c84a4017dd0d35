/*
 * Hands out sequence numbers kept in counter rows of tblArhiva and tblTipNaDokument, and checks
 * product codes. Each counter method reads the current value under UPDLOCK in a serializable
 * transaction, adds one, writes it back and commits. The update lock held until commit makes a
 * second caller wait before reading, so it sees the updated value; a failure rolls back and
 * rethrows. ProizvodNextSifra and ProveriProizvodSifra look across tblProizvod and tblTempSurovina
 * to propose the next six-digit code and to test whether a code is taken.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using ZalmeDor.DatabaseProvider;
using velvaVio.DatabseProviders;



namespace SQLDBProvider
{
    public class DBDokumentNumeracia : BaseSQLDBProvider, IDBDokumentNumber
    {
        public DBDokumentNumeracia()
        {
            m_Name = "DBDokumentNumeracia";
            m_Description = "";
        }
        #region IDBDokumentNumber Members

        public int GetDokumentID()
        {
            // Shares GetNextBroj with GetSurovinaID; only the tblArhiva column differs.
            return GetNextBroj("ArhivskiBroj");
        }

        public int GetSurovinaID()
        {
            return GetNextBroj("SurovinaBroj");

        }

        /// <summary>
        /// Same steps as GetNextBroj with the column fixed to ArhivskiBroj, so it advances the same
        /// counter as GetDokumentID.
        /// </summary>
        public int GetDokumentIDEx()
        {

            int DokID = 0;
            int OldDokID = 0;

            string DBComand = "SELECT ArhivskiBroj FROM tblArhiva WITH ( UPDLOCK, SERIALIZABLE ) ";
            SqlCommand cmdSelect = new SqlCommand(DBComand, Connection);

            string sqlComand = "UPDATE tblArhiva SET ArhivskiBroj=@ArhivskiBroj WHERE ArhivskiBroj=@OldArhivskiBroj ";
            SqlCommand cmdUpdate = new SqlCommand(sqlComand, Connection);

            SqlTransaction tran = Connection.BeginTransaction(IsolationLevel.Serializable);

            try
            {

                cmdSelect.Transaction = tran;
                // ExecuteScalar takes the first row's value. The cast throws if tblArhiva is empty
                // or the value is NULL, and the catch then rolls back.
                OldDokID = (int)cmdSelect.ExecuteScalar();
                DokID = OldDokID + 1;
                cmdUpdate.Transaction = tran;
                cmdUpdate.Parameters.Add("@OldArhivskiBroj", SqlDbType.Int).Value = OldDokID;
                cmdUpdate.Parameters.Add("@ArhivskiBroj", SqlDbType.Int).Value = DokID;
                cmdUpdate.ExecuteNonQuery();
                tran.Commit();
            }
            catch (Exception err)
            {
                tran.Rollback();
                throw err;
            }
            finally
            {
                if (tran != null)
                {
                    tran.Dispose();

                }
                tran = null;

            }
            return DokID;

        }

        /// <summary>
        /// Takes the numbering key, not a number. It selects the tblTipNaDokument row whose
        /// Numeracija matches, increments its RedenBroj and returns the new value as unpadded text,
        /// e.g. 7 stored gives 8 written and "8" returned.
        /// </summary>
        public string GetDokumentBroj(string dokumentNumeracia)
        {
            string sNumeracia = string.Empty;
            string redenBroj = dokumentNumeracia;

            
            string cmdSelect = "SELECT RedenBroj " +
                " FROM tblTipNaDokument " +
                " WITH ( UPDLOCK, SERIALIZABLE ) WHERE Numeracija= @Numeracija ";
            SqlCommand readerCmd = new SqlCommand(cmdSelect, Connection);
            readerCmd.Parameters.Add("@Numeracija", SqlDbType.NVarChar).Value = redenBroj;

            string cmdUpdate = "UPDATE tblTipNaDokument SET RedenBroj=@RedenBroj " +
                "WHERE Numeracija=@Numeracija ";
            SqlCommand writerCmd = new SqlCommand(cmdUpdate, Connection);
            writerCmd.Parameters.Add("@Numeracija", SqlDbType.NVarChar).Value = redenBroj;

            SqlTransaction tran = Connection.BeginTransaction(IsolationLevel.Serializable);

            int nNumeracia = 0;
            try
            {
                
                readerCmd.Transaction = tran;
                // A missing key makes ExecuteScalar return null and the cast throw, which rolls
                // back and rethrows.
                nNumeracia = (int)readerCmd.ExecuteScalar();
                nNumeracia ++;
                writerCmd.Transaction = tran;
                writerCmd.Parameters.Add("@RedenBroj", SqlDbType.Int).Value = nNumeracia;
                writerCmd.ExecuteNonQuery();
                tran.Commit();
            }
            catch (Exception err)
            {
                if (tran != null)
                {
                    tran.Rollback();

                }

                throw err;
            }
            finally
            {
                if (tran != null)
                {
                    tran.Dispose();
                }
                tran = null;

            }
            return nNumeracia.ToString();
        }

        #endregion

        
        /// <summary>
        /// The column name is concatenated into both statements, so arhivskaKolona must be an
        /// existing integer column of tblArhiva. The values themselves are still passed as
        /// parameters.
        /// </summary>
        protected int GetNextBroj(string arhivskaKolona)
        {
            int arhivskiBroj = 0;
            int OldArhivskiBroj = 0;

            string sqlCommand1 = "SELECT " + arhivskaKolona + " FROM tblArhiva WITH ( UPDLOCK, SERIALIZABLE ) ";
            SqlCommand cmdSelect = new SqlCommand(sqlCommand1, Connection);

            // The WHERE on the old value writes only the row just read: with 41 read, 42 is
            // written where the column is 41, and 42 is returned.
            string sqlCommand2 = "UPDATE tblArhiva SET " + arhivskaKolona + "=@ArhivskiBroj WHERE " + arhivskaKolona + "=@OldArhivskiBroj ";
            SqlCommand cmdUpdate = new SqlCommand(sqlCommand2, Connection);

            SqlTransaction tran = Connection.BeginTransaction(IsolationLevel.Serializable);

            try
            {

                cmdSelect.Transaction = tran;
                OldArhivskiBroj = (int)cmdSelect.ExecuteScalar();
                arhivskiBroj = OldArhivskiBroj + 1;
                cmdUpdate.Transaction = tran;
                cmdUpdate.Parameters.Add("@OldArhivskiBroj", SqlDbType.Int).Value = OldArhivskiBroj;
                cmdUpdate.Parameters.Add("@ArhivskiBroj", SqlDbType.Int).Value = arhivskiBroj;
                cmdUpdate.ExecuteNonQuery();
                tran.Commit();
            }
            catch (Exception err)
            {
                tran.Rollback();
                throw err;
            }
            finally
            {
                if (tran != null)
                {
                    tran.Dispose();

                }
                tran = null;

            }

            return arhivskiBroj;

        }

        public string  ProizvodNextSifra()
        {
            string retValue = "";
            int sifra = 0;

            try
            {
                SqlCommand cmdSelect = new SqlCommand();
                cmdSelect.Connection = Connection;
                // With ORDER BY Sifra DESC, ExecuteScalar returns the largest numeric code from
                // either table; UNION removes duplicates across them.
                cmdSelect.CommandText = "select  dbo.fn_StrToFloat(ProizvodSifra) as Sifra " +
                                        " from tblProizvod " +
                                        " UNION " +
                                        " select dbo.fn_StrToFloat(ProizvodSifra) as Sifra " +
                                        " from tblTempSurovina " +
                                        " ORDER BY Sifra DESC ";

                object retValueObj = cmdSelect.ExecuteScalar();
                if (retValueObj != null && !(retValueObj is DBNull))
                {
                    sifra = int.Parse(retValueObj.ToString());
                }


            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                // Runs in finally, so it also runs when the query fails, though the exception
                // still propagates. The next code is the maximum plus one, padded to six digits:
                // 123 gives "000124", and with no rows sifra stays 0 and gives "000001".
                retValue = String.Format("{0:D6}", ++sifra);
            }

            return retValue;
        }

        public bool ProveriProizvodSifra(string sifra)
        {
            bool retValue = false;
            try
            {
                // Each table is counted separately, and ORDER BY Broj DESC puts the larger count
                // first, which ExecuteScalar returns. When both counts are equal, UNION keeps one
                // row.
                string cmd = "select  count(ProizvodSifra) as Broj " +
                                        " from tblProizvod " +
                                        " where ProizvodSifra=@ProizvodSifra " +
                                        " UNION " +
                                        " select count(ProizvodSifra) as Broj " +
                                        " from tblTempSurovina " +
                                        " where ProizvodSifra=@ProizvodSifra1 " +
                                        " ORDER BY Broj Desc ";

                SqlCommand cmdSelect = new SqlCommand(cmd, Connection);
                cmdSelect.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = sifra;
                // Each SELECT gets its own parameter name, both bound to the same code.
                cmdSelect.Parameters.Add("@ProizvodSifra1", SqlDbType.NVarChar).Value = sifra;

                object retValueObj = cmdSelect.ExecuteScalar();
                int broj = int.Parse(retValueObj.ToString());
                // True when the code exists in either table.
                if (broj > 0)
                {
                    retValue = true;
                }
                else
                {
                    retValue = false;
                }
            }
            catch (Exception err)
            {
                throw err;
            }

            return retValue;
        }
    }
}
