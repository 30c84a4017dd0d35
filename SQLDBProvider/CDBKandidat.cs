/*
 * Reads and writes rows of tblKandidat and viewKandidatBodiranje over the inherited Connection,
 * and turns each row into a CKandidat through ReadKandidat. A write runs the main INSERT or UPDATE
 * first. It then hands the same SqlTransaction to the IDBBodiranje and IDBKandidatNasoka
 * providers, so the three writes commit or roll back as one unit. A read builds a SELECT from one
 * of the two column lists set in the constructor, then fills related objects through further
 * providers taken from oXDBProviderManager.DBProviders: single lookups use FindOtherProperties and
 * list queries use FindBodiranjeNasokiPoKandidat. The list queries GetAll and SearchByFilter are
 * limited by the global oXGlobal.UpisenRok, and both Save and Update stamp oXGlobal.Lice.LiceIme
 * on the row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZalmeDor;
using ZalmeDor.DatabaseProvider;
using velvaVio.Data;
using velvaVio.DatabseProviders;

namespace SQLDBProvider
{
    /// <summary>
    /// Implements IDBKandidat on top of BaseSQLDBProvider, which supplies Connection; the two
    /// SELECT prefixes below are built once per instance and reused by the query methods.
    /// </summary>
    public class CDBKandidat : BaseSQLDBProvider, IDBKandidat
    {
        /// <summary>
        /// Column list over tblKandidat, used by GetAll, FindByID, FindByUpisenBroj, FindByEMBG and
        /// ApplyFilter; each of them appends its own WHERE text directly after the table name.
        /// </summary>
        protected string sSelect = "";
        /// <summary>
        /// The same column list read from viewKandidatBodiranje with NasokaID added; only
        /// SearchByFilter uses it, and its NasokaID criterion relies on that column being available
        /// in the view.
        /// </summary>
        protected string sSelectFromView = "";
        public CDBKandidat()
        {
            // ReadKandidat reads ordinals 0 to 16 by position, so ID through GradNaStudiranjeID
            // must keep exactly this order here.
            this.sSelect = "SELECT ID,EMBG,UpisenBroj,Prezime,TatkovoIme,Ime,Pol,Telefon,Adresa," +
                                   " OpstinaID,StrednoUcilisteID, StrukaID,Status,NacionalnostID,TipNaBoduvanje, " +
                                   " KategorijaNaKandidatID,GradNaStudiranjeID,Fakultet,UpisenRok, " +
                                   " DatumNaRajgnje,MestoNaRajgajne,DrazavaNaRajgajne,MestoNaZaiveenje, " +
                                   " Drzavjanstvo,PrethodnoObrazovanie,DatumNaPrijavuvanje " +
                                   " FROM tblKandidat ";
            // NasokaID sits at ordinal 17, which shifts Fakultet and every later column one place
            // to the right compared with sSelect.
            this.sSelectFromView = "SELECT ID,EMBG,UpisenBroj,Prezime,TatkovoIme,Ime,Pol,Telefon,Adresa," +
                                   " OpstinaID,StrednoUcilisteID, StrukaID,Status,NacionalnostID,TipNaBoduvanje, " +
                                   " KategorijaNaKandidatID,GradNaStudiranjeID,NasokaID,Fakultet,UpisenRok, " +
                                   " DatumNaRajgnje,MestoNaRajgajne,DrazavaNaRajgajne,MestoNaZaiveenje, " +
                                   " Drzavjanstvo,PrethodnoObrazovanie,DatumNaPrijavuvanje " +
                                   " FROM viewKandidatBodiranje ";
        }

        /// <summary>
        /// Maps the current row to a new CKandidat without advancing the reader. The first
        /// seventeen values are read by ordinal, and those positions match in both column lists.
        /// From Fakultet on, the two lists differ by one position, so those columns are read by
        /// name, and one method serves rows from the table and from the view. Related objects are
        /// left unset for the Find helpers to fill.
        /// </summary>
        private CKandidat ReadKandidat(SafeDataReader safeReader)
        {
            CKandidat kandidat=new CKandidat();
            kandidat.ID =safeReader.GetInt32(0);
            kandidat.EMBG =safeReader.GetString(1);
            kandidat.UpisenBroj=safeReader.GetString(2);
            kandidat.Prezime =safeReader.GetString(3);
            kandidat.TatkovoIme =safeReader.GetString(4);
            kandidat.Ime =safeReader.GetString(5);
            // Pol, Status and TipNaBoduvanje hold the enum member name that Save and Update write
            // with ToString(). Enum.Parse is called case-sensitively and throws ArgumentException
            // if the stored text names no member, which aborts the whole read.
            kandidat.Pol = (KandidatPolEnum)Enum.Parse(typeof(KandidatPolEnum), safeReader.GetString(6));
            kandidat.Telefon =safeReader.GetString(7);
            kandidat.Adresa =safeReader.GetString(8);
            kandidat.OpstinaID=safeReader.GetInt32(9);
            kandidat.StrednoUcilisteID=safeReader.GetInt32(10);
            kandidat.StrukaID=safeReader.GetInt32(11);
            kandidat.Status = (KandidatStatusEnum)Enum.Parse(typeof(KandidatStatusEnum), safeReader.GetString(12));
            kandidat.NacionalnostID=safeReader.GetInt32(13);
            kandidat.TipNaBodiranje = (KandidatTipNaBoduvanjeEnum)Enum.Parse(typeof(KandidatTipNaBoduvanjeEnum), safeReader.GetString(14));
            kandidat.KategorijaNaKandidatID=safeReader.GetInt32(15);
            kandidat.GradNaStudiranjeID=safeReader.GetInt32(16);
            // Read by name, not ordinal, because this column is at 17 in sSelect but at 18 in
            // sSelectFromView.
            kandidat.Fakultet=safeReader.GetString("Fakultet");
            kandidat.UpisenRok = safeReader.GetString("UpisenRok");
            kandidat.DatumNaRajgnje=safeReader.GetString("DatumNaRajgnje");
            kandidat.MestoNaRajgajne=safeReader.GetString("MestoNaRajgajne");
            kandidat.DrazavaNaRajgajne=safeReader.GetString("DrazavaNaRajgajne");
            kandidat.MestoNaZaiveenje=safeReader.GetString("MestoNaZaiveenje");
            kandidat.Drzavjanstvo=safeReader.GetString("Drzavjanstvo");
            kandidat.PrethodnoObrazovanie=safeReader.GetString("PrethodnoObrazovanie");
            kandidat.DatumNaPrijavuvanje=safeReader.GetString("DatumNaPrijavuvanje");
            return kandidat;
        }

        /// <summary>
        /// Fills every related object on one CKandidat by resolving a provider for each interface
        /// and querying it with the matching ID field. A null kandidat is skipped; the Find methods
        /// pass null when no row matched, so a miss comes back as null rather than failing here.
        /// </summary>
        private void FindOtherProperties(CKandidat kandidat)
        {
          if (kandidat != null)
          {
            // Providers are resolved by interface type on each call rather than held in fields, so
            // the object currently registered with oXDBProviderManager is the one queried.
            IDBOpstina dbOpstina=(IDBOpstina)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBOpstina));
            kandidat.Opstina=dbOpstina.Find(kandidat.OpstinaID);
            
            IDBStrednoUciliste dbStrednoUciliste = (IDBStrednoUciliste)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBStrednoUciliste));
            kandidat.StrednoUciliste = dbStrednoUciliste.Find(kandidat.StrednoUcilisteID);

            IDBStruka dbStruka = (IDBStruka)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBStruka));
            kandidat.Struka = dbStruka.Find(kandidat.StrukaID);
            
            IDBNacionalnost dbNacionalnost = (IDBNacionalnost)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBNacionalnost));
            kandidat.Nacionalnost=dbNacionalnost.Find(kandidat.NacionalnostID);
            //dve dopolnitelni propertie
            //1. Koi gradovi ke gi izberi za upisvanje
            //2. Koi bodovi gi imal pri bodiranjeto
            IDBBodiranje dbBodiranje=(IDBBodiranje)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBBodiranje));
            // Bodiranje and Nasoki are keyed by the row's own ID, while the other lookups use the
            // foreign-key columns that ReadKandidat filled.
            kandidat.Bodiranje=dbBodiranje.GetBodiranje(kandidat.ID);
            
            IDBKandidatNasoka dbKandidatNasoki = (IDBKandidatNasoka)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidatNasoka));
            kandidat.Nasoki = dbKandidatNasoki.GetNasoki(kandidat.ID);
            
            IDBKategorijaNaKandidat dbKategorijaNaKandidat = (IDBKategorijaNaKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKategorijaNaKandidat));
            kandidat.KategorijaNaKandidat = dbKategorijaNaKandidat.Find(kandidat.KategorijaNaKandidatID);
            
            IDBGradNaStudiranje dbGradNaStudiranje=(IDBGradNaStudiranje) oXDBProviderManager.DBProviders.GetProvider(typeof(IDBGradNaStudiranje));
            kandidat.GradNaStudiranje=dbGradNaStudiranje.Find(kandidat.GradNaStudiranjeID);
            }
        }

        /// <summary>
        /// Lighter variant used by the list methods. It fills Bodiranje, Nasoki, Nacionalnost,
        /// KategorijaNaKandidat, GradNaStudiranje and Opstina, but leaves StrednoUciliste and
        /// Struka unset. It has no null check because every caller passes an object just built by
        /// ReadKandidat. Each call makes six provider calls, so a list of N rows adds 6×N lookups
        /// to the main SELECT.
        /// </summary>
        private void FindBodiranjeNasokiPoKandidat(CKandidat kandidat)
        {
            IDBBodiranje dbBodiranje = (IDBBodiranje)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBBodiranje));
            kandidat.Bodiranje = dbBodiranje.GetBodiranje(kandidat.ID);
            
            IDBKandidatNasoka dbKandidatNasoki = (IDBKandidatNasoka)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidatNasoka));
            kandidat.Nasoki = dbKandidatNasoki.GetNasoki(kandidat.ID);
            
            IDBNacionalnost dbNacionalnost = (IDBNacionalnost)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBNacionalnost));
            kandidat.Nacionalnost = dbNacionalnost.Find(kandidat.NacionalnostID);
            
            IDBKategorijaNaKandidat dbKategorijaNaKandidat = (IDBKategorijaNaKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKategorijaNaKandidat));
            kandidat.KategorijaNaKandidat = dbKategorijaNaKandidat.Find(kandidat.KategorijaNaKandidatID);

            IDBGradNaStudiranje dbGradNaStudiranje = (IDBGradNaStudiranje)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBGradNaStudiranje));
            kandidat.GradNaStudiranje = dbGradNaStudiranje.Find(kandidat.GradNaStudiranjeID);
            
            IDBOpstina dbOpstina = (IDBOpstina)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBOpstina));
            kandidat.Opstina = dbOpstina.Find(kandidat.OpstinaID);
        }

        #region IDBKandidat Members

        /// <summary>
        /// Inserts a new tblKandidat row plus its Bodiranje and Nasoki data in one transaction. ID
        /// is taken from the caller and written explicitly, so it must be set before the call. On
        /// any exception the transaction is rolled back and the exception is rethrown; the finally
        /// block then disposes the transaction whether it committed or not.
        /// </summary>
        public void Save(CKandidat Kandidat)
        {
            SqlTransaction transaction = null;
            try
            {
                string sSQL;
                sSQL = "INSERT INTO tblKandidat " +
                       " (ID,EMBG,UpisenBroj,Prezime,TatkovoIme,Ime,Pol,Telefon,Adresa, " +
	                   " OpstinaID,StrednoUcilisteID,StrukaID,Status,NacionalnostID, " +
	                   " TipNaBoduvanje,InsertOperator,InsertDate, " +
                       " KategorijaNaKandidatID,GradNaStudiranjeID, " +
                       " Fakultet,UpisenRok, " +
                       " DatumNaRajgnje,MestoNaRajgajne,DrazavaNaRajgajne,MestoNaZaiveenje, " +
                       " Drzavjanstvo,PrethodnoObrazovanie,DatumNaPrijavuvanje " +
                       " ) VALUES (" +
                       " @ID,@EMBG,@UpisenBroj,@Prezime,@TatkovoIme,@Ime,@Pol,@Telefon,@Adresa, " +
	                   " @OpstinaID,@StrednoUcilisteID,@StrukaID,@Status,@NacionalnostID, " +
	                   " @TipNaBoduvanje,@InsertOperator,@InsertDate, " +
                       " @KategorijaNaKandidatID,@GradNaStudiranjeID,@Fakultet,@UpisenRok, " +
                       " @DatumNaRajgnje,@MestoNaRajgajne,@DrazavaNaRajgajne,@MestoNaZaiveenje, " +
                       " @Drzavjanstvo,@PrethodnoObrazovanie,@DatumNaPrijavuvanje)";

                // BeginTransaction requires Connection to be open, and ADO.NET rejects any command
                // on this connection that is not given this transaction until it ends, which is
                // why the transaction is passed to the command and to both providers below.
                transaction = Connection.BeginTransaction();
                SqlCommand command = new SqlCommand(sSQL, Connection, transaction);
                command.Parameters.Add("@ID", SqlDbType.Int).Value = Kandidat.ID;
                command.Parameters.Add("@EMBG", SqlDbType.NVarChar).Value = Kandidat.EMBG;
                command.Parameters.Add("@UpisenBroj", SqlDbType.NVarChar).Value = Kandidat.UpisenBroj;
                command.Parameters.Add("@Prezime", SqlDbType.NVarChar).Value = Kandidat.Prezime;
                command.Parameters.Add("@TatkovoIme", SqlDbType.NVarChar).Value = Kandidat.TatkovoIme;
                command.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Kandidat.Ime;
                // Enums are sent as their member names, the same text ReadKandidat later parses
                // back with Enum.Parse.
                command.Parameters.Add("@Pol", SqlDbType.NVarChar).Value = Kandidat.Pol.ToString();
                command.Parameters.Add("@Telefon", SqlDbType.NVarChar).Value = Kandidat.Telefon;
                command.Parameters.Add("@Adresa", SqlDbType.NVarChar).Value = Kandidat.Adresa;
                command.Parameters.Add("@OpstinaID", SqlDbType.Int).Value = Kandidat.OpstinaID;
                command.Parameters.Add("@StrednoUcilisteID", SqlDbType.Int).Value = Kandidat.StrednoUcilisteID;
                command.Parameters.Add("@StrukaID", SqlDbType.Int).Value = Kandidat.StrukaID;
                command.Parameters.Add("@Status", SqlDbType.NVarChar).Value = Kandidat.Status.ToString();
                command.Parameters.Add("@NacionalnostID", SqlDbType.Int).Value = Kandidat.NacionalnostID;
                command.Parameters.Add("@TipNaBoduvanje", SqlDbType.NVarChar).Value = Kandidat.TipNaBodiranje.ToString();
                // The audit columns come from oXGlobal.Lice.LiceIme and the local clock, not from
                // the CKandidat object; GetMetaData reads them back.
                command.Parameters.Add("@InsertOperator", SqlDbType.NVarChar).Value = oXGlobal.Lice.LiceIme;
                command.Parameters.Add("@InsertDate", SqlDbType.DateTime).Value = DateTime.Now;
                command.Parameters.Add("@KategorijaNaKandidatID", SqlDbType.Int).Value = Kandidat.KategorijaNaKandidatID;
                command.Parameters.Add("@GradNaStudiranjeID", SqlDbType.Int).Value = Kandidat.GradNaStudiranjeID;
                command.Parameters.Add("@Fakultet", SqlDbType.NVarChar).Value = Kandidat.Fakultet;
                command.Parameters.Add("@UpisenRok", SqlDbType.NVarChar).Value = Kandidat.UpisenRok;
                command.Parameters.Add("@DatumNaRajgnje", SqlDbType.NVarChar).Value = Kandidat.DatumNaRajgnje;
                command.Parameters.Add("@MestoNaRajgajne", SqlDbType.NVarChar).Value = Kandidat.MestoNaRajgajne;
                command.Parameters.Add("@DrazavaNaRajgajne", SqlDbType.NVarChar).Value = Kandidat.DrazavaNaRajgajne;
                command.Parameters.Add("@MestoNaZaiveenje", SqlDbType.NVarChar).Value = Kandidat.MestoNaZaiveenje;
                command.Parameters.Add("@Drzavjanstvo", SqlDbType.NVarChar).Value = Kandidat.Drzavjanstvo;
                command.Parameters.Add("@PrethodnoObrazovanie", SqlDbType.NVarChar).Value = Kandidat.PrethodnoObrazovanie;
                command.Parameters.Add("@DatumNaPrijavuvanje", SqlDbType.NVarChar).Value = Kandidat.DatumNaPrijavuvanje;
                command.ExecuteNonQuery();
                
                // Both dependent saves run after the INSERT and inside the same transaction, so
                // the main row already exists for them; if either throws, the catch below undoes
                // the INSERT as well.
                IDBBodiranje dbBodiranje = (IDBBodiranje)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBBodiranje));
                dbBodiranje.Save(Kandidat,transaction);

                IDBKandidatNasoka dbKandidatNasoka = (IDBKandidatNasoka)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidatNasoka));
                dbKandidatNasoka.Save(Kandidat, transaction);
                
                // Commit is reached only after all three writes succeed.
                transaction.Commit();
            }
            catch (Exception Ex)
            {
                if (transaction != null)
                {
                    // Rollback runs only if BeginTransaction succeeded; a failure before that
                    // leaves transaction null, and the exception is just rethrown.
                    transaction.Rollback();
                }
                throw Ex;
            }
            finally
            {
                if (transaction != null)
                {
                    // Dispose comes after Commit or Rollback, so the transaction is released on
                    // both paths.
                    transaction.Dispose();
                }
                transaction = null;
            }
        }

        /// <summary>
        /// Overwrites every data column of the tblKandidat row whose ID equals Kandidat.ID, then
        /// calls Save on the Bodiranje and Nasoki providers, all in one transaction. InsertOperator
        /// and InsertDate are not in the SET list, so the creation stamp is kept and only
        /// UpdateOperator and UpdateDate change.
        /// </summary>
        public void Update(CKandidat Kandidat)
        {
            SqlTransaction transaction = null;
            try
            {
                string sSQL;
                sSQL = "UPDATE tblKandidat SET " +
	                   " EMBG=@EMBG,UpisenBroj=@UpisenBroj,Prezime=@Prezime, " +
	                   " TatkovoIme=@TatkovoIme,Ime=@Ime,Pol=@Pol,Telefon=@Telefon, " +
	                   " Adresa=@Adresa,OpstinaID=@OpstinaID,StrednoUcilisteID=@StrednoUcilisteID, " +
	                   " StrukaID=@StrukaID,Status=@Status,NacionalnostID=@NacionalnostID, " +
	                   " TipNaBoduvanje=@TipNaBoduvanje,UpdateOperator=@UpdateOperator,UpdateDate=@UpdateDate, " +
                       " KategorijaNaKandidatID=@KategorijaNaKandidatID,GradNaStudiranjeID=@GradNaStudiranjeID, " +
                       " Fakultet=@Fakultet, UpisenRok=@UpisenRok, " +
                       " DatumNaRajgnje=@DatumNaRajgnje,MestoNaRajgajne=@MestoNaRajgajne, " +
                       " DrazavaNaRajgajne=@DrazavaNaRajgajne,MestoNaZaiveenje=@MestoNaZaiveenje, " +
                       " Drzavjanstvo=@Drzavjanstvo,PrethodnoObrazovanie=@PrethodnoObrazovanie, " +
                       " DatumNaPrijavuvanje=@DatumNaPrijavuvanje " +
	                   " WHERE ID=@ID";
                 // Same transaction rules as in Save: every command on Connection until Commit or
                 // Rollback must carry this transaction.
                 transaction = Connection.BeginTransaction();
                 SqlCommand command = new SqlCommand(sSQL, Connection,transaction);
                command.Parameters.Add("@ID", SqlDbType.Int).Value = Kandidat.ID;
                command.Parameters.Add("@EMBG", SqlDbType.NVarChar).Value = Kandidat.EMBG;
                command.Parameters.Add("@UpisenBroj", SqlDbType.NVarChar).Value = Kandidat.UpisenBroj;
                command.Parameters.Add("@Prezime", SqlDbType.NVarChar).Value = Kandidat.Prezime;
                command.Parameters.Add("@TatkovoIme", SqlDbType.NVarChar).Value = Kandidat.TatkovoIme;
                command.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Kandidat.Ime;
                command.Parameters.Add("@Pol", SqlDbType.NVarChar).Value = Kandidat.Pol.ToString();
                command.Parameters.Add("@Telefon", SqlDbType.NVarChar).Value = Kandidat.Telefon;
                command.Parameters.Add("@Adresa", SqlDbType.NVarChar).Value = Kandidat.Adresa;
                command.Parameters.Add("@OpstinaID", SqlDbType.Int).Value = Kandidat.OpstinaID;
                command.Parameters.Add("@StrednoUcilisteID", SqlDbType.Int).Value = Kandidat.StrednoUcilisteID;
                command.Parameters.Add("@StrukaID", SqlDbType.Int).Value = Kandidat.StrukaID;
                command.Parameters.Add("@Status", SqlDbType.NVarChar).Value = Kandidat.Status.ToString();
                command.Parameters.Add("@NacionalnostID", SqlDbType.Int).Value = Kandidat.NacionalnostID;
                command.Parameters.Add("@TipNaBoduvanje", SqlDbType.NVarChar).Value = Kandidat.TipNaBodiranje.ToString();
                command.Parameters.Add("@UpdateOperator", SqlDbType.NVarChar).Value = oXGlobal.Lice.LiceIme;
                command.Parameters.Add("@UpdateDate", SqlDbType.DateTime).Value = DateTime.Now;
                command.Parameters.Add("@KategorijaNaKandidatID", SqlDbType.Int).Value = Kandidat.KategorijaNaKandidatID;
                command.Parameters.Add("@GradNaStudiranjeID", SqlDbType.Int).Value = Kandidat.GradNaStudiranjeID;
                command.Parameters.Add("@Fakultet", SqlDbType.NVarChar).Value = Kandidat.Fakultet;
                command.Parameters.Add("@UpisenRok", SqlDbType.NVarChar).Value = Kandidat.UpisenRok;
                command.Parameters.Add("@DatumNaRajgnje", SqlDbType.NVarChar).Value = Kandidat.DatumNaRajgnje;
                command.Parameters.Add("@MestoNaRajgajne", SqlDbType.NVarChar).Value = Kandidat.MestoNaRajgajne;
                command.Parameters.Add("@DrazavaNaRajgajne", SqlDbType.NVarChar).Value = Kandidat.DrazavaNaRajgajne;
                command.Parameters.Add("@MestoNaZaiveenje", SqlDbType.NVarChar).Value = Kandidat.MestoNaZaiveenje;
                command.Parameters.Add("@Drzavjanstvo", SqlDbType.NVarChar).Value = Kandidat.Drzavjanstvo;
                command.Parameters.Add("@PrethodnoObrazovanie", SqlDbType.NVarChar).Value = Kandidat.PrethodnoObrazovanie;
                command.Parameters.Add("@DatumNaPrijavuvanje", SqlDbType.NVarChar).Value = Kandidat.DatumNaPrijavuvanje;
                command.ExecuteNonQuery();

                // The dependent providers are called through the same Save entry point used on
                // insert and inside this transaction, so a failure there also undoes the UPDATE
                // above.
                IDBBodiranje dbBodiranje = (IDBBodiranje)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBBodiranje));
                dbBodiranje.Save(Kandidat,transaction);
                IDBKandidatNasoka dbKandidatNasoka = (IDBKandidatNasoka)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidatNasoka));
                dbKandidatNasoka.Save(Kandidat, transaction);

                // Commit only after the UPDATE and both dependent saves have returned.
                transaction.Commit();
            }
            catch (Exception Ex)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                throw Ex;
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
                transaction = null;
            }
        }

        /// <summary>
        /// Returns the tblKandidat rows, each filled by FindBodiranjeNasokiPoKandidat. The rows are
        /// limited to oXGlobal.UpisenRok unless it equals the literal tested below. An empty result
        /// gives an empty list, never null.
        /// </summary>
        public List<CKandidat> GetAll()
        {
            List<CKandidat> list = new List<CKandidat>();
            SafeDataReader safeReader = null;
            try
            {
                string sSQL = sSelect;
                // The WHERE text and its parameter are added under the same test, so the command
                // never has a placeholder without a value, or a value without a placeholder.
                if (oXGlobal.UpisenRok != "НеДефиниран")
                {
                    sSQL+=" WHERE UpisenRok=@UpisenRok";
                }
                SqlCommand command = new SqlCommand(sSQL, Connection);
                if (oXGlobal.UpisenRok != "НеДефиниран")
                {
                    command.Parameters.Add("@UpisenRok", SqlDbType.NVarChar).Value = oXGlobal.UpisenRok;
                }
                // Each row is mapped and enriched while this reader is still open, so the provider
                // lookups run during the read.
                safeReader = new SafeDataReader(command.ExecuteReader());
                while (safeReader.Read())
                {
                    CKandidat kandidat = ReadKandidat(safeReader);
                    FindBodiranjeNasokiPoKandidat(kandidat);
                    list.Add(kandidat);
                }
                
            }
            catch (System.Exception ex)
            {
                throw ex;
            }            
            finally
            {
                // Runs on success and on failure: the reader is closed and disposed before the
                // list is returned or the exception leaves the method.
                if (safeReader!=null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }
            return list;

        }

        /// <summary>
        /// Loads one row by ID and fills all its related objects. If no row matches, kandidat stays
        /// null, FindOtherProperties ignores it, and null is returned. If more than one row
        /// matched, the loop would keep the last one.
        /// </summary>
        public CKandidat FindByID(int id)
        {
            CKandidat kandidat = null;
            SafeDataReader safeReader=null;
            try
            {
                string sSQL = sSelect + " WHERE ID=@ID ";
                SqlCommand command = new SqlCommand(sSQL, Connection);
                command.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                safeReader = new SafeDataReader(command.ExecuteReader());
                while (safeReader.Read())
                {
                    kandidat = ReadKandidat(safeReader);
                }
                // Called after the loop, so it works only on the final row read; unlike the list
                // methods, it also fills StrednoUciliste and Struka.
                FindOtherProperties(kandidat);
            }
            catch (Exception ex)
            {
                // Clearing kandidat has no effect on the caller because the exception is rethrown
                // right after.
                kandidat = null;
                throw ex;
            }
            finally
            {
                if (safeReader!=null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }
            return kandidat;
        }

        /// <summary>
        /// Same flow as FindByID, matching UpisenBroj exactly rather than by prefix as ApplyFilter
        /// does; when several rows share the value, the one read last is returned.
        /// </summary>
        public CKandidat FindByUpisenBroj(string upisenBroj)
        {
            CKandidat kandidat = null;
            SafeDataReader safeReader = null;
            try
            {
                string sSQL = sSelect + " WHERE UpisenBroj=@UpisenBroj ";
                SqlCommand command = new SqlCommand(sSQL, Connection);
                command.Parameters.Add("@UpisenBroj", SqlDbType.NVarChar).Value = upisenBroj;
                safeReader = new SafeDataReader(command.ExecuteReader());
                while (safeReader.Read())
                {
                    kandidat = ReadKandidat(safeReader);
                }
                FindOtherProperties(kandidat);
            }
            catch (Exception ex)
            {
                kandidat = null;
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
            return kandidat;
        }

        /// <summary>
        /// Same flow as FindByID, with an exact match on EMBG; no match returns null.
        /// </summary>
        public CKandidat FindByEMBG(string embg)
        {
            CKandidat kandidat = null;
            SafeDataReader safeReader = null;
            try
            {
                string sSQL = sSelect + " WHERE EMBG=@EMBG ";
                SqlCommand command = new SqlCommand(sSQL, Connection);
                command.Parameters.Add("@EMBG", SqlDbType.NVarChar).Value = embg;
                safeReader = new SafeDataReader(command.ExecuteReader());
                while (safeReader.Read())
                {
                    kandidat = ReadKandidat(safeReader);
                }
                FindOtherProperties(kandidat);
            }
            catch (Exception ex)
            {
                kandidat = null;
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
            return kandidat;
        }

        /// <summary>
        /// Runs a prefix search on one of four columns named by dataPropertyName: ID, UpisenBroj,
        /// EMBG or Prezime. The name test is an exact, case-sensitive string comparison. Any other
        /// name adds no WHERE, so the query returns every row of tblKandidat. Unlike GetAll, this
        /// method never applies the UpisenRok limit.
        /// </summary>
        public List<CKandidat> ApplyFilter(string dataPropertyName, string expresion)
        {
            List<CKandidat> list = new List<CKandidat>();
            SafeDataReader safeReader = null;
            try
            {
                string sSQL = sSelect;
                // The four names are mutually exclusive, so at most one of these blocks appends a
                // WHERE.
                if (dataPropertyName == "ID")
                {
                    // With LIKE on the integer ID, SQL Server compares the ID as text, so the
                    // expression 12 matches the IDs 12, 120 and 1234.
                    sSQL += " WHERE ID LIKE @Expresion ";
                }
                if (dataPropertyName == "UpisenBroj")
                {
                    sSQL += " WHERE UpisenBroj LIKE @Expresion ";
                }
                if (dataPropertyName == "EMBG")
                {
                    sSQL += " WHERE EMBG LIKE @Expresion ";
                }
                if (dataPropertyName == "Prezime")
                {
                    sSQL += " WHERE Prezime LIKE @Expresion ";
                }
                SqlCommand command = new SqlCommand(sSQL, Connection);
                // Appending % turns the input into a prefix pattern: ab becomes ab%, which matches
                // abc and ab1. The parameter is added even when no WHERE was appended; SQL Server
                // accepts it unused.
                command.Parameters.Add("@Expresion", SqlDbType.NVarChar).Value = expresion + "%";
                safeReader = new SafeDataReader(command.ExecuteReader());
                while (safeReader.Read())
                {
                    CKandidat kandidat = ReadKandidat(safeReader);
                    FindBodiranjeNasokiPoKandidat(kandidat);
                    list.Add(kandidat);
                }

            }
            catch (System.Exception ex)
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
            return list;
        }

        /// <summary>
        /// Builds a dynamic WHERE from the optional fields of kandSearch plus the global UpisenRok,
        /// runs it against viewKandidatBodiranje, and optionally orders the result. Each criterion
        /// is a fragment ending in AND that stays empty when not requested. The NeSeVo flags switch
        /// equality to inequality on the same placeholder. A null kandSearch leaves only the
        /// UpisenRok condition, if there is one.
        /// </summary>
        public List<CKandidat> SearchByFilter(CKandidatSearch kandSearch, string orderByPropertyName)
        {
          
            List<CKandidat> list = new List<CKandidat>();
            SafeDataReader safeReader = null;
            try
            {
                string sSQLNeSeVoNacional = "";
                string sSQLTipNaBoduvanje = "";
                string sSQLNasoka = "";
                string sSQLStatus = "";
                string sSQLKategorija = "";
                string sSQLGrad = "";
                if (kandSearch != null)
                {
                    if (kandSearch.NeSeVoNacionalnost)
                    {
                        // An ID of -1 means the criterion is unused, and the NeSeVo flag alone
                        // adds nothing: NeSeVoNacionalnost with NacionalnostID -1 filters nothing.
                        if (kandSearch.NacionalnostID!=-1)
                        {
                            sSQLNeSeVoNacional = " NacionalnostID!=@NacionalnostID AND ";
                        }
                    }
                    else
                    {
                        if (kandSearch.NacionalnostID != -1)
                        {
                            sSQLNeSeVoNacional = " NacionalnostID=@NacionalnostID AND ";
                        }
                    }

                    // A null or empty TipNaBoduvanje disables this criterion; any other text is
                    // compared exactly against the stored enum name.
                    if (!string.IsNullOrEmpty(kandSearch.TipNaBoduvanje))
                    {
                        sSQLTipNaBoduvanje = " TipNaBoduvanje=@TipNaBoduvanje AND ";
                    }

                    if (kandSearch.NeSeVoNasoka)
                    {
                        if (kandSearch.NasokaID != -1)
                        {
                            sSQLNasoka = " NasokaID!=@NasokaID AND ";
                        }
                    }
                    else
                    {
                        if (kandSearch.NasokaID != -1)
                        {
                            sSQLNasoka = " NasokaID=@NasokaID AND ";
                        }
                    }

                    // Status depends only on SearchPoStatus, so when that flag is set the Status
                    // value is sent unchanged, even if it is empty.
                    if (kandSearch.SearchPoStatus)
                    {
                        sSQLStatus = " Status=@Status AND ";
                    }

                    if (kandSearch.NeSeVoKategorija)
                    {
                        if (kandSearch.KategorijaNaKandidatID!=-1)
                        {
                            sSQLKategorija = " KategorijaNaKandidatID!=@KategorijaNaKandidatID AND ";
                        }
                    }
                    else
                    {
                        if (kandSearch.KategorijaNaKandidatID != -1)
                        {
                            sSQLKategorija = " KategorijaNaKandidatID=@KategorijaNaKandidatID AND ";
                        }
                    }

                    if (kandSearch.NeSeVoGrad)
                    {
                        if (kandSearch.GradNaStudiranjeID!=-1)
                        {
                            sSQLGrad = " GradNaStudiranjeID!=@GradNaStudiranjeID AND ";
                        }
                    }
                    else
                    {
                        if (kandSearch.GradNaStudiranjeID != -1)
                        {
                            sSQLGrad = " GradNaStudiranjeID=@GradNaStudiranjeID AND ";
                        }
                    }
                }
                string upisenRok = string.Empty;
                if (oXGlobal.UpisenRok!="НеДефиниран")
                {
                    upisenRok = "  UpisenRok=@UpisenRok AND ";
                }
               
                // All fragments are joined with AND, so their order here does not change the
                // result set.
                string sWHERE=sSQLNeSeVoNacional + sSQLTipNaBoduvanje + sSQLNasoka+ sSQLStatus +sSQLKategorija + sSQLGrad + upisenRok;
                // Each non-empty fragment ends in "AND ", so cutting the last four characters
                // drops the trailing AND. With only Status set, " Status=@Status AND " becomes "
                // Status=@Status " before the WHERE keyword is put in front. An empty sWHERE has
                // length 0, skips this step, and the query reads the whole view.
                if (sWHERE.Length>4)
                {
                    string sWHERESubStr=sWHERE.Substring(0, (sWHERE.Length-4));
                    sWHERE= "  WHERE  " + sWHERESubStr;
                }
                string sSQL =sSelectFromView + string.Format(" {0}",sWHERE);
                if (!string.IsNullOrEmpty(orderByPropertyName))
                {
                    // QuoteIdentifier wraps the name in square brackets and doubles any closing
                    // bracket, so the caller's text becomes a single identifier: Prezime becomes
                    // [Prezime].
                    using (SqlCommandBuilder commandBuilder = new SqlCommandBuilder())
                    {
                        sSQL += " ORDER BY " + commandBuilder.QuoteIdentifier(orderByPropertyName);
                    }
                }
                // BodoviVkupno is the only name sorted descending; the comparison sits outside the
                // null test, but it can only match when the ORDER BY above was added.
                if (orderByPropertyName == "BodoviVkupno")
                {
                    sSQL += " DESC";
                }
                SqlCommand command = new SqlCommand(sSQL, Connection);
                // Parameters are added under the same -1, empty and flag tests that produced the
                // fragments. The NeSeVo flags are not rechecked, because both branches use the
                // same placeholder name.
                if (kandSearch != null)
                {
                    if (kandSearch.NacionalnostID != -1)
                    {
                        command.Parameters.Add("@NacionalnostID", SqlDbType.Int).Value = kandSearch.NacionalnostID;
                    }
                    if (!string.IsNullOrEmpty(kandSearch.TipNaBoduvanje))
                    {
                        command.Parameters.Add("@TipNaBoduvanje", SqlDbType.NVarChar).Value = kandSearch.TipNaBoduvanje;
                    }
                    if (kandSearch.NasokaID != -1)
                    {
                        command.Parameters.Add("@NasokaID", SqlDbType.Int).Value = kandSearch.NasokaID;
                    }
                    if (kandSearch.SearchPoStatus)
                    {
                        command.Parameters.Add("@Status", SqlDbType.NVarChar).Value = kandSearch.Status;
                    }
                    if (kandSearch.KategorijaNaKandidatID != -1)
                    {
                        command.Parameters.Add("@KategorijaNaKandidatID", SqlDbType.Int).Value = kandSearch.KategorijaNaKandidatID;
                    }
                    if (kandSearch.GradNaStudiranjeID != -1)
                    {
                        command.Parameters.Add("@GradNaStudiranjeID", SqlDbType.Int).Value = kandSearch.GradNaStudiranjeID;
                    }
                }
                // Tests the fragment rather than oXGlobal again, so the parameter is added exactly
                // when @UpisenRok appears in the WHERE.
                if (upisenRok!= string.Empty)
                {
                    command.Parameters.Add("@UpisenRok", SqlDbType.NVarChar).Value = oXGlobal.UpisenRok;
                }
                safeReader = new SafeDataReader(command.ExecuteReader());
                while (safeReader.Read())
                {
                    // The NasokaID column from the view is skipped by ReadKandidat, which reads
                    // everything after ordinal 16 by name, so it is not copied onto CKandidat.
                    CKandidat kandidat = ReadKandidat(safeReader);
                    FindBodiranjeNasokiPoKandidat(kandidat);
                    list.Add(kandidat);
                }

            }
            catch (System.Exception ex)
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
            return list;
        }

        #endregion


        /// <summary>
        /// Reads the audit stamps that Save and Update write for one row. Null is returned when the
        /// ID is not found.
        /// </summary>
        public KanidatMetaData GetMetaData(int kandidatID)
        {
            KanidatMetaData meta = null;
            SafeDataReader safeReader = null;
            try
            {
                string sqlCommand = "SELECT InsertOperator,InsertDate, UpdateOperator,UpdateDate,ID " +
                                    " FROM tblKandidat " +
                                    " WHERE ID=@ID ";
                SqlCommand command = new SqlCommand(sqlCommand, Connection);
                command.Parameters.Add("@ID", SqlDbType.Int).Value = kandidatID;

                safeReader = new SafeDataReader(command.ExecuteReader());
            
                while (safeReader.Read())
                {
                    meta = new KanidatMetaData();
                    // Column order follows the SELECT above: the insert operator and insert date
                    // come first, then the update operator and update date.
                    meta.KreiranOD = safeReader.GetString(0);
                    meta.DatumKreiran = safeReader.GetDateTime(1);
                    meta.PromenetOD = safeReader.GetString(2);
                    meta.DatumPromena = safeReader.GetDateTime(3);
                    // The break means at most one row is read, even if several match.
                    break;
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                // Closes the reader on both the success path and the exception path.
                if (safeReader!=null)
                {
                    safeReader.Close();
                }
                
            }
            return meta;
        }
    }
}
