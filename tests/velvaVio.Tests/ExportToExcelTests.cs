using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using velvaVio.Data;
using velvaVio.ExportToExcel;

namespace velvaVio.Tests
{
    /// <summary>
    /// The workbook side of Export to Excel (001): KandidatesToExcel on the shipped template, through the
    /// Excel stand-in, read back with NPOI.
    /// </summary>
    public class ExportToExcelTests
    {
        /// <summary>Runs in the program's domain, where the template, the add-in and the Windows API stand-ins lie.</summary>
        public class ExportProbe : MarshalByRefObject
        {
            public void Export(string file)
            {
                KandidatesToExcel excel = new KandidatesToExcel();
                try
                {
                    excel.Start();
                    excel.AddKandidat(Kandidat("101", "0101990450011", "Петровска", "Ана", 52.5f, "Информатика"));
                    excel.AddKandidat(Kandidat("102", "0202991450022", "Стојанов", "Марко", 47f, "Математика"));
                    excel.SaveToFile(file);
                }
                finally
                {
                    excel.Stop();
                    excel.Dispose();
                }
            }

            static CKandidat Kandidat(string upisenBroj, string embg, string prezime, string ime, float bodovi, string nasoka)
            {
                CKandidat k = new CKandidat();
                k.UpisenBroj = upisenBroj;
                k.EMBG = embg;
                k.Prezime = prezime;
                k.Ime = ime;
                k.Opstina.Ime = "Битола";
                k.Bodiranje.BodoviVkupno = bodovi;
                CNasoka n = new CNasoka();
                n.Ime = nasoka;
                k.Nasoki.Add(n);
                return k;
            }
        }

        [Fact]
        public void TwoCandidatesGiveTwoRowsUnderTheHeadings()
        {
            string file = Path.Combine(Path.GetTempPath(), "velvaVio-export-" + Guid.NewGuid().ToString("N") + ".xls");
            using (ProgramDomain domain = new ProgramDomain())
                domain.Create<ExportProbe>().Export(file);

            ISheet sheet;
            using (FileStream stream = File.OpenRead(file))
                sheet = new HSSFWorkbook(stream).GetSheetAt(0);
            File.Delete(file);

            Assert.Equal("Enrolment number", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal(new[] { "101", "0101990450011", "Петровска", "", "Ана", "Битола" }, Texts(sheet.GetRow(1), 6));
            Assert.Equal(new[] { "102", "0202991450022", "Стојанов", "", "Марко", "Битола" }, Texts(sheet.GetRow(2), 6));
            Assert.Equal(52.5, sheet.GetRow(1).GetCell(10).NumericCellValue, 3);
            Assert.Equal("Математика", sheet.GetRow(2).GetCell(11).StringCellValue);
            Assert.Null(sheet.GetRow(3));
        }

        static string[] Texts(IRow row, int count)
        {
            string[] texts = new string[count];
            for (int i = 0; i < count; i++)
                texts[i] = row.GetCell(i).StringCellValue;
            return texts;
        }

        class KandidatesToExcelWithoutTemplate : KandidatesToExcel
        {
            public KandidatesToExcelWithoutTemplate(string template)
            {
                m_BaseExcelDocument = template;
            }
        }

        [Fact]
        public void MissingTemplateStopsTheExportBeforeExcelStarts()
        {
            string template = Path.Combine(Path.GetTempPath(), "NoSuchTemplate.xls");
            IOException e = Assert.Throws<IOException>(() => new KandidatesToExcelWithoutTemplate(template).Start());
            Assert.Equal("BaseExcelDocument:" + template + " could not be found!", e.Message);
        }
    }
}
