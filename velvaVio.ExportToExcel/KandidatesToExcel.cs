using System;
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.ExportToExcel
{
    /// <summary>
    /// Kandidati vo excel: opens the template workbook shipped beside velvaVio.exe (a sheet whose
    /// first row holds the column headings) and writes one row per candidate under it.
    /// </summary>
    public class KandidatesToExcel : BaseExcelApp
    {
        /// <summary>
        /// Ime na template dokumentot
        /// </summary>
        public const string TemplateFileName = "KandidatiTemplate.xls";

        /// <summary>
        /// Tekovna celija; row 1 holds the headings, so the first candidate goes to row 2.
        /// </summary>
        private ExcelCell m_Cell = new ExcelCell(2, 1);

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KandidatesToExcel()
        {
            m_BaseExcelDocument = AppDomain.CurrentDomain.BaseDirectory + TemplateFileName;
        }

        /// <summary>
        /// Dodava eden kandidat vo sledniot red: code, EMBG, names, municipality, school, field,
        /// points and the chosen study programmes, in the template's column order.
        /// </summary>
        public void AddKandidat(CKandidat kand)
        {
            m_Cell.ResetCollumn();

            SetCell(kand.UpisenBroj);
            SetCell(kand.EMBG);
            SetCell(kand.Prezime);
            SetCell(kand.TatkovoIme);
            SetCell(kand.Ime);
            // The look-ups return null for an ID with no row, which leaves the cell empty.
            SetCell(kand.Opstina != null ? kand.Opstina.Ime : null);
            SetCell(kand.StrednoUciliste != null ? kand.StrednoUciliste.Ime : null);
            SetCell(kand.Struka != null ? kand.Struka.Ime : null);

            if (kand.Bodiranje != null)
            {
                SetCell(kand.Bodiranje.BodoviOdStredno);
                SetCell(kand.Bodiranje.BodoviDopolnitelni);
                SetCell(kand.Bodiranje.BodoviVkupno);
            }
            else
            {
                SetCell(null);
                SetCell(null);
                SetCell(null);
            }

            List<string> nasoki = new List<string>();
            if (kand.Nasoki != null)
            {
                foreach (CNasoka nasoka in kand.Nasoki)
                {
                    nasoki.Add(nasoka.Ime);
                }
            }
            SetCell(string.Join(", ", nasoki.ToArray()));

            m_Cell.NextRow();
        }

        /// <summary>
        /// Vpisuva vrednost vo tekovnata celija i odi na slednata kolona
        /// </summary>
        private void SetCell(object value)
        {
            iRange = sheet.get_Range(m_Cell.Cell, Type.Missing);
            iRange.Value2 = value;

            m_Cell.NextCollumn();
        }
    }
}
