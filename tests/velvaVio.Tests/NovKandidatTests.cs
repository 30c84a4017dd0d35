/*
 * Tests the new-candidate screen and the point computation inside the started program. Probe,
 * created in the program's domain, keeps the screen, its navigator and its binding source between
 * calls, so Open must run before New, Save, Edit or GradeKeysLetThrough. New fills the current
 * record; Save computes points, checks the screen's rules, and then either ends or cancels the
 * edit, returning the names of any broken rules. Find reads the saved candidate back through the
 * providers as one |-joined line. The other probe methods run the grade dialog, the Valid command
 * for operators with and without the screen's permission, and the point computation for each
 * scoring type on fixed grades.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using velvaVio.Dialogs;
using Xunit;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.Factory;
using ZalmeDor.GUI;
using ZalmeDor.RuleEngine;

namespace velvaVio.Tests
{
    /// <summary>
    /// The new-candidate screen (add-in velvaVio.Kandidat) through ucKandidat's binding source, navigator and
    /// rules, on the providers of SQLDBProvider; the grade dialogs of oXVod.Dialogs; the Valid command of daldaLin.Backup.
    /// </summary>
    [Collection("Database")]
    public class NovKandidatTests
    {
        private readonly Probe m_Program;

        public NovKandidatTests(DatabaseFixture database)
        {
            m_Program = database.Create<Probe>();
        }

        public class Probe : MarshalByRefObject
        {
            /// <summary>
            /// Screen state set by Open and shared by New, Save, Edit and GradeKeysLetThrough.
            /// </summary>
            private Control m_Screen;
            private oXEditNavigateEx m_Nav;
            private BindingSource m_Source;

            private static T Provider<T>() where T : class
            {
                return (T)oXDBProviderManager.DBProviders.GetProvider(typeof(T));
            }

            private static object Field(object o, string name)
            {
                // Looks only at fields declared on the object's own type, not on its base types.
                return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
            }

            /// <summary>
            /// Logs in with an empty password.
            /// </summary>
            public bool LogIn(string lice) { return Login.LogIn(lice, ""); }

            /// <summary>The screen the Kandidat pad opens, made by the add-in's WorkspaceAddin.</summary>
            public void Open()
            {
                // Tries the assembly-qualified lookup first. If that gives null, each loaded
                // assembly is searched and the first hit is kept.
                Type addin = Type.GetType("velvaVio.Kandidat.WorkspaceAddin, velvaVio.Kandidat");
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    if (addin == null) addin = a.GetType("velvaVio.Kandidat.WorkspaceAddin");
                // The add-in builds the same control that the Kandidat pad shows.
                m_Screen = (Control)((CWorkSpaceAddin)Activator.CreateInstance(addin)).GetWindowContent();
                // The control's private navigator and binding source.
                m_Nav = (oXEditNavigateEx)Field(m_Screen, "m_EditNavigate");
                m_Source = (BindingSource)Field(m_Screen, "m_KandidatBindingSource");
            }

            /// <summary>
            /// The record the binding source currently points at.
            /// </summary>
            private CKandidat Current { get { return (CKandidat)m_Source.Current; } }

            /// <summary>New, fill in, Save as the Save button does (without its question).</summary>
            public string[] New(string upisenBroj, string embg, int[] nasoki, int petki)
            {
                m_Nav.New();
                CKandidat k = Current;
                k.UpisenBroj = upisenBroj; k.EMBG = embg; k.Prezime = "Николова"; k.TatkovoIme = "Петар"; k.Ime = "Ива";
                k.Adresa = "Партизанска 1"; k.Pol = KandidatPolEnum.Женски; k.Status = KandidatStatusEnum.Редовен;
                k.TipNaBodiranje = KandidatTipNaBoduvanjeEnum.ЗавршенИспит;
                // Fixed look-up ids; Find returns their names.
                k.OpstinaID = 2; k.StrednoUcilisteID = 3; k.StrukaID = 3;
                k.Bodiranje.VkupnoPredmeti = 10; k.Bodiranje.Petki = petki; k.Bodiranje.Cetvorki = 4;
                k.Bodiranje.ZadolzitelenPredmet = "Математика"; k.Bodiranje.ZadolzitelenPredmetOcenka = 5;
                k.Bodiranje.IzborenPredmet = "Физика"; k.Bodiranje.IzborenPredmetOcenka = 4;
                k.Bodiranje.ProektnaZadaca = "Проект"; k.Bodiranje.ProektnaZadacaOcenka = 5;
                // Each study choice is the provider's record for that id, added in the given
                // order, so {2, 1} reads back as 2,1.
                foreach (int id in nasoki) k.Nasoki.Add(Provider<IDBNasoka>().Find(id));
                return Save();
            }

            /// <summary>Runs Save; returns the broken rules' names, empty when saved.</summary>
            /// <summary>
            /// The screen's rules refuse before Save would show them in a message box.
            /// </summary>
            public string[] Save()
            {
                // The rule manager held by the screen's m_NovKandidat part.
                RuleManager rules = (RuleManager)Field(Field(m_Screen, "m_NovKandidat"), "m_Rules");
                // Points are computed before the check, so the rules see this record's current
                // points.
                PresmetkaNaBodovi.Presmetaj(Current);
                if (rules.CheckRules())
                {
                    // Saved: the result is empty.
                    m_Nav.EndEdit(true);
                    return new string[0];
                }
                List<string> broken = new List<string>();
                foreach (Rule r in rules.BrokenRulesCollection) broken.Add(r.Name);
                // Refused: the edit is cancelled so no half-entered record remains, and the broken
                // rule names are returned in the manager's order.
                m_Nav.CancelEdit(true);
                return broken.ToArray();
            }

            public string Edit(string prezime)
            {
                m_Nav.BeginEdit();
                Current.Prezime = prezime;
                // Drops the second study choice, so {2, 1} becomes {2}; the record must hold at
                // least two choices.
                Current.Nasoki.RemoveAt(1);
                // Returns an empty string when saved, otherwise the broken rule names joined with
                // commas.
                return string.Join(",", Save());
            }

            public string Find(string upisenBroj)
            {
                // Finds the ID by enrolment number, then loads the record by that ID; the loaded
                // record carries the look-ups.
                CKandidat k = Provider<IDBKandidat>().FindByID(Provider<IDBKandidat>().FindByUpisenBroj(upisenBroj).ID);
                // Points are printed with 0.##, e.g. 55.2 + 18.4 = 73.6, and the study choices as
                // ids joined with commas.
                return string.Join("|", k.UpisenBroj, k.EMBG, k.Prezime, k.Ime, k.Adresa, k.Pol, k.TipNaBodiranje, k.Fakultet,
                    k.Opstina.Ime, k.StrednoUciliste.Ime, k.Struka.Ime,
                    k.Bodiranje.Petki, k.Bodiranje.ZadolzitelenPredmet, k.Bodiranje.BodoviOdStredno.ToString("0.##"), k.Bodiranje.BodoviDopolnitelni.ToString("0.##"),
                    k.Bodiranje.BodoviVkupno.ToString("0.##"), string.Join(",", k.Nasoki.ConvertAll(n => n.ID)));
            }

            public string Dialog(string otcenki)
            {
                IProsekNaOtcenki d = oXFactory<CIDEDialogFcatory, IDialogContent, IBaseBuilder<IDialogContent>>.Factory.Create<IProsekNaOtcenki>();
                // The dialog counts the grades in this text. For "5 4, 5 3 2" the test expects 2
                // fives, 1 four, 1 three, 1 two, 5 grades in all, and an average of 19/5 = 3.80.
                d.OtcenkiStredno = otcenki;
                return string.Join("|", d.BrojNaPetki, d.BrojNaCetvorki, d.BrojNaTrojki, d.BrojNaDvojki, d.VkupnoOtcenki, d.Prosek.ToString("0.00"));
            }

            /// <summary>Backspace, then a letter, pressed in the average grade box of the two panels without a grade count: whether each reaches the box.</summary>
            public List<bool> GradeKeysLetThrough()
            {
                // Panels per scoring type; element 0 of each holds the average grade box.
                var paneli = (Dictionary<KandidatTipNaBoduvanjeEnum, Control[]>)Field(Field(m_Screen, "m_NovKandidat"), "m_Paneli");
                List<bool> through = new List<bool>();
                foreach (var tip in new[] { KandidatTipNaBoduvanjeEnum.СтранскаДипломаПред2007, KandidatTipNaBoduvanjeEnum.ВисокоИлиВишоОбразование })
                    foreach (char key in new[] { '\b', 'x' })
                    {
                        KeyPressEventArgs e = new KeyPressEventArgs(key);
                        // OnKeyPress is raised by reflection; a handler that refuses the key sets
                        // Handled.
                        typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field(paneli[tip][0], "btxtProsecnaOcena"), new object[] { e });
                        // true when the key got through, that is, when Handled stayed false.
                        through.Add(!e.Handled);
                    }
                return through;
            }

            public bool Valid()
            {
                // Runs the Valid command with "NovKandidat" for the operator currently logged in
                // and returns its bool result.
                return (bool)oXCommndFactory.Factory.ExecudeCommand("velvaVio\\PelvadexConfig\\Valid\\", "NovKandidat");
            }

            public void AddOperator(string lice, string permissionPath)
            {
                CLice l = new CLice();
                l.LiceID = Provider<IDBDokumentNumber>().GetDokumentID();
                // An inactive operator with an empty password, so LogIn(lice) with "" works for
                // it.
                l.Lice = lice; l.LiceIme = lice; l.Aktivno = "N"; l.Jazik = "English"; l.Password = "";
                Provider<IDBLice>().Save(l);
                // A fresh group per operator. The permission is added to that group only when
                // permissionPath is given.
                Guid group = Guid.NewGuid();
                Provider<IDBSecurityProvider>().AddLicaInGroup(new List<CLice> { l }, group);
                if (permissionPath != null)
                    Provider<IDBSecurityProvider>().AddPermissionPathToGroup(new List<string> { permissionPath }, group);
            }

            public string Points(string tip)
            {
                CKandidat k = new CKandidat();
                // The scoring type is parsed from its enum name as the test passes it.
                k.TipNaBodiranje = (KandidatTipNaBoduvanjeEnum)Enum.Parse(typeof(KandidatTipNaBoduvanjeEnum), tip);
                CBodiranje b = k.Bodiranje;
                b.VkupnoPredmeti = 10; b.Petki = 5; b.Cetvorki = 5;
                b.EksterenPredmet1Poeni = 80; b.EksterenPredmet1Rang = 50; b.EksterenPredmet2Poeni = 60; b.EksterenPredmet2Rang = 100;
                b.InterenPredmet1Ocenka = 5; b.InterenPredmet2Ocenka = 4; b.ProektnaZadacaOcenka = 5;
                b.ZadolzitelenPredmetOcenka = 5; b.IzborenPredmetOcenka = 5;
                b.ProsecnaOcenka1 = 4; b.ProsecnaOcenka2 = 5; b.ProsecnaOcenka3 = 3; b.ProsecnaOcenka4 = 4;
                b.Predmet1Ocenka = 5; b.Predmet2Ocenka = 5; b.Predmet3Ocenka = 5; b.Predmet4Ocenka = 5; b.Predmet5Ocenka = 5; b.Predmet6Ocenka = 5; b.MaturskaTemaOcenka = 5;
                b.ProsecnaOcenka = 9; b.ProsecnaOcenkaKoeficient = 5;
                // Every input is set, and the result is printed as secondary+additional=total
                // using 0.###.
                PresmetkaNaBodovi.Presmetaj(k);
                return b.BodoviOdStredno.ToString("0.###") + "+" + b.BodoviDopolnitelni.ToString("0.###") + "=" + b.BodoviVkupno.ToString("0.###");
            }
        }

        [Fact]
        public void CandidateEnteredSavedFoundAndEdited()
        {
            Assert.True(m_Program.LogIn("admin"));
            m_Program.Open();
            // Study choices 2 then 1 and 6 fives; the save must break no rule.
            Assert.Empty(m_Program.New("6001", "0202002450011", new[] { 2, 1 }, 6));
            Assert.Equal("6001|0202002450011|Николова|Ива|Партизанска 1|Женски|ЗавршенИспит|Економски факултет|Битола|Електротехничко училиште|Електротехничка|6|Математика|55.2|18.4|73.6|2,1",
                m_Program.Find("6001"));

            // Changes only the surname and drops choice 1, so the points stay the same.
            Assert.Equal("", m_Program.Edit("Јовановска"));
            Assert.Equal("6001|0202002450011|Јовановска|Ива|Партизанска 1|Женски|ЗавршенИспит|Економски факултет|Битола|Електротехничко училиште|Електротехничка|6|Математика|55.2|18.4|73.6|2",
                m_Program.Find("6001"));
        }

        [Fact]
        public void SaveIsRefusedByTheRules()
        {
            Assert.True(m_Program.LogIn("admin"));
            m_Program.Open();
            Assert.Empty(m_Program.New("6101", "0303003450022", new[] { 1 }, 6));
            // The same code and EMBG again, so both duplicate rules break.
            Assert.Equal(new[] { "KandidatExsist", "KandidatExsist1" }, m_Program.New("6101", "0303003450022", new[] { 1 }, 6));
            // A new code with no study choice and 5 fives breaks the two rules named.
            Assert.Equal(new[] { "KandidatBodoviOdStredno", "KandidatNasoka" }, m_Program.New("6102", "0404004450033", new int[0], 5));
        }

        [Fact]
        public void PointsOfEachScoringType()
        {
            // The same inputs give 54 from secondary school for six types and 0 for the last two,
            // while the additional points differ by type.
            Assert.Equal("54+118.4=172.4", m_Program.Points("ДржавнаМатура"));
            Assert.Equal("54+20=74", m_Program.Points("УчилишнаМатура"));
            Assert.Equal("54+20=74", m_Program.Points("ЗавршенИспит"));
            Assert.Equal("54+32=86", m_Program.Points("СредноПред2007"));
            Assert.Equal("54+38=92", m_Program.Points("МеѓународнаМатура"));
            Assert.Equal("54+38=92", m_Program.Points("СтранскаДиплома"));
            Assert.Equal("0+45=45", m_Program.Points("СтранскаДипломаПред2007"));
            Assert.Equal("0+45=45", m_Program.Points("ВисокоИлиВишоОбразование"));
        }

        [Fact]
        public void GradeBoxesTakeBackspaceAndRefuseLetters()
        {
            m_Program.Open();
            // For both types, backspace gets through and x is refused.
            Assert.Equal(new[] { true, false, true, false }, m_Program.GradeKeysLetThrough());
        }

        [Fact]
        public void GradeDialogCountsAndAverage()
        {
            Assert.Equal("2|1|1|1|5|3.80", m_Program.Dialog("5 4, 5 3 2"));
        }

        [Fact]
        public void ValidAnswersByTheScreensPermission()
        {
            Assert.True(m_Program.LogIn("admin"));
            // NEMA is put in a group with no permission; IMA is put in one with the screen's
            // permission path.
            m_Program.AddOperator("NEMA", null);
            m_Program.AddOperator("IMA", "velvaVio\\Kandidat\\NovKandidat\\");
            Assert.True(m_Program.LogIn("NEMA"));
            // Valid follows the logged-in operator's permission.
            Assert.False(m_Program.Valid());
            Assert.True(m_Program.LogIn("IMA"));
            Assert.True(m_Program.Valid());
        }
    }
}
