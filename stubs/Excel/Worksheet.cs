// Stand-in for Microsoft Excel (the COM host program that BaseExcelApp automates; there is no COM
// and no Excel on Linux/Mono). Only the members that velvaVio.ExportToExcel calls; the workbook work is done by
// NPOI on .xls files, so the template is really opened, written and saved.
using System;
using System.Globalization;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Excel
{
    /// <summary>
    /// Stand-in for an Excel worksheet: an NPOI sheet.
    /// </summary>
    public class Worksheet
    {
        private readonly ISheet m_Sheet;

        internal Worksheet(ISheet sheet)
        {
            m_Sheet = sheet;
        }

        public string Name
        {
            get { return m_Sheet.SheetName; }
        }

        /// <summary>
        /// The cell named by Cell1 ("AB5"); Cell2 (the other corner of a block) is not supported.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            CellReference reference = new CellReference((string)Cell1);
            IRow row = m_Sheet.GetRow(reference.Row) ?? m_Sheet.CreateRow(reference.Row);
            ICell cell = row.GetCell(reference.Col) ?? row.CreateCell(reference.Col);
            return new Range(cell);
        }

        /// <summary>
        /// There is no printer behind the stand-in.
        /// </summary>
        public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter,
            object PrintToFile, object Collate, object PrToFileName)
        {
            throw new NotSupportedException("The Excel stand-in cannot print.");
        }

        public void PrintPreview(object EnableChanges)
        {
            throw new NotSupportedException("The Excel stand-in cannot show a print preview.");
        }
    }

    /// <summary>
    /// Stand-in for an Excel range of one cell.
    /// </summary>
    public class Range
    {
        private readonly ICell m_Cell;

        internal Range(ICell cell)
        {
            m_Cell = cell;
        }

        /// <summary>
        /// Numbers are stored as numbers, anything else as its text; null empties the cell.
        /// </summary>
        public object Value2
        {
            set
            {
                if (value == null)
                    m_Cell.SetCellType(CellType.Blank);
                else if (value is float)
                    // Through its shortest text, so 45.7f is stored as 45.7 and not 45.7000007629395.
                    m_Cell.SetCellValue(double.Parse(((float)value).ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
                else if (value is int || value is long || value is short || value is double || value is decimal)
                    m_Cell.SetCellValue(Convert.ToDouble(value));
                else
                    m_Cell.SetCellValue(Convert.ToString(value));
            }
        }
    }
}
