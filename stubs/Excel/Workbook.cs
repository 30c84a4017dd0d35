// Stand-in for Microsoft Excel (the COM host program that BaseExcelApp automates; there is no COM
// and no Excel on Linux/Mono). Only the members that velvaVio.ExportToExcel calls; the workbook work is done by
// NPOI on .xls files, so the template is really opened, written and saved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;

namespace Excel
{
    /// <summary>
    /// Stand-in for the application's open workbooks.
    /// </summary>
    public class Workbooks
    {
        private readonly List<Workbook> m_Open = new List<Workbook>();

        /// <summary>
        /// Opens an .xls file (Excel's 15 arguments; only Filename is used: the password, format,
        /// origin and the rest have no meaning for the NPOI reader).
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
            object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Workbook book = new Workbook(Filename);
            m_Open.Add(book);
            return book;
        }

        internal void Clear()
        {
            m_Open.Clear();
        }
    }

    /// <summary>
    /// Stand-in for an Excel workbook: an NPOI HSSFWorkbook read from its file.
    /// </summary>
    public class Workbook
    {
        private readonly string m_FileName;
        private readonly HSSFWorkbook m_Book;
        private readonly Sheets m_Sheets;

        internal Workbook(string fileName)
        {
            m_FileName = fileName;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                m_Book = new HSSFWorkbook(stream);
            }
            m_Sheets = new Sheets(m_Book);
        }

        public object ActiveSheet
        {
            get { return m_Sheets[m_Book.ActiveSheetIndex + 1]; }
        }

        public Sheets Sheets
        {
            get { return m_Sheets; }
        }

        public Sheets Worksheets
        {
            get { return m_Sheets; }
        }

        /// <summary>
        /// Writes the workbook as it is now to another file; the opened file is left unchanged.
        /// </summary>
        public void SaveCopyAs(string Filename)
        {
            WriteTo(Filename);
        }

        public void Save()
        {
            WriteTo(m_FileName);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string name = Filename as string;
                WriteTo(string.IsNullOrEmpty(name) ? m_FileName : name);
            }
        }

        private void WriteTo(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                m_Book.Write(stream);
            }
        }
    }

    /// <summary>
    /// Stand-in for a workbook's sheets; the index is 1-based as in Excel.
    /// </summary>
    public class Sheets : IEnumerable
    {
        private readonly HSSFWorkbook m_Book;

        internal Sheets(HSSFWorkbook book)
        {
            m_Book = book;
        }

        public int Count
        {
            get { return m_Book.NumberOfSheets; }
        }

        public object this[object Index]
        {
            get { return new Worksheet(m_Book.GetSheetAt(Convert.ToInt32(Index) - 1)); }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++)
            {
                yield return this[i];
            }
        }
    }
}
