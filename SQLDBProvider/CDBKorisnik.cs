/*
 * Persists and reads the single institution record held in tblKorisnik. Save checks whether the
 * table holds any row and then reuses the same command for either an UPDATE of all rows or an
 * INSERT. It binds the remaining fields and runs the write in its own transaction on the shared
 * Connection. GetKrorisnik reads the first row returned into a CKorisnik, trimming every field, or
 * returns null when the table is empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using velvaVio.Data;
using ZalmeDor.DatabaseProvider;
using velvaVio.DatabseProviders;




namespace SQLDBProvider
{
    public class CDBKorisnik : BaseSQLDBProvider, IDBKorisnik
    {
        public CDBKorisnik()
        {
            m_Name = "DBKorisnik";
            m_Description = "";
        }

        #region IDBKorisnik Members

        /// <summary>
        /// Upserts the institution record: it probes for any existing row and then
        /// reuses the same command for either an UPDATE or an INSERT.
        /// </summary>
        public void Save(CKorisnik Korisnik)
        {
            try
            {
                SqlCommand cmdSelect = new SqlCommand();
                cmdSelect.Connection = Connection;
                // The query has no filter: it only asks whether tblKorisnik holds any row at all.
                // The @Korisnik parameter added next is not used by this SELECT; it stays on the
                // command for the later UPDATE or INSERT.
                cmdSelect.CommandText = "SELECT TOP 1 Korisnik FROM tblKorisnik";
                // A null KorisnikID is sent as an empty string rather than failing.
                cmdSelect.Parameters.Add("@Korisnik", SqlDbType.NVarChar).Value = Korisnik.KorisnikID ?? string.Empty;

                SqlDataReader reader = cmdSelect.ExecuteReader();

                if (reader.HasRows == true)
                {
                    // The reader is closed before the command runs again, because a connection
                    // with an open SqlDataReader cannot run another command unless multiple active
                    // result sets are enabled.
                    reader.Close();
                    // There is no WHERE clause, so every row in tblKorisnik receives the same
                    // values.
                    cmdSelect.CommandText = "UPDATE tblKorisnik " +
                                            "SET Korisnik = @Korisnik " +
                                            ",Ime = @Ime, " +
                                            "DanocenBroj = @DanocenBroj , " +
                                            "Adresa = @Adresa," +
                                            "Mesto = @Mesto," +
                                            "  PostenskiBroj = @PostenskiBroj, " +
                                            "Opstina = @Opstina, " +
                                            "Telefon = @Telefon, " +
                                            "Telefax = @Telefax, " +
                                            "Email = @Email, " +
                                            "URL = @URL, " +
                                            "NadlezenSud = @NadlezenSud " ;

                }
                else
                {
                    reader.Close();
                    cmdSelect.CommandText = "INSERT INTO tblKorisnik " +
                            "(Korisnik, Ime, DanocenBroj, Adresa, Mesto, PostenskiBroj, Opstina, Telefon, Telefax, Email, URL, NadlezenSud) " +
                        "VALUES ( @Korisnik, @Ime, @DanocenBroj, @Adresa, @Mesto, @PostenskiBroj, @Opstina, @Telefon, @Telefax, @Email, @URL, @NadlezenSud)";
                }

                // These parameters are added after CommandText is chosen, so the UPDATE and the
                // INSERT use the same set. Null fields are stored as empty strings.
                cmdSelect.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Korisnik.Ime ?? string.Empty;
                cmdSelect.Parameters.Add("@DanocenBroj", SqlDbType.NVarChar).Value = Korisnik.DanocenBroj ?? string.Empty;
                cmdSelect.Parameters.Add("@Adresa", SqlDbType.NVarChar).Value = Korisnik.Adresa ?? string.Empty;
                cmdSelect.Parameters.Add("@Mesto", SqlDbType.NVarChar).Value = Korisnik.Mesto ?? string.Empty;
                cmdSelect.Parameters.Add("@PostenskiBroj", SqlDbType.NVarChar).Value = Korisnik.PostenskiBroj ?? string.Empty;
                cmdSelect.Parameters.Add("@Opstina", SqlDbType.NVarChar).Value = Korisnik.Opstina ?? string.Empty;
                cmdSelect.Parameters.Add("@Telefon", SqlDbType.NVarChar).Value = Korisnik.Telefon ?? string.Empty;
                cmdSelect.Parameters.Add("@Telefax", SqlDbType.NVarChar).Value = Korisnik.Telefax ?? string.Empty;
                // The property is named email while the column is Email, and OsnovenSud below maps
                // to the NadlezenSud column.
                cmdSelect.Parameters.Add("@Email", SqlDbType.NVarChar).Value = Korisnik.email ?? string.Empty;
                cmdSelect.Parameters.Add("@URL", SqlDbType.NVarChar).Value = Korisnik.URL ?? string.Empty;
                cmdSelect.Parameters.Add("@NadlezenSud", SqlDbType.NVarChar).Value = Korisnik.OsnovenSud ?? string.Empty;

                // The transaction covers only the write; the earlier existence check runs outside
                // it.
                SqlTransaction tran = Connection.BeginTransaction();
                cmdSelect.Transaction = tran;
                try
                {
                    cmdSelect.ExecuteNonQuery();
                    tran.Commit();
                }
                catch (Exception exp)
                {
                    tran.Rollback();
                    throw exp;
                }

                tran = null;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public CKorisnik GetKrorisnik()
        {

            try
            {
                SqlCommand cmdSelect = new SqlCommand();
                cmdSelect.Connection = Connection;
                // SELECT * is read by column name, so column order does not matter, but each named
                // column must exist.
                cmdSelect.CommandText = "SELECT * FROM tblKorisnik";

                SqlDataReader reader = cmdSelect.ExecuteReader();
                CKorisnik Korisnik = new CKorisnik();
                if (reader.HasRows == true)
                {
                    // Only the first row is read; any further rows are ignored.
                    reader.Read();
                    // ToString on a DBNull gives an empty string, so NULL columns become empty
                    // fields rather than nulls.
                    Korisnik.KorisnikID = reader["Korisnik"].ToString().Trim();
                    Korisnik.Ime = reader["Ime"].ToString().Trim();
                    Korisnik.DanocenBroj = reader["DanocenBroj"].ToString().Trim();
                    Korisnik.Adresa = reader["Adresa"].ToString().Trim();
                    Korisnik.Mesto = reader["Mesto"].ToString().Trim();
                    Korisnik.PostenskiBroj = reader["PostenskiBroj"].ToString().Trim();
                    Korisnik.Opstina = reader["Opstina"].ToString().Trim();
                    Korisnik.Telefon = reader["Telefon"].ToString().Trim();
                    Korisnik.Telefax = reader["Telefax"].ToString().Trim();
                    Korisnik.email = reader["Email"].ToString().Trim();
                    Korisnik.URL = reader["URL"].ToString().Trim();
                    Korisnik.OsnovenSud = reader["NadlezenSud"].ToString().Trim();
                    if (!reader.IsClosed)
                        reader.Close();
                    return Korisnik;
                }
                if (!reader.IsClosed)
                    reader.Close();

            }
            catch (Exception exp)
            {
                throw exp;
            }

            // Reached only when the table has no rows; the method then returns null instead of an
            // empty CKorisnik.
            return null;
        }

        #endregion
    }
}
