using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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
    /// The candidate overview (add-in velvaVio.PregledNaKandidati) driven through its own controls against the SQL Server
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

            /// <summary>
            /// Runs open, which shows modal windows, and from a timer in their message loop gives each
            /// new visible window that matches to the next act. Fails when a window is not there within
            /// 10 s or an act throws, closing the new windows so that open returns.
            /// </summary>
            private static void Modal(Action open, Func<Form, bool> match, params Action<Form>[] acts)
            {
                List<Form> handled = Application.OpenForms.Cast<Form>().ToList();
                string error = null;
                int next = 0;
                DateTime until = DateTime.Now.AddSeconds(10);
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    Form[] shown = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !handled.Contains(f)).ToArray();
                    Form form = error == null && next < acts.Length ? shown.FirstOrDefault(match) : null;
                    if (form != null)
                    {
                        handled.Add(form);
                        until = DateTime.Now.AddSeconds(10);
                        try { acts[next++](form); }
                        catch (Exception ex) { error = ex.ToString(); }
                    }
                    else if (DateTime.Now > until && error == null)
                        error = "window " + (next + 1) + " of " + acts.Length + " not shown within 10 s";
                    if (error != null)
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                            f.Close();
                };
                timer.Start();
                try { open(); }
                finally { timer.Stop(); timer.Dispose(); }
                Assert.True(error == null, error);
                Assert.True(next == acts.Length, "windows shown: " + next + " of " + acts.Length);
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
                Modal(Find<IButtonControl>(m_Screen, "cmdButton1").PerformClick, f => f is FrmVkluciIskluciKandidati, f =>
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
                return Shown();
            }

            /// <summary>Saves the current filter under a name through the Save filter dialog.</summary>
            public void SaveFilter(string name)
            {
                Modal(Find<IButtonControl>(m_Screen, "cmdSaveFilter").PerformClick, f => f is IWorkspaceDialog, f =>
                {
                    Find<TextBox>(f, "txtFilterName").Text = name;
                    // The "saved" message box that follows.
                    Modal(() => ((IWorkspaceDialog)f).PreformClick(WorkspaceDialogButtons.Save), m => true, m => m.Close());
                });
            }

            /// <summary>Loads the named filter through the Load filter dialog; returns the rows shown and the nationality box.</summary>
            public string[] LoadFilter(string name)
            {
                Modal(Find<IButtonControl>(m_Screen, "cmdFilterLoad").PerformClick, f => f is IWorkspaceDialog, f =>
                {
                    ListView list = Find<ListView>(f, "listFilters");
                    list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
                    ((IWorkspaceDialog)f).PreformClick(WorkspaceDialogButtons.Load);
                });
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
                // The page setup, accepted, then the preview.
                Modal(Find<IButtonControl>(m_Screen, "btnPrintPreview").PerformClick, f => true, f =>
                {
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                }, p =>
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
                return rez;
            }

            /// <summary>
            /// Print of the shown rows with the given title and first footer: the page setup and the
            /// print dialog accepted, so the pages go to the default printer (the PDF queue).
            /// </summary>
            public void Print(string title, string footer)
            {
                Find<TextBox>(m_Screen, "btxtBoxHeader").Text = title;
                Find<TextBox>(m_Screen, "btxtFooter1").Text = footer;
                Action<Form> ok = f => { f.DialogResult = DialogResult.OK; f.Close(); };
                Modal(Find<IButtonControl>(m_Screen, "btnPrint").PerformClick, f => true, ok, ok);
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
            // A range from 0 starts at the first row.
            Assert.Equal(1, m_Program.Preview(0, 1, "", "")[2]);

            // Printed to the PDF queue, the page carries what the preview shows.
            string printTitle = "Print" + new Random().Next(10000000, 100000000); // digits: pdftotext reads "ff" as a ligature
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Func<string[]> pdfs = () => Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
            string[] before = pdfs();
            m_Program.Print(printTitle, "Footer line");
            string pdf = null;
            for (int i = 0; i < 300 && pdf == null; i++, System.Threading.Thread.Sleep(100))
                pdf = pdfs().Except(before).FirstOrDefault();
            Assert.True(pdf != null, "no PDF of the print in " + folder);
            System.Threading.Thread.Sleep(500);
            Func<string, string> pdftotext = options =>
            {
                Process text = Process.Start(new ProcessStartInfo("pdftotext", options + " \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                string output = text.StandardOutput.ReadToEnd();
                text.WaitForExit();
                return output;
            };
            string printed = pdftotext("");
            string boxes = pdftotext("-bbox");
            File.Delete(pdf);
            foreach (string shown in new[] { printTitle, "Surname", "8009", "80010", "Footer line" })
                Assert.Contains(shown, printed);

            // Printed text has the size that its layout measures: "Footer" in the footer font (Verdana 10 pt bold)
            // is as wide on paper as measured at 10 pt.
            Match word = Regex.Match(boxes, "xMin=\"([0-9.]+)\"[^>]*xMax=\"([0-9.]+)\"[^>]*>Footer<");
            Assert.True(word.Success, boxes);
            float onPaper = float.Parse(word.Groups[2].Value, CultureInfo.InvariantCulture) - float.Parse(word.Groups[1].Value, CultureInfo.InvariantCulture);
            float measured;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font("Verdana", 10f, FontStyle.Bold))
                measured = g.MeasureString("Footer", font, PointF.Empty, StringFormat.GenericTypographic).Width * 72f / g.DpiX;
            Assert.InRange(onPaper / measured, 0.9f, 1.1f);
        }
    }
}
