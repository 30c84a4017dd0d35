/*
 * Tests the Excel export as the program runs it. ExportProbe, created inside the started program
 * through the fixture, saves two candidates through the program's providers. It then runs the
 * ExportToExcel command, filling in and confirming its dialog from a timer. The test reads the
 * written .xls back with NPOI, deletes it, and compares the header and each candidate's row. A
 * second test checks that a missing template stops the export with an IOException.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using velvaVio.ExportToExcel;
using ZalmeDor;
using ZalmeDor.GUI;

namespace velvaVio.Tests
{
    /// <summary>
    /// Export to Excel (velvaVio.ExportToExcel) as the program joins it: the add-in's "ExportToExcel" command on the
    /// fixture's database, its dialog given a file name and OK, the workbook read back with NPOI.
    /// </summary>
    [Collection("Database")]
    public class ExportToExcelTests
    {
        private readonly DatabaseFixture m_Database;

        public ExportToExcelTests(DatabaseFixture database)
        {
            m_Database = database;
        }

        /// <summary>Runs in the started program's domain.</summary>
        public class ExportProbe : MarshalByRefObject
        {
            /// <summary>
            /// Saves one candidate with fixed names and 50 total points. The EMBG is 01019 plus the
            /// enrolment number, e.g. 3001 gives 010193001, which is what the exported row is
            /// compared against.
            /// </summary>
            public void SaveKandidat(string upisenBroj, string prezime, int opstinaID, int ucilisteID, int strukaID, int nasokaID)
            {
                CKandidat k = new CKandidat();
                // A new document id taken from the program's numbering provider.
                k.ID = ((IDBDokumentNumber)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBDokumentNumber))).GetDokumentID();
                k.UpisenBroj = upisenBroj;
                k.EMBG = "01019" + upisenBroj;
                k.Prezime = prezime;
                k.TatkovoIme = "Марко";
                k.Ime = "Ана";
                k.OpstinaID = opstinaID;
                k.StrednoUcilisteID = ucilisteID;
                k.StrukaID = strukaID;
                k.Fakultet = oXGlobal.Fakultet;
                k.UpisenRok = oXGlobal.UpisenRok;
                k.Bodiranje.BodoviVkupno = 50;
                CNasoka n = new CNasoka();
                n.ID = nasokaID;
                // Exactly one study choice, given by id only.
                k.Nasoki.Add(n);
                ((IDBKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidat))).Save(k);
            }

            /// <summary>Menu Export → Export to Excel; once the dialog shows, the file name is typed and OK pressed.</summary>
            public void Export(string file)
            {
                // A WinForms timer ticks on the UI thread, so it can reach the dialog once the
                // command shows it. It must be started before the command, because the command is
                // what shows the dialog.
                Timer timer = new Timer();
                timer.Tick += delegate
                {
                    // Stopped at the first tick, so the file name is entered and OK pressed only
                    // once.
                    timer.Stop();
                    foreach (Form form in Application.OpenForms)
                        if (form is IWorkspaceDialog)
                        {
                            IWorkspaceDialog dlg = (IWorkspaceDialog)form;
                            dlg.DialogContent.Control.Controls["txtFileName"].Text = file;
                            dlg.PreformClick(WorkspaceDialogButtons.OK);
                        }
                };
                timer.Start();
                // The dialog closes itself when the worker is done.
                oXCommndFactory.Factory.ExecudeCommand("ExportToExcel", null);
            }
        }

        [Fact]
        public void CommandExportsEveryCandidateWithItsLookups()
        {
            ExportProbe program = m_Database.Create<ExportProbe>();
            // The candidates are saved only after admin has logged in with an empty password.
            Assert.True(m_Database.Create<DataTests.Probe>().LogIn("admin", ""));
            program.SaveKandidat("3001", "Петровска", 3, 2, 2, 1);
            program.SaveKandidat("3002", "Стојанов", 1, 1, 1, 3);
            string file = Path.Combine(Path.GetTempPath(), "velvaVio-export-" + Guid.NewGuid().ToString("N") + ".xls");
            program.Export(file);

            ISheet sheet;
            using (FileStream stream = File.OpenRead(file))
                sheet = new HSSFWorkbook(stream).GetSheetAt(0);
            File.Delete(file);

            Assert.Equal("Enrolment number", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("010193001|Петровска|Марко|Ана|Охрид|Економско училиште|Економско-правна и трговска|50|Финансии", Row(sheet, "3001"));
            Assert.Equal("010193002|Стојанов|Марко|Ана|Скопје|Гимназија|Гимназиско образование|50|Маркетинг", Row(sheet, "3002"));
        }

        /// <summary>The row whose first cell holds the code: EMBG, names, look-ups, total points, study choices.</summary>
        static string Row(ISheet sheet, string upisenBroj)
        {
            // Row 0 is the header, so the search starts at row 1. It returns null when no row has
            // that code.
            for (int r = 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row.GetCell(0).StringCellValue == upisenBroj)
                    return string.Join("|", new[] { 1, 2, 3, 4, 5, 6, 7, 10, 11 }.Select(c => row.GetCell(c).ToString()));
            }
            return null;
        }

        class KandidatesToExcelWithoutTemplate : KandidatesToExcel
        {
            public KandidatesToExcelWithoutTemplate(string template)
            {
                // Points the export at the given template path.
                m_BaseExcelDocument = template;
            }
        }

        [Fact]
        public void MissingTemplateStopsTheExportBeforeExcelStarts()
        {
            string template = Path.Combine(Path.GetTempPath(), "NoSuchTemplate.xls");
            // Start on a template path that does not exist must throw an IOException whose message
            // names the path.
            IOException e = Assert.Throws<IOException>(() => new KandidatesToExcelWithoutTemplate(template).Start());
            Assert.Equal("BaseExcelDocument:" + template + " could not be found!", e.Message);
        }
    }
}
