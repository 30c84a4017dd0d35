/*
 * Stores and loads one scoring record per candidate in tblBodiranje. Save replaces a candidate's
 * row by deleting it and then inserting a new one inside a transaction the caller supplies,
 * binding every field of kandidat.Bodiranje as a typed parameter. GetBodiranje adds a KandidatID
 * filter to the column list built in the constructor and turns each returned row into a CBodiranje
 * through ReadBodiranje, which reads columns by position. Because of that, the column order in
 * sSelect and the ordinals in ReadBodiranje must change together. The INSERT names its columns
 * explicitly, so it does not depend on that order.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using ZalmeDor.DatabaseProvider;
using velvaVio.DatabseProviders;
using velvaVio.Data;

namespace SQLDBProvider 
{
    /// <summary>
    /// Reads and writes tblBodiranje rows through the connection members inherited from
    /// BaseSQLDBProvider, and implements IDBBodiranje through Save.
    /// </summary>
    public class CDBBodiranje : BaseSQLDBProvider, IDBBodiranje
    {
        /// <summary>
        /// Holds the SELECT and FROM part of the read query with no WHERE clause, so each reader
        /// appends its own filter after the trailing space.
        /// </summary>
        private string sSelect = "";

        public CDBBodiranje()
        { 
            // Selects 47 columns, ordinals 0 to 46, in exactly the order ReadBodiranje reads them;
            // KandidatID is filtered on but not selected, so the loaded object does not carry the
            // candidate id.
            sSelect = @" SELECT VkupnoPredmeti,Petki,Cetvorki,Trojki,Dvojki,  BodoviOdStredno,BodoviDopolnitelni,BodoviVkupno,  EksterenPredmet1,EksterenPredmet1Ocenka,EksterenPredmet2,EksterenPredmet2Ocenka,  InterenPredmet1,InterenPredmet1Ocenka,InterenPredmet2,InterenPredmet2Ocenka,  ProektnaZadaca,ProektnaZadacaOcenka,ZadolzitelenPredmet,ZadolzitelenPredmetOcenka,  IzborenPredmet,IzborenPredmetOcenka,Predmet1,Predmet1Ocenka,Predmet2,Predmet2Ocenka,  Predmet3,Predmet3Ocenka,Predmet4,Predmet4Ocenka,Predmet5,Predmet5Ocenka,  Predmet6,Predmet6Ocenka,MaturskaTemaOcenka,  EksterenPredmet1Rang,EksterenPredmet1Poeni,EksterenPredmet2Rang,EksterenPredmet2Poeni,  ProsecnaOcenka,ProsecnaOcenkaKoeficient,ProsecnaOcenka1,ProsecnaOcenka2,ProsecnaOcenka3,ProsecnaOcenka4,  OtcenkiOdDiploma, OtcenkiOdSteredno  FROM tblBodiranje ";
        }

        /// <summary>
        /// Maps the current reader row to a new CBodiranje purely by ordinal, so inserting,
        /// removing or reordering a column in sSelect shifts every later index and silently assigns
        /// values to the wrong fields.
        /// </summary>
        private CBodiranje ReadBodiranje(SafeDataReader safeReader)
        {
            CBodiranje bodiranje = new CBodiranje();

            // Ordinals 0 to 4 are the integer counts, and 5 to 7 are the three point totals that
            // Save binds as SqlDbType.Float.
            bodiranje.VkupnoPredmeti = safeReader.GetInt32(0);
            bodiranje.Petki = safeReader.GetInt32(1);
            bodiranje.Cetvorki = safeReader.GetInt32(2);
            bodiranje.Trojki = safeReader.GetInt32(3);
            bodiranje.Dvojki = safeReader.GetInt32(4);
            bodiranje.BodoviOdStredno = safeReader.GetFloat(5);
            bodiranje.BodoviDopolnitelni = safeReader.GetFloat(6);
            bodiranje.BodoviVkupno = safeReader.GetFloat(7);
            // From ordinal 8 to 33 the columns alternate between a subject text at the even index
            // and its integer grade at the following odd index, for example 8/9 and 10/11, ending
            // with Predmet6 at 32/33.
            bodiranje.EksterenPredmet1 = safeReader.GetString(8);
            bodiranje.EksterenPredmet1Ocenka = safeReader.GetInt32(9);
            bodiranje.EksterenPredmet2 = safeReader.GetString(10);
            bodiranje.EksterenPredmet2Ocenka = safeReader.GetInt32(11);
            bodiranje.InterenPredmet1 = safeReader.GetString(12);
            bodiranje.InterenPredmet1Ocenka = safeReader.GetInt32(13);
            bodiranje.InterenPredmet2 = safeReader.GetString(14);
            bodiranje.InterenPredmet2Ocenka = safeReader.GetInt32(15);
            bodiranje.ProektnaZadaca = safeReader.GetString(16);
            bodiranje.ProektnaZadacaOcenka = safeReader.GetInt32(17);
            bodiranje.ZadolzitelenPredmet = safeReader.GetString(18);
            bodiranje.ZadolzitelenPredmetOcenka = safeReader.GetInt32(19);
            bodiranje.IzborenPredmet = safeReader.GetString(20);
            bodiranje.IzborenPredmetOcenka = safeReader.GetInt32(21);
            bodiranje.Predmet1 = safeReader.GetString(22);
            bodiranje.Predmet1Ocenka = safeReader.GetInt32(23);
            bodiranje.Predmet2 = safeReader.GetString(24);
            bodiranje.Predmet2Ocenka = safeReader.GetInt32(25);
            bodiranje.Predmet3 = safeReader.GetString(26);
            bodiranje.Predmet3Ocenka = safeReader.GetInt32(27);
            bodiranje.Predmet4 = safeReader.GetString(28);
            bodiranje.Predmet4Ocenka = safeReader.GetInt32(29);
            bodiranje.Predmet5 = safeReader.GetString(30);
            bodiranje.Predmet5Ocenka = safeReader.GetInt32(31);
            bodiranje.Predmet6 = safeReader.GetString(32);
            bodiranje.Predmet6Ocenka = safeReader.GetInt32(33);
            // Ordinal 34 is a lone integer grade with no matching text column, which breaks the
            // text/grade pairing used above it.
            bodiranje.MaturskaTemaOcenka = safeReader.GetInt32(34);
            // Ordinals 35 to 44 are floating-point values, matching the SqlDbType.Float parameters
            // Save binds for the same fields.
            bodiranje.EksterenPredmet1Rang = safeReader.GetFloat(35);
            bodiranje.EksterenPredmet1Poeni = safeReader.GetFloat(36);
            bodiranje.EksterenPredmet2Rang = safeReader.GetFloat(37);
            bodiranje.EksterenPredmet2Poeni = safeReader.GetFloat(38);
            bodiranje.ProsecnaOcenka = safeReader.GetFloat(39);
            bodiranje.ProsecnaOcenkaKoeficient = safeReader.GetFloat(40);
            bodiranje.ProsecnaOcenka1 = safeReader.GetFloat(41);
            bodiranje.ProsecnaOcenka2 = safeReader.GetFloat(42);
            bodiranje.ProsecnaOcenka3 = safeReader.GetFloat(43);
            bodiranje.ProsecnaOcenka4 = safeReader.GetFloat(44);
            // The last two ordinals, 45 and 46, are text columns and must remain the final entries
            // of sSelect.
            bodiranje.OtcenkiOdDiploma = safeReader.GetString(45);
            bodiranje.OtcenkiOdSteredno = safeReader.GetString(46);


            return bodiranje;
        }

        #region IDBBodiranje Members

        /// <summary>
        /// Replaces the candidate's stored scoring with kandidat.Bodiranje using the connection and
        /// transaction passed in; it never commits or rolls back, so the caller decides whether the
        /// delete and insert take effect.
        /// </summary>
        public void Save(CKandidat kandidat, SqlTransaction transaction)
        {
            try
            {
                // Removing existing rows first means repeated saves replace the record rather than
                // adding a new one; on a first save the delete simply affects zero rows.
                string deleteBodiranje = @"DELETE FROM tblBodiranje
                                              WHERE KandidatID=@KandidatID";

                // Enlisting in the caller's transaction keeps the delete and the insert atomic
                // with each other and with whatever else the caller does in that transaction.
                SqlCommand deleteBodiranjeCommand = new SqlCommand(deleteBodiranje, this.Connection, transaction);
                deleteBodiranjeCommand.Parameters.Add("@KandidatID", System.Data.SqlDbType.Int).Value = kandidat.ID;
                deleteBodiranjeCommand.ExecuteNonQuery();

                // Lists 48 columns, KandidatID plus the 47 that sSelect reads back; each column
                // needs a matching @parameter below with the same name.
                string insertBodiranje = @"INSERT INTO tblBodiranje
                                                (KandidatID,VkupnoPredmeti,Petki,Cetvorki,Trojki,Dvojki,
                                                 BodoviOdStredno,BodoviDopolnitelni,BodoviVkupno,
                                                 EksterenPredmet1,EksterenPredmet1Ocenka,EksterenPredmet2,EksterenPredmet2Ocenka,
                                                 InterenPredmet1,InterenPredmet1Ocenka,InterenPredmet2,InterenPredmet2Ocenka,
                                                 ProektnaZadaca,ProektnaZadacaOcenka,ZadolzitelenPredmet,ZadolzitelenPredmetOcenka,
                                                 IzborenPredmet,IzborenPredmetOcenka,Predmet1,Predmet1Ocenka,Predmet2,Predmet2Ocenka,
                                                 Predmet3,Predmet3Ocenka,Predmet4,Predmet4Ocenka,Predmet5,Predmet5Ocenka,
                                                 Predmet6,Predmet6Ocenka,MaturskaTemaOcenka,
                                                 EksterenPredmet1Rang,EksterenPredmet1Poeni,EksterenPredmet2Rang,EksterenPredmet2Poeni,
                                                 ProsecnaOcenka,ProsecnaOcenkaKoeficient,
                                                 ProsecnaOcenka1,ProsecnaOcenka2,ProsecnaOcenka3,ProsecnaOcenka4,OtcenkiOdDiploma, OtcenkiOdSteredno                                                 
                                                 ) VALUES (
                                                 @KandidatID,@VkupnoPredmeti,@Petki,@Cetvorki,@Trojki,@Dvojki,
                                                 @BodoviOdStredno,@BodoviDopolnitelni,@BodoviVkupno,
                                                 @EksterenPredmet1,@EksterenPredmet1Ocenka,@EksterenPredmet2,@EksterenPredmet2Ocenka,
                                                 @InterenPredmet1,@InterenPredmet1Ocenka,@InterenPredmet2,@InterenPredmet2Ocenka,
                                                 @ProektnaZadaca,@ProektnaZadacaOcenka,@ZadolzitelenPredmet,@ZadolzitelenPredmetOcenka,
                                                 @IzborenPredmet,@IzborenPredmetOcenka,@Predmet1,@Predmet1Ocenka,@Predmet2,@Predmet2Ocenka,
                                                 @Predmet3,@Predmet3Ocenka,@Predmet4,@Predmet4Ocenka,@Predmet5,@Predmet5Ocenka,
                                                 @Predmet6,@Predmet6Ocenka,@MaturskaTemaOcenka,
                                                 @EksterenPredmet1Rang,@EksterenPredmet1Poeni,@EksterenPredmet2Rang,@EksterenPredmet2Poeni,
                                                 @ProsecnaOcenka,@ProsecnaOcenkaKoeficient,
                                                 @ProsecnaOcenka1,@ProsecnaOcenka2,@ProsecnaOcenka3,@ProsecnaOcenka4,@OtcenkiOdDiploma, @OtcenkiOdSteredno )";

                // Parameters are matched to placeholders by name, so the order of the Add calls
                // does not have to follow the column list.
                SqlCommand insertBodiranjeCommand = new SqlCommand(insertBodiranje, this.Connection, transaction);

                // kandidat.Bodiranje is dereferenced for every following parameter, so a candidate
                // without a scoring object throws here, before the insert runs but after the
                // delete has already executed in the transaction.
                insertBodiranjeCommand.Parameters.Add("@KandidatID", System.Data.SqlDbType.Int).Value = kandidat.ID;
                insertBodiranjeCommand.Parameters.Add("@VkupnoPredmeti", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.VkupnoPredmeti;
                insertBodiranjeCommand.Parameters.Add("@Petki", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.Petki;
                insertBodiranjeCommand.Parameters.Add("@Cetvorki", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.Cetvorki;
                insertBodiranjeCommand.Parameters.Add("@Trojki", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.Trojki;
                insertBodiranjeCommand.Parameters.Add("@Dvojki", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.Dvojki;
                // Point values are sent as SqlDbType.Float, while counts and grades use
                // SqlDbType.Int; a new column should use the same type that ReadBodiranje reads it
                // with.
                insertBodiranjeCommand.Parameters.Add("@BodoviOdStredno", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.BodoviOdStredno;
                insertBodiranjeCommand.Parameters.Add("@BodoviDopolnitelni", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.BodoviDopolnitelni;
                insertBodiranjeCommand.Parameters.Add("@BodoviVkupno", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.BodoviVkupno;
                // Text parameters are NVarChar with no explicit size, so the length comes from
                // each value as it is assigned.
                insertBodiranjeCommand.Parameters.Add("@EksterenPredmet1", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.EksterenPredmet1;
                insertBodiranjeCommand.Parameters.Add("@EksterenPredmet1Ocenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.EksterenPredmet1Ocenka;
                insertBodiranjeCommand.Parameters.Add("@EksterenPredmet2", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.EksterenPredmet2;
                insertBodiranjeCommand.Parameters.Add("@EksterenPredmet2Ocenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.EksterenPredmet2Ocenka;
                insertBodiranjeCommand.Parameters.Add("@InterenPredmet1", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.InterenPredmet1;
                insertBodiranjeCommand.Parameters.Add("@InterenPredmet1Ocenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.InterenPredmet1Ocenka;
                insertBodiranjeCommand.Parameters.Add("@InterenPredmet2", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.InterenPredmet2;
                insertBodiranjeCommand.Parameters.Add("@InterenPredmet2Ocenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.InterenPredmet2Ocenka;
                insertBodiranjeCommand.Parameters.Add("@ProektnaZadaca", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.ProektnaZadaca;
                insertBodiranjeCommand.Parameters.Add("@ProektnaZadacaOcenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.ProektnaZadacaOcenka;
                insertBodiranjeCommand.Parameters.Add("@ZadolzitelenPredmet", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.ZadolzitelenPredmet;
                insertBodiranjeCommand.Parameters.Add("@ZadolzitelenPredmetOcenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.ZadolzitelenPredmetOcenka;
                insertBodiranjeCommand.Parameters.Add("@IzborenPredmet", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.IzborenPredmet;
                insertBodiranjeCommand.Parameters.Add("@IzborenPredmetOcenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.IzborenPredmetOcenka;
                insertBodiranjeCommand.Parameters.Add("@Predmet1", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.Predmet1;
                insertBodiranjeCommand.Parameters.Add("@Predmet1Ocenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.Predmet1Ocenka;
                insertBodiranjeCommand.Parameters.Add("@Predmet2", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.Predmet2;
                insertBodiranjeCommand.Parameters.Add("@Predmet2Ocenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.Predmet2Ocenka;
                insertBodiranjeCommand.Parameters.Add("@Predmet3", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.Predmet3;
                insertBodiranjeCommand.Parameters.Add("@Predmet3Ocenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.Predmet3Ocenka;
                insertBodiranjeCommand.Parameters.Add("@Predmet4", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.Predmet4;
                insertBodiranjeCommand.Parameters.Add("@Predmet4Ocenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.Predmet4Ocenka;
                insertBodiranjeCommand.Parameters.Add("@Predmet5", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.Predmet5;
                insertBodiranjeCommand.Parameters.Add("@Predmet5Ocenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.Predmet5Ocenka;
                insertBodiranjeCommand.Parameters.Add("@Predmet6", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.Predmet6;
                insertBodiranjeCommand.Parameters.Add("@Predmet6Ocenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.Predmet6Ocenka;
                insertBodiranjeCommand.Parameters.Add("@MaturskaTemaOcenka", System.Data.SqlDbType.Int).Value = kandidat.Bodiranje.MaturskaTemaOcenka;
                insertBodiranjeCommand.Parameters.Add("@EksterenPredmet1Rang", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.EksterenPredmet1Rang;
                insertBodiranjeCommand.Parameters.Add("@EksterenPredmet1Poeni", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.EksterenPredmet1Poeni;
                insertBodiranjeCommand.Parameters.Add("@EksterenPredmet2Rang", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.EksterenPredmet2Rang;
                insertBodiranjeCommand.Parameters.Add("@EksterenPredmet2Poeni", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.EksterenPredmet2Poeni;
                insertBodiranjeCommand.Parameters.Add("@ProsecnaOcenka", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.ProsecnaOcenka;
                insertBodiranjeCommand.Parameters.Add("@ProsecnaOcenkaKoeficient", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.ProsecnaOcenkaKoeficient;
                insertBodiranjeCommand.Parameters.Add("@ProsecnaOcenka1", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.ProsecnaOcenka1;
                insertBodiranjeCommand.Parameters.Add("@ProsecnaOcenka2", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.ProsecnaOcenka2;
                insertBodiranjeCommand.Parameters.Add("@ProsecnaOcenka3", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.ProsecnaOcenka3;
                insertBodiranjeCommand.Parameters.Add("@ProsecnaOcenka4", System.Data.SqlDbType.Float).Value = kandidat.Bodiranje.ProsecnaOcenka4;
                insertBodiranjeCommand.Parameters.Add("@OtcenkiOdDiploma", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.OtcenkiOdDiploma;
                insertBodiranjeCommand.Parameters.Add("@OtcenkiOdSteredno", System.Data.SqlDbType.NVarChar).Value = kandidat.Bodiranje.OtcenkiOdSteredno;

                // Executes the insert only after all 48 parameters are set; an exception from
                // either command reaches the catch below.
                insertBodiranjeCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Rethrows so the caller sees the failure and can roll back the shared
                // transaction, which would also undo the delete.
                throw ex;
            }
        }

        #endregion        
        /// <summary>
        /// Loads the scoring for one candidate, returning null when the candidate has no row; it
        /// uses its own connection from CreateConnection rather than the shared Connection and
        /// takes no transaction.
        /// </summary>
        public CBodiranje GetBodiranje(int kandidatID)
        {
            // Stays null unless the reader produces at least one row, which is how callers detect
            // that the candidate has no record.
            CBodiranje bodiranje = null;
            SafeDataReader safeReader = null;

            try
            {
                // Appends the filter to sSelect, whose trailing space together with the leading
                // space here keeps "tblBodiranje" and "WHERE" separate.
                string query = sSelect + @" WHERE KandidatID=@KandidatID";

                SqlCommand cmd = new SqlCommand(query, this.CreateConnection());
                cmd.Parameters.Add("@KandidatID", System.Data.SqlDbType.Int).Value = kandidatID;

                // CloseConnection ties the connection from CreateConnection to the reader, so
                // closing the reader in the finally block is this method's only release of that
                // connection.
                safeReader = new SafeDataReader(cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection));
                // If several rows exist for the candidate, each one overwrites the previous, so
                // the last row returned is the result; Save's delete-then-insert normally leaves
                // only one.
                while (safeReader.Read())
                {
                    bodiranje = ReadBodiranje(safeReader);
                }
            }
            catch (Exception ex)
            {
                // Clears the partial result before rethrowing; the finally block still closes the
                // reader.
                bodiranje = null;
                throw ex;
            }
            finally
            {
                // Runs on success and on failure; the null check covers an exception thrown before
                // the reader was created, for example while executing the command.
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }

            return bodiranje;
        }
    }
}
