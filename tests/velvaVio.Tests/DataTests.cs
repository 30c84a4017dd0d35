/*
 * Tests the data layer, login, permissions and score calculation. Probe is created by the fixture
 * in the program's domain, and each call on it runs there against the shared test database. Probe
 * reaches each provider by its interface type through oXDBProviderManager. Candidates are returned
 * to the test as pipe-joined strings. Tests that save candidates log in first, because
 * SaveKandidat takes the faculty and enrolment term from oXGlobal, which login fills. The score
 * tests build CKandidat in the test itself and call PresmetkaNaBodovi.Presmetaj directly.
 */
using System;
using System.Collections.Generic;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using Xunit;
using ZalmeDor;
using ZalmeDor.Security;

namespace velvaVio.Tests
{
    /// <summary>
    /// The data layer as the program joins it: SQLDBProvider's providers on a database made from the
    /// schema file, the operator's login, the security service of velvaVio.Services, the score calculation.
    /// </summary>
    [Collection("Database")]
    public class DataTests
    {
        private readonly Probe m_Program;

        public DataTests(DatabaseFixture database)
        {
            m_Program = database.Create<Probe>();
        }

        /// <summary>Runs in the program's domain.</summary>
        public class Probe : MarshalByRefObject
        {
            /// <summary>
            /// Carries only a path, which is all CheckRequestPermission needs to decide on the
            /// current login.
            /// </summary>
            private class Request : IRequestPermission
            {
                private string m_Path;
                public Request(string path) { m_Path = path; }
                public string PermissionPath { get { return m_Path; } }
            }

            private static T Provider<T>() where T : class
            {
                // Looks up the provider registered for interface T and casts it; a provider of
                // another type throws InvalidCastException.
                return (T)oXDBProviderManager.DBProviders.GetProvider(typeof(T));
            }

            public bool LogIn(string lice, string password)
            {
                return Login.LogIn(lice, password);
            }

            public string Session()
            {
                // For example, after logging in as admin this gives "admin|Економски факултет|Прв
                // уписен рок".
                return oXGlobal.Lice.Lice + "|" + oXGlobal.Fakultet + "|" + oXGlobal.UpisenRok;
            }

            /// <summary>A new operator in a new group that holds one permission path.</summary>
            public void AddOperatorInGroup(string lice, string password, string permissionPath)
            {
                CLice operatorLice = new CLice();
                // The operator's ID comes from the same document-number source that candidate IDs
                // use.
                operatorLice.LiceID = Provider<IDBDokumentNumber>().GetDokumentID();
                operatorLice.Lice = lice;
                operatorLice.LiceIme = lice;
                operatorLice.Aktivno = "N";
                operatorLice.Jazik = "English";
                operatorLice.Password = password;
                Provider<IDBLice>().Save(operatorLice);

                // A fresh Guid per call gives each operator a group of its own holding just the
                // one path.
                Guid group = Guid.NewGuid();
                Provider<IDBSecurityProvider>().AddLicaInGroup(new List<CLice> { operatorLice }, group);
                Provider<IDBSecurityProvider>().AddPermissionPathToGroup(new List<string> { permissionPath }, group);
            }

            public bool Allowed(string permissionPath)
            {
                return oXSecurity.CheckRequestPermission(new Request(permissionPath));
            }

            /// <summary>Saves a candidate with points and study programmes the way the program does.</summary>
            public int SaveKandidat(string upisenBroj, int nacionalnostID, int[] nasoki)
            {
                CKandidat kandidat = new CKandidat();
                kandidat.ID = Provider<IDBDokumentNumber>().GetDokumentID();
                kandidat.UpisenBroj = upisenBroj;
                // For example, "1001" gives "010191001", the EMBG that Find is then given.
                kandidat.EMBG = "01019" + upisenBroj;
                kandidat.Prezime = "Петровска";
                kandidat.TatkovoIme = "Марко";
                kandidat.Ime = "Ана";
                kandidat.Pol = KandidatPolEnum.Женски;
                kandidat.Status = KandidatStatusEnum.Вонреден;
                kandidat.TipNaBodiranje = KandidatTipNaBoduvanjeEnum.УчилишнаМатура;
                // The expected description reads this municipality back as Битола.
                kandidat.OpstinaID = 2;
                kandidat.NacionalnostID = nacionalnostID;
                // These come from the logged-in session, so the caller must log in first.
                kandidat.Fakultet = oXGlobal.Fakultet;
                kandidat.UpisenRok = oXGlobal.UpisenRok;
                // Four subjects (three fives and one four) plus three grades of 5. Presmetaj turns
                // these into 57 grade points, 20 additional and 77 in total, as the first test
                // expects.
                kandidat.Bodiranje.VkupnoPredmeti = 4;
                kandidat.Bodiranje.Petki = 3;
                kandidat.Bodiranje.Cetvorki = 1;
                kandidat.Bodiranje.ZadolzitelenPredmetOcenka = 5;
                kandidat.Bodiranje.IzborenPredmetOcenka = 5;
                kandidat.Bodiranje.ProektnaZadacaOcenka = 5;
                PresmetkaNaBodovi.Presmetaj(kandidat);
                // Only the programme IDs are set. Their given order is kept, which the expected
                // "3,1" checks.
                foreach (int id in nasoki)
                {
                    CNasoka nasoka = new CNasoka();
                    nasoka.ID = id;
                    kandidat.Nasoki.Add(nasoka);
                }
                Provider<IDBKandidat>().Save(kandidat);
                return kandidat.ID;
            }

            private static string Describe(CKandidat k)
            {
                // Flattens every checked field into one string. Plain strings cross the domain
                // boundary, and one comparison checks every field, the programme IDs comma-joined.
                return string.Join("|", k.ID, k.UpisenBroj, k.EMBG, k.Prezime, k.TatkovoIme, k.Ime, k.Pol, k.Status,
                    k.TipNaBodiranje, k.Opstina.Ime, k.Nacionalnost.ID, k.Bodiranje.Petki, k.Bodiranje.BodoviOdStredno,
                    k.Bodiranje.BodoviDopolnitelni, k.Bodiranje.BodoviVkupno,
                    string.Join(",", k.Nasoki.ConvertAll(n => n.ID)), k.Fakultet, k.UpisenRok);
            }

            public string[] Find(int id, string upisenBroj, string embg)
            {
                IDBKandidat db = Provider<IDBKandidat>();
                // All three lookups must return the same candidate, so the test expects one
                // description three times.
                return new[] { Describe(db.FindByID(id)), Describe(db.FindByUpisenBroj(upisenBroj)), Describe(db.FindByEMBG(embg)) };
            }

            public string[] Search(int nacionalnostID, bool neSeVo)
            {
                CKandidatSearch search = new CKandidatSearch();
                search.NacionalnostID = nacionalnostID;
                search.NeSeVoNacionalnost = neSeVo;
                // Results are ordered by "OrderUpisenBroj" and reduced to candidate numbers.
                return Provider<IDBKandidat>().SearchByFilter(search, "OrderUpisenBroj").ConvertAll(k => k.UpisenBroj).ToArray();
            }
        }

        [Fact]
        public void SavedCandidateIsFoundByUpisenBrojEmbgAndIdWithItsPointsAndChoices()
        {
            Assert.True(m_Program.LogIn("admin", ""));
            int id = m_Program.SaveKandidat("1001", 1, new[] { 3, 1 });

            string[] found = m_Program.Find(id, "1001", "010191001");
            // The fields are ID, number, EMBG, names, sex, status, scoring type, municipality,
            // nationality, fives, the three point totals, programmes, faculty and term.
            string expected = id + "|1001|010191001|Петровска|Марко|Ана|Женски|Вонреден|УчилишнаМатура|Битола|1|3|57|20|77|3,1|Економски факултет|Прв уписен рок";
            Assert.Equal(new[] { expected, expected, expected }, found);
        }

        [Fact]
        public void SearchByFilterTakesAConditionAndItsNotInForm()
        {
            Assert.True(m_Program.LogIn("admin", ""));
            // Other tests share this database, so the checks below only test whether these two
            // numbers are present or absent.
            m_Program.SaveKandidat("2001", 5, new[] { 2 });
            m_Program.SaveKandidat("2002", 6, new[] { 2 });

            string[] inFive = m_Program.Search(5, false);
            Assert.Contains("2001", inFive);
            Assert.DoesNotContain("2002", inFive);
            // With neSeVo set, the same nationality filter selects the candidates outside it.
            string[] notInFive = m_Program.Search(5, true);
            Assert.Contains("2002", notInFive);
            Assert.DoesNotContain("2001", notInFive);
        }

        [Fact]
        public void LoginTakesTheRightPasswordAndRefusesAWrongOneAndAnEmptyName()
        {
            Assert.True(m_Program.LogIn("admin", ""));
            Assert.Equal("admin|Економски факултет|Прв уписен рок", m_Program.Session());

            m_Program.AddOperatorInGroup("ana", "tajna", "velvaVio\\Login\\");
            // The password is compared with its case: "Tajna" does not match "tajna".
            Assert.False(m_Program.LogIn("ana", "Tajna"));
            Assert.False(m_Program.LogIn("", ""));
            // The name matches regardless of case, and the session then shows the stored name
            // "ana".
            Assert.True(m_Program.LogIn("Ana", "tajna"));
            Assert.Equal("ana|Економски факултет|Прв уписен рок", m_Program.Session());
        }

        [Fact]
        public void OperatorGetsWhatItsGroupHoldsAndAdminEverything()
        {
            m_Program.AddOperatorInGroup("vesna", "v", "velvaVio\\Azuriranja\\");
            Assert.True(m_Program.LogIn("vesna", "v"));
            Assert.True(m_Program.Allowed("velvaVio\\Azuriranja\\"));
            // The operator is refused a path that its group does not hold.
            Assert.False(m_Program.Allowed("velvaVio\\Options\\"));

            Assert.True(m_Program.LogIn("admin", ""));
            // Admin is granted Options without belonging to any group set up here.
            Assert.True(m_Program.Allowed("velvaVio\\Options\\"));
        }

        /// <summary>
        /// One candidate with every scoring field filled: 4 subjects (3 fives, 1 four) give 57 grade
        /// points; each type adds its own fields.
        /// </summary>
        [Theory]
        [InlineData(KandidatTipNaBoduvanjeEnum.ДржавнаМатура, 57f, 103.4f)]
        [InlineData(KandidatTipNaBoduvanjeEnum.УчилишнаМатура, 57f, 18.4f)]
        [InlineData(KandidatTipNaBoduvanjeEnum.ЗавршенИспит, 57f, 18.4f)]
        [InlineData(KandidatTipNaBoduvanjeEnum.СредноПред2007, 57f, 32f)]
        [InlineData(KandidatTipNaBoduvanjeEnum.МеѓународнаМатура, 57f, 38f)]
        [InlineData(KandidatTipNaBoduvanjeEnum.СтранскаДиплома, 57f, 38f)]
        [InlineData(KandidatTipNaBoduvanjeEnum.СтранскаДипломаПред2007, 0f, 34f)]
        [InlineData(KandidatTipNaBoduvanjeEnum.ВисокоИлиВишоОбразование, 0f, 34f)]
        public void PointsAreCalculatedByScoringType(KandidatTipNaBoduvanjeEnum tip, float odStredno, float dopolnitelni)
        {
            CKandidat kandidat = new CKandidat();
            kandidat.TipNaBodiranje = tip;
            CBodiranje b = kandidat.Bodiranje;
            b.VkupnoPredmeti = 4; b.Petki = 3; b.Cetvorki = 1;
            b.EksterenPredmet1Poeni = 80; b.EksterenPredmet1Rang = 75; b.EksterenPredmet2Poeni = 50; b.EksterenPredmet2Rang = 50;
            b.InterenPredmet1Ocenka = 5; b.InterenPredmet2Ocenka = 4; b.ProektnaZadacaOcenka = 5;
            b.ZadolzitelenPredmetOcenka = 5; b.IzborenPredmetOcenka = 4;
            b.ProsecnaOcenka1 = 4; b.ProsecnaOcenka2 = 5; b.ProsecnaOcenka3 = 3; b.ProsecnaOcenka4 = 4;
            // The chained assignment sets all six subject grades to 5.
            b.Predmet1Ocenka = b.Predmet2Ocenka = b.Predmet3Ocenka = b.Predmet4Ocenka = b.Predmet5Ocenka = b.Predmet6Ocenka = 5;
            b.MaturskaTemaOcenka = 5;
            b.ProsecnaOcenka = 8.5f; b.ProsecnaOcenkaKoeficient = 4;

            PresmetkaNaBodovi.Presmetaj(kandidat);

            // Precision 3 compares the floats after rounding to three decimal places. The last two
            // scoring types give 0 grade points even with the subjects filled.
            Assert.Equal(odStredno, b.BodoviOdStredno, 3);
            Assert.Equal(dopolnitelni, b.BodoviDopolnitelni, 3);
            Assert.Equal(odStredno + dopolnitelni, b.BodoviVkupno, 3);
        }

        [Fact]
        public void Before2007WithoutSubjectsGradePointsAreZero()
        {
            CKandidat kandidat = new CKandidat();
            kandidat.TipNaBodiranje = KandidatTipNaBoduvanjeEnum.СредноПред2007;
            // The preset 40 must be overwritten, because no subject counts are set.
            kandidat.Bodiranje.BodoviOdStredno = 40;
            kandidat.Bodiranje.ProsecnaOcenka1 = 5;

            PresmetkaNaBodovi.Presmetaj(kandidat);

            Assert.Equal(0f, kandidat.Bodiranje.BodoviOdStredno);
            // With grade points at 0, the whole total of 10 comes from the additional points.
            Assert.Equal(10f, kandidat.Bodiranje.BodoviVkupno);
        }
    }
}
