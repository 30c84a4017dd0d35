/*
 * Drives a hidden Excel instance over COM. Start checks that m_BaseExcelDocument exists, launches
 * Excel, registers the OLE message filter, opens that workbook with m_Password and takes its
 * active sheet into sheet. Callers then work on sheet, switch it with CahngeActivSheet, save or
 * print, and finally call Stop, which closes the workbook unsaved, quits Excel and revokes the
 * filter. Every member that touches workBook or appExcel expects Start to have run first.
 * WaitFroReady is called between startup steps to poll Excel's Ready flag while pumping window
 * messages.
 */
using System;

using System.Runtime.InteropServices;



namespace velvaVio.ExportToExcel
{
    /// <summary>
    /// Za hendlovanje excel-om
    /// </summary>
    public class BaseExcelApp : IDisposable
    {
        #region Members

        /// <summary>
        /// Excel aplikacija
        /// </summary>
        protected Excel.ApplicationClass appExcel = null;
        /// <summary>
        /// Knjiga
        /// </summary>
        protected Excel.Workbook workBook = null;
        /// <summary>
        /// Sheet
        /// </summary>
        protected Excel.Worksheet sheet = null;
        /// <summary>
        /// Opseg
        /// </summary>
        protected Excel.Range iRange = null;


        /// <summary>
        /// Ime base dokumenta
        /// </summary>
        protected string m_BaseExcelDocument = string.Empty;
        /// <summary>
        /// Za otvaranje ako je zakljucan
        /// </summary>
        protected string m_Password = string.Empty;

        #endregion
        #region Methods

        /// <summary>
        /// Used only by WaitFroReady, to pause up to 5 ms between polls of Excel's Ready flag.
        /// </summary>
        [DllImport("User32")]
        private static extern int MsgWaitForMultipleObjects(int nCount, IntPtr pHandles, short bWaitAll, int dwMilliseconds, int dwWakeMask);
        
        /// <summary>
        /// KOnstruktor
        /// </summary>
        public BaseExcelApp()
        {
            m_BaseExcelDocument = string.Empty;
            m_Password = string.Empty;
        }

        /// <summary>
        /// Quits Excel if it is still referenced, then drops the COM references and forces a
        /// collection so their wrappers are finalized.
        /// </summary>
        ~BaseExcelApp()
        {
            if (appExcel != null)
            {
                appExcel.Quit();
            }

            appExcel = null;
            workBook = null;
            sheet = null;
            iRange = null;

            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Only quits Excel and clears appExcel; workBook, sheet and iRange keep their
            // references, while Stop clears all of them and also revokes the message filter.
            if (appExcel != null)
            {
                appExcel.Quit();
            }

            appExcel = null;

            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Otvori novu excel app
        /// </summary>
        public virtual void Start()
        {

            // An empty path fails this check as well, and the constructor leaves the path empty,
            // so it must be set before Start is called.
            if (System.IO.File.Exists(m_BaseExcelDocument) == false)
            {
              
                    throw new System.IO.IOException("BaseExcelDocument:" + m_BaseExcelDocument + " could not be found!");
                
            }

            try
            {

                appExcel = new Excel.ApplicationClass();
                // The filter is registered on the thread that calls Start and stays in place until
                // Stop calls Revoke.
                MessageFilter.Register();

                WaitFroReady();


                // Excel stays hidden and its alert prompts are suppressed, so no dialog waits for
                // a user during automation; the print methods make it visible only for the time of
                // a preview.
                appExcel.Visible = false;
                appExcel.DisplayAlerts = false;
             

                WaitFroReady();


                // Opens the base document for editing with m_Password; the numeric arguments are
                // passed as the inline labels name them.
                workBook = appExcel.Workbooks.Open(m_BaseExcelDocument
                        /*Filename*/, 0/*UpdateLinks*/, false/*ReadOnly*/, 5/*Format*/, m_Password
                        /*Password*/, ""/*WriteResPassword*/, false/*IgnoreReadOnlyRecommended*/,
                        Excel.XlPlatform.xlWindows/*Origin*/, ""/* Delimiter*/,true /*Editable*/,
                        false /*Notify*/, 0/*Converter*/, true/*AddToMru*/,false /*Local*/ , false/*CorruptLoad*/);


                WaitFroReady();

                // sheet starts as the workbook's active sheet; Print and PrintPreview act on it
                // until CahngeActivSheet replaces it.
                sheet = (Excel.Worksheet)workBook.ActiveSheet;

            }
            catch (System.Exception exc)
            {

                // The failure reaches the caller while appExcel may already hold a running Excel,
                // and only Stop or Dispose quit it.
                throw exc;
            }
          
        }

        /// <summary>
        /// The password is kept in m_Password, so later calls to the parameterless Start reuse it.
        /// </summary>
        public virtual void Start(string Password)
        {
            m_Password = Password;

            Start();

        }

        /// <summary>
        /// Snimanje dokumenta
        /// </summary>
        public virtual void SaveToFile(string fileName)
        {

            // Writes a copy to fileName; the open workbook keeps its original path, so Save still
            // writes to the base document.
            workBook.SaveCopyAs(fileName);

        }

        /// <summary>
        /// Snimanje
        /// </summary>
        public virtual void Save()
        {
            // Overwrites the base document that Start opened.
            workBook.Save();
        }

        /// <summary>
        /// Gasenje svih
        /// </summary>
        public virtual void Stop()
        {
            // References are dropped before closing, the workbook is closed discarding changes,
            // Excel quits, and only then is the filter revoked and a collection forced; the null
            // checks let Stop run after a Start that failed partway.
            iRange = null;
            sheet = null;
            if (workBook != null)
            {
                workBook.Close(false, "", null);
            }

            workBook = null;

            if (appExcel != null)
                appExcel.Quit();

            appExcel = null;

            MessageFilter.Revoke();
            GC.WaitForPendingFinalizers();
            GC.Collect();


        }
        /// <summary>
        /// Stampaj sheet
        /// </summary>
        /// <param name="iWorksheet">Koji sheet</param>
        /// <param name="withPreview">Pregled</param>
        protected virtual void PrintSheet(Excel.Worksheet iWorksheet , bool withPreview)
        {
            if (iWorksheet != null)
            {
                // Prints from page 1 to page 1, one copy, so only the first page of the sheet is
                // printed.
                iWorksheet.PrintOut(1, 1, 1, withPreview, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
            }
        }
        /// <summary>
        /// Pregled pre printa
        /// </summary>
        /// <param name="iWorksheet">Koja sheet</param>
        protected virtual void PrintPreviewSheet(Excel.Worksheet iWorksheet)
        {
            if(iWorksheet != null)
            {
                iWorksheet.PrintPreview(false);
            }
        }

        /// <summary>
        /// Printaj aktuelni sheet
        /// </summary>
        public virtual void Print(bool withPreview)
        {
            // Throws if Start has not run, since appExcel is then null; Excel is shown only while
            // a preview is requested and hidden again afterwards.
            appExcel.Visible = withPreview;


            if (sheet != null)
                this.PrintSheet(sheet, withPreview);

            appExcel.Visible = false;
        }

        /// <summary>
        /// Printaj sve sheet-ove
        /// </summary>
        public virtual void PrintAll(bool withPreviw)
        {
            appExcel.Visible = withPreviw;

            if (workBook != null)
            {
                // Errors from single sheets are swallowed, so one sheet that fails to print does
                // not stop the rest.
                foreach (Excel.Worksheet iWorksheet in workBook.Worksheets)
                {
                    try
                    {
                        PrintSheet(iWorksheet, withPreviw);
                    }
                    catch { }
                }
            }

            appExcel.Visible = false;



        }

        /// <summary>
        /// Pregled aktivnog sheeta
        /// </summary>
        public virtual void PrintPreview()
        {
            if (sheet != null)
            {
                appExcel.Visible = true;

                PrintPreviewSheet(sheet);

                appExcel.Visible = false;
            }


        }


        /// <summary>
        /// Pregled svih sheet-ova
        /// </summary>
        public virtual void PrintPreviewAll()
        {
            // Unlike PrintPreview, this method checks appExcel for null before changing its
            // visibility.
            if (appExcel != null)
            {
                appExcel.Visible = true;
            }

            if (workBook != null)
            {
                foreach (Excel.Worksheet iWorksheet in workBook.Worksheets)
                {
                    try
                    {
                        PrintPreviewSheet(iWorksheet);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            if (appExcel != null)
            {
                appExcel.Visible = false;
            }
        }

        /// <summary>
        /// Menjati aktivni radni sheet
        /// </summary>
        /// <param name="index">Index novog aktivnog</param>
        /// <returns></returns>
        public virtual Excel.Worksheet CahngeActivSheet(int index)
        {
            Excel.Worksheet activSheet = null;

            if (workBook == null)throw new Exception ("WorkBook object is null!");

            // The index is 1-based like Excel's Sheets collection: with 3 sheets, 1 to 3 are
            // accepted while 0 or 4 throw.
            if (index > workBook.Sheets.Count || index < 1)throw new Exception("Invalid index!");

            activSheet = (Excel.Worksheet)workBook.Sheets[index];

            sheet = activSheet;

            return activSheet;
        }

        /// <summary>
        /// Menja se radni activant sheet
        /// </summary>
        /// <param name="SheetName"></param>
        public virtual Excel.Worksheet CahngeActivSheet(string sheetName)
        {
            Excel.Worksheet activSheet = null;


            if (workBook == null) throw new Exception("WorkBook object is null!");

            // The name comparison is exact and case-sensitive, and the first matching sheet wins.
            foreach (Excel.Worksheet iWorksheet in workBook.Sheets)
            {
                if (iWorksheet.Name == sheetName)
                {
                    activSheet = iWorksheet;
                    break;
                }
            }


            if (activSheet == null) throw new Exception(string.Format( "Sheet with name: {0} , could not be found!" , sheetName));

            sheet = activSheet;

            return activSheet;
        }

        /// <summary>
        /// Sacekaj da excel bude spreman za rad
        /// </summary>
        public void WaitFroReady()
        {

            if (appExcel != null)
            {
                // There is no timeout: the loop keeps pumping messages and waiting for as long as
                // Ready stays false.
                while (!appExcel.Ready)
                {

                    System.Windows.Forms.Application.DoEvents();


                    BaseExcelApp.MsgWaitForMultipleObjects(1, IntPtr.Zero, 0, 5, 255);
                }
            
            }
        }

        #endregion
    }

  
}
