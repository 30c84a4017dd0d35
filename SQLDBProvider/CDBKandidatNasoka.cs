/*
 * Stores and loads the ordered list of CNasoka entries linked to one candidate. Save replaces
 * every link row for the candidate inside a transaction the caller supplies, numbering the rows
 * from 1 in list order. GetNasoki reads them back through viewKandidatNasoka sorted by that
 * number, so the list order round-trips. ReadNasoka maps one reader row into a CNasoka.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using velvaVio.Data;
using ZalmeDor.DatabaseProvider;
using velvaVio.DatabseProviders;

namespace SQLDBProvider
{
    public class CDBKandidatNasoka : BaseSQLDBProvider , IDBKandidatNasoka
    {
        public CDBKandidatNasoka()
        {
        }

        /// <summary>
        /// Reads columns by position, so it depends on the SELECT listing ID, Oznaka and Ime in
        /// that order.
        /// </summary>
        private CNasoka  ReadNasoka(SafeDataReader safeReader)
        {
            CNasoka Nasoka = new CNasoka();
            Nasoka.ID = safeReader.GetInt32(0);
            Nasoka.Oznaka = safeReader.GetString(1);
            Nasoka.Ime = safeReader.GetString(2);

            return Nasoka;
        }

        #region IDBKandidatNasoka Members

        /// <summary>
        /// Runs on the shared Connection within the given transaction and neither commits nor rolls
        /// back; the caller owns both.
        /// </summary>
        public void Save(velvaVio.Data.CKandidat kandidat , SqlTransaction transaction)
        {
            try
            {
                // Deleting first makes the save a full replacement: an empty Nasoki list leaves
                // the candidate with no rows.
                string sqlCommand = "DELETE FROM tblKandidatNasoka WHERE KandidatID=@KandidatID";
                SqlCommand cmd = new SqlCommand(sqlCommand, Connection , transaction);
                cmd.Parameters.Add("@KandidatID", SqlDbType.Int).Value = kandidat.ID;
                cmd.ExecuteNonQuery();

                int index = 0;
                foreach (CNasoka nasoka in kandidat.Nasoki)
                {
                    // The pre-increment gives 1-based positions: three entries store NasokaIndex
                    // 1, 2 and 3.
                    ++index;
                    sqlCommand = "INSERT INTO tblKandidatNasoka  ( KandidatID, NasokaID, NasokaIndex )  VALUES  ( @KandidatID, @NasokaID, @NasokaIndex ) ";
                    cmd = new SqlCommand(sqlCommand, Connection, transaction);
                    cmd.Parameters.Add("@KandidatID",SqlDbType.Int).Value = kandidat.ID;
                    cmd.Parameters.Add("@NasokaID", SqlDbType.Int).Value = nasoka.ID;
                    cmd.Parameters.Add("@NasokaIndex", SqlDbType.Int).Value = index; 

                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public List<CNasoka> GetNasoki(int kandidatID)
        {
            List<CNasoka> nasoki = new List<CNasoka>();
            SafeDataReader safeReader = null;

            try
            {
                string sqlCommand = "SELECT ID,Oznaka,Ime  FROM viewKandidatNasoka  WHERE KandidatID=@KandidatID  ORDER BY NasokaIndex";
                // Uses its own connection from CreateConnection instead of the shared one.
                // CommandBehavior.CloseConnection closes that connection when the reader is closed
                // in finally.
                SqlCommand cmd = new SqlCommand(sqlCommand ,CreateConnection());
                cmd.Parameters.Add("@KandidatID", SqlDbType.Int).Value = kandidatID;
                safeReader = new SafeDataReader(cmd.ExecuteReader(CommandBehavior.CloseConnection));
                while (safeReader.Read())
                {
                    nasoki.Add(ReadNasoka(safeReader));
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
            return nasoki;
        }

        #endregion
    }
}
