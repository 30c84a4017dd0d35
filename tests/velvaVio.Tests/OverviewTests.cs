using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using velvaVio.PregledNaKandidati;
using Xunit;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.Controls.Popup;
using ZalmeDor.GUI;

namespace velvaVio.Tests
{
    /// <summary>
    /// The candidate overview (add-in 018) driven through its own controls against the SQL Server
    /// stand-in: search with a condition and its "not in" form, include/exclude by hand, a saved and
    /// loaded filter, the print preview of a row range. Needs a printer (CUPS with a PDF queue) for
    /// the page setup and preview.
    /// </summary>
    [Collection("Database")]
    public class OverviewTests
    {
        private readonly Probe m_Program;

        public OverviewTests(DatabaseFixture database)
        {
            m_Program = database.Create<Probe>();
            m_Program.Setup();
        }

        /// <summary>Runs in the program's domain.</summary>
        public class Probe : MarshalByRefObject
        {
            private static CNacionalnost s_X, s_Y;
            private Form m_Form;
            private Control m_Screen;

            private static T Provider<T>() where T : class
            {
                return (T)oXDBProviderManager.DBProviders.GetProvider(typeof(T));
            }

            /// <summary>
            /// Three candidates: 8009 (nationality X, fewest points), 80010 (X, most points), 8011 (Y).
            /// </summary>
            public void Setup()
            {
                Assert.True(Login.LogIn("admin", ""));
                if (s_X != null)
                    return;
                List<CNacionalnost> all = Provider<IDBNacionalnost>().GetAll();
                // Codes no other code starts with, so the code box picks exactly one.
                List<CNacionalnost> unique = all.Where(n => n.ID != 1 && n.ID != 5 && n.ID != 6 && all.Count(o => o.Oznaka.StartsWith(n.Oznaka)) == 1).ToList();
                Assert.True(unique.Count >= 2, all.Count + " nationalities");
                s_X = unique[0];
                s_Y = unique[1];
                Save("8009", s_X.ID, 3);
                Save("80010", s_X.ID, 5);
                Save("8011", s_Y.ID, 4);
            }

            private static void Save(string upisenBroj, int nacionalnostID, int ocenka)
            {
                CKandidat k = new CKandidat();
                k.ID = Provider<IDBDokumentNumber>().GetDokumentID();
                k.UpisenBroj = upisenBroj;
                k.EMBG = "02029" + upisenBroj;
                k.Prezime = "Ристов"; k.TatkovoIme = "Јован"; k.Ime = "Петар";
                k.Pol = KandidatPolEnum.Машки;
                k.Status = KandidatStatusEnum.Вонреден;
                k.TipNaBodiranje = KandidatTipNaBoduvanjeEnum.УчилишнаМатура;
                k.OpstinaID = 2;
                k.NacionalnostID = nacionalnostID;
                k.Fakultet = oXGlobal.Fakultet;
                k.UpisenRok = oXGlobal.UpisenRok;
                k.Bodiranje.VkupnoPredmeti = 4;
                if (ocenka == 5) k.Bodiranje.Petki = 4; else if (ocenka == 4) k.Bodiranje.Cetvorki = 4; else k.Bodiranje.Trojki = 4;
                k.Bodiranje.ZadolzitelenPredmetOcenka = ocenka;
                k.Bodiranje.IzborenPredmetOcenka = ocenka;
                k.Bodiranje.ProektnaZadacaOcenka = ocenka;
                PresmetkaNaBodovi.Presmetaj(k);
                CNasoka nasoka = new CNasoka();
                nasoka.ID = 1;
                k.Nasoki.Add(nasoka);
                Provider<IDBKandidat>().Save(k);
            }

            private static T Find<T>(Control root, string name) where T : class
            {
                return root.Controls.Find(name, true)[0] as T;
            }

            /// <summary>Runs act on the first open form that matches, once the message loop of a modal window runs.</summary>
            private static void WhenOpen(Func<Form, bool> match, Action<Form> act)
            {
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Concat(new[] { Form.ActiveForm }).Where(f => f != null))
                    {
                        if (f.Visible && match(f))
                        {
                            timer.Stop();
                            timer.Dispose();
                            act(f);
                            return;
                        }
                    }
                };
                timer.Start();
            }

            /// <summary>Types the nationality's code into the box and accepts it by code, as the picker's menu does.</summary>
            private static void PickNacionalnost(Control root, bool x)
            {
                Find<TextBox>(root, "btxtNacionalnost").Text = (x ? s_X : s_Y).Oznaka;
                ((IBindSourcePopup)Find<PopupFormControler>(root, "pfcNacionalnost").PopupForm).ShowByValueMember();
            }

            public void OpenScreen()
            {
                if (m_Form != null)
                    m_Form.Dispose();
                m_Form = new Form();
                m_Form.Size = new Size(1200, 800);
                m_Screen = new ucPregledNaKandidati();
                m_Screen.Dock = DockStyle.Fill;
                m_Form.Controls.Add(m_Screen);
                m_Form.Show();
            }

            public void Filter(bool neSeVo, bool poBodovi)
            {
                PickNacionalnost(m_Screen, true);
                Find<CheckBox>(m_Screen, "bchkNeNacionalnost").Checked = neSeVo;
                Find<RadioButton>(m_Screen, poBodovi ? "bRbtnBrojPoeni" : "bRbtnPoUpisenBroj").Checked = true;
            }

            /// <summary>Clicks Search and returns the UpisenBroj of the rows shown.</summary>
            public string[] Search()
            {
                Find<IButtonControl>(m_Screen, "btnSearch").PerformClick();
                return Shown();
            }

            private string[] Shown()
            {
                DataGridView grid = Find<DataGridView>(m_Screen, "oxdgKandidati");
                return ((IEnumerable<CKandidat>)grid.DataSource).Select(k => k.UpisenBroj).ToArray();
            }

            /// <summary>In the include/exclude dialog: include 8011 (nationality Y), exclude 8009 (X), OK.</summary>
            public string[] IncludeYExcludeFirstX()
            {
                WhenOpen(f => f is FrmVkluciIskluciKandidati, f =>
                {
                    DataGridView grid = Find<DataGridView>(f, "oxdgKandidati");
                    PickNacionalnost(f, false);
                    Find<IButtonControl>(f, "btnSearch").PerformClick();
                    grid.Rows[0].Selected = true;
                    Find<IButtonControl>(f, "btnVkluci").PerformClick();
                    PickNacionalnost(f, true);
                    Find<IButtonControl>(f, "btnSearch").PerformClick();
                    grid.Rows[0].Selected = true;
                    Find<IButtonControl>(f, "btnIskluci").PerformClick();
                    Find<IButtonControl>(f, "btnOK").PerformClick();
                });
                Find<IButtonControl>(m_Screen, "cmdButton1").PerformClick();
                return Shown();
            }

            /// <summary>Saves the current filter under a name through the Save filter dialog.</summary>
            public void SaveFilter(string name)
            {
                WhenOpen(f => f is IWorkspaceDialog, f =>
                {
                    Find<TextBox>(f, "txtFilterName").Text = name;
                    // The "saved" message box that follows.
                    WhenOpen(m => !(m is IWorkspaceDialog) && m != m_Form, m => m.Close());
                    ((IWorkspaceDialog)f).PreformClick(WorkspaceDialogButtons.Save);
                });
                Find<IButtonControl>(m_Screen, "cmdSaveFilter").PerformClick();
            }

            /// <summary>Loads the named filter through the Load filter dialog; returns the rows shown and the nationality box.</summary>
            public string[] LoadFilter(string name)
            {
                WhenOpen(f => f is IWorkspaceDialog, f =>
                {
                    ListView list = Find<ListView>(f, "listFilters");
                    list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
                    ((IWorkspaceDialog)f).PreformClick(WorkspaceDialogButtons.Load);
                });
                Find<IButtonControl>(m_Screen, "cmdFilterLoad").PerformClick();
                return Shown().Concat(new[] { Find<TextBox>(m_Screen, "btxtNacionalnost").Text }).ToArray();
            }

            /// <summary>
            /// Print preview of rows OD..DO with the given title and first committee member: the page
            /// setup is accepted, and the preview's document is drawn again through a preview
            /// controller. Returns the page count, the first page's dark pixels, and the number of rows
            /// bound while the preview is open.
            /// </summary>
            public int[] Preview(int od, int @do, string title, string komisija)
            {
                Find<TextBox>(m_Screen, "btxtOD").Text = od.ToString();
                Find<TextBox>(m_Screen, "btxtDO").Text = @do.ToString();
                Find<TextBox>(m_Screen, "btxtBoxHeader").Text = title;
                Find<TextBox>(m_Screen, "btxtKomisija1").Text = komisija;
                int[] rez = null;
                WhenOpen(f => f != m_Form && !(f is PrintPreviewDialog), f =>
                {
                    WhenOpen(p => p is PrintPreviewDialog, p =>
                    {
                        PrintDocument doc = ((PrintPreviewDialog)p).Document;
                        PreviewPrintController controller = new PreviewPrintController();
                        doc.PrintController = controller;
                        doc.Print();
                        PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
                        Bitmap page = (Bitmap)pages[0].Image;
                        rez = new[] { pages.Length, Dark(page, 0, page.Height),
                            Find<DataGridView>(m_Screen, "oxdgKandidati").Rows.Count };
                        p.Close();
                    });
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                });
                Find<IButtonControl>(m_Screen, "btnPrintPreview").PerformClick();
                return rez;
            }

            private static int Dark(Bitmap page, int from, int to)
            {
                int n = 0;
                for (int y = from; y < to; y += 2)
                    for (int x = 0; x < page.Width; x += 2)
                        if (page.GetPixel(x, y).GetBrightness() < 0.3f)
                            n++;
                return n;
            }
        }

        [Fact]
        public void SearchByNationalityAndNotInOrdersByUpisenBrojOrPoints()
        {
            m_Program.OpenScreen();
            m_Program.Filter(false, false);
            Assert.Equal(new[] { "8009", "80010" }, m_Program.Search());
            m_Program.Filter(false, true);
            Assert.Equal(new[] { "80010", "8009" }, m_Program.Search());

            m_Program.Filter(true, false);
            string[] notIn = m_Program.Search();
            Assert.Contains("8011", notIn);
            Assert.DoesNotContain("8009", notIn);
            Assert.DoesNotContain("80010", notIn);
        }

        [Fact]
        public void IncludedCandidateIsAddedAndExcludedOneRemoved()
        {
            m_Program.OpenScreen();
            m_Program.Filter(false, false);
            m_Program.Search();
            Assert.Equal(new[] { "8011", "80010" }, m_Program.IncludeYExcludeFirstX());
        }

        [Fact]
        public void SavedFilterLoadedInANewScreenGivesTheSameSearch()
        {
            m_Program.OpenScreen();
            m_Program.Filter(false, true);
            string[] shown = m_Program.Search();
            string name = "F" + Guid.NewGuid().ToString("N").Substring(0, 6);
            m_Program.SaveFilter(name);

            m_Program.OpenScreen();
            string[] loaded = m_Program.LoadFilter(name);
            Assert.Equal(shown, loaded.Take(loaded.Length - 1).ToArray());
            Assert.NotEqual("", loaded.Last());
        }

        [Fact]
        public void PreviewOfARowRangeDrawsItsRowsTitleAndCommittee()
        {
            m_Program.OpenScreen();
            m_Program.Filter(false, false);
            Assert.Equal(2, m_Program.Search().Length);

            int[] plain = m_Program.Preview(2, 2, "", "");
            int[] title = m_Program.Preview(2, 2, "Ранг листа", "");
            int[] komisija = m_Program.Preview(2, 2, "", "Марија Николова");
            Assert.Equal(new[] { 1, 1 }, new[] { plain[0], plain[2] });
            Assert.Equal(1, title[0]);
            Assert.True(title[1] > plain[1], "title drawn");
            Assert.True(komisija[1] > plain[1], "committee drawn");
        }
    }
}
