// Stand-in for Microsoft Excel (the COM host program that BaseExcelApp automates; there is no COM
// and no Excel on Linux/Mono). Only the members that velvaVio.ExportToExcel calls; the workbook work is done by
// NPOI on .xls files, so the template is really opened, written and saved.
using System;

namespace Excel
{
    /// <summary>
    /// Stand-in for Excel's application object. It never runs a separate process, so it is always
    /// Ready and Quit only drops the open workbooks.
    /// </summary>
    public class ApplicationClass
    {
        private readonly Workbooks m_Workbooks = new Workbooks();

        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        public bool Ready
        {
            get { return true; }
        }

        public Workbooks Workbooks
        {
            get { return m_Workbooks; }
        }

        public void Quit()
        {
            m_Workbooks.Clear();
        }
    }

    /// <summary>
    /// Stand-in for Excel's Origin argument of Workbooks.Open (the values are Excel's).
    /// </summary>
    public enum XlPlatform
    {
        xlMacintosh = 1,
        xlWindows = 2,
        xlMSDOS = 3
    }
}
