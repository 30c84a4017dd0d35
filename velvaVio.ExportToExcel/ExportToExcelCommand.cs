/*
 * Exports candidates to an Excel file. Run shows an ExportProgress dialog, passing the owner list
 * when it is a List<CKandidat>. RunEX asks for a target file, stores it in outputFle, shows a
 * progress workspace and starts ExportThreadEntry on a new thread. That thread loads every
 * candidate from the database, fills in each one's related records, writes them through
 * KandidatesToExcel and saves to outputFle. It then opens the saved file and restores the main
 * form's cursor through Invoke calls to OnExportStart and OnExportEnd.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using System.Threading;
using System.Diagnostics;
using ZalmeDor;
using ZalmeDor.Commands;
using ZalmeDor.GUI;

using velvaVio.Data;
using velvaVio.DatabseProviders;

using System.Globalization;

namespace velvaVio.ExportToExcel
{
    /// <summary>
    /// Command za export u excel
    /// </summary>
    public class ExportToExcelCommand : AbstractCommand
    {
        #region Members

        /// <summary>
        /// Thread za export
        /// </summary>
        Thread m_ExportThread = null;
        /// <summary>
        /// Prekid
        /// </summary>
        bool m_Cancel = false;

        /// <summary>
        /// Lbl za progress
        /// </summary>
        ExportProgress m_ExportProgress = null;
        #endregion
        #region Methods


        /// <summary>
        /// Set by RunEX before the worker thread starts and read by that thread, so it must hold
        /// the chosen path before ExportThreadEntry runs.
        /// </summary>
        string outputFle = "";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ExportToExcelCommand()
        {

        }

        ~ExportToExcelCommand()
        {
        }

        public override object Run()
        {
            


            List<CKandidat> KandidateList = null;
            // Only an owner that is a List<CKandidat> is handed to the progress content; any other
            // owner, including null, gets the parameterless ExportProgress.
            if (m_Owner is List<CKandidat>)
            {
                KandidateList = m_Owner as List<CKandidat>;

                m_ExportProgress = new ExportProgress(KandidateList);

            }
            else
            {
                m_ExportProgress = new ExportProgress();
            }

            IWorkspaceDialog dlg = calreNiaSingleton.WorkSpace.CreateDialog(m_ExportProgress);

            dlg.ShowWorkspaceDialog(calreNiaSingleton.WorkSpace.MainForm);
            // Disposed here on the UI thread: left to the finaliser, the content's oXMultilangLabel
            // Invokes onto a closed window and ends the program under Mono.
            dlg.Dispose();

            
            // The field is cleared once the dialog is disposed.
            m_ExportProgress = null;


            return null;
        }



        public object RunEX()
        {
            

            SaveFileDialog sDialog = new SaveFileDialog();
            sDialog.AddExtension = true;
            sDialog.DefaultExt = ".xls";

            // Cancelling the save dialog returns before any dialog or thread is created, leaving
            // outputFle unchanged.
            if (sDialog.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }

            outputFle = sDialog.FileName;
            m_ExportProgress = new ExportProgress();


            IWorkspaceDialog dlg = calreNiaSingleton.WorkSpace.CreateDialog(m_ExportProgress);

                dlg.ShowWorkspace(calreNiaSingleton.WorkSpace.MainForm);

                // The export runs on a separate thread, and RunEX returns null without waiting for
                // it.
                m_ExportThread = new Thread(new ThreadStart(ExportThreadEntry));

                m_ExportThread.Start();

            return null;

        }

        /// <summary>
        /// Da se pokrene nit
        /// </summary>
        public void ExportThreadEntry()
        {
            KandidatesToExcel iCandid2Expl = null;
            CultureInfo currCult = null;

            try
            {


                // The original culture is saved first so the finally block can put it back; only
                // this worker thread's culture is switched to en-US.
                currCult = System.Threading.Thread.CurrentThread.CurrentCulture;

                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                





                // Invoke runs OnExportStart synchronously on the main form's UI thread, because
                // the cursor belongs to that form.
                calreNiaSingleton.WorkSpace.MainForm.Invoke(new MethodInvoker(OnExportStart));
                 

                iCandid2Expl = new KandidatesToExcel();

                iCandid2Expl.Start();


                IDBKandidat DBKand = (IDBKandidat)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidat));


                IDBOpstina DBOpstina = (IDBOpstina)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBOpstina));
                IDBStrednoUciliste DBStrednoUciliste = (IDBStrednoUciliste)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBStrednoUciliste));
                IDBStruka DBStruka = (IDBStruka)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBStruka));





                // A new, default CKandidatSearch is passed together with the ordering key
                // OrderUpisenBroj.
                List<CKandidat> KandidList = DBKand.SearchByFilter(new CKandidatSearch(), "OrderUpisenBroj");

                foreach (CKandidat kand in KandidList)
                {
                    // Each candidate's related records are looked up by ID and attached before it
                    // is added; Struka is looked up by the ID of the Struka object already on the
                    // candidate.
                    kand.Opstina = DBOpstina.Find(kand.OpstinaID);
                    kand.StrednoUciliste = DBStrednoUciliste.Find(kand.StrednoUcilisteID);
                    kand.Struka = DBStruka.Find(kand.Struka.ID);

                    iCandid2Expl.AddKandidat(kand);
                }




                // The workbook is written as a copy at the chosen path.
                iCandid2Expl.SaveToFile(outputFle);
            }
            catch(Exception exc)
            {
                // Any failure in the export is reported in a message box shown from the worker
                // thread, and the finally block still runs.
                MessageBox.Show(exc.ToString());
            }
            finally
            {
                if (iCandid2Expl!= null)
                {
                    // Stop runs before Dispose so the workbook is closed and Excel quits even
                    // after a failed export.
                    iCandid2Expl.Stop();

                    iCandid2Expl.Dispose();

                    iCandid2Expl = null;
                }
                


                // The check passes for any file at that path, including one that was already there
                // before a failed export; the file is then started as a process by its name.
                if (System.IO.File.Exists(outputFle))
                {


                    Process ExcelProc = new Process();
                    ExcelProc.StartInfo.FileName = outputFle;
                    ExcelProc.Start();
                }
                // The culture is restored and the cursor reset on every path, whether or not the
                // export succeeded.
                System.Threading.Thread.CurrentThread.CurrentCulture = currCult;
                calreNiaSingleton.WorkSpace.MainForm.Invoke(new MethodInvoker(OnExportEnd));
            }


       
            
        }

        void OnExportStart()
        {
            calreNiaSingleton.WorkSpace.MainForm.Cursor = Cursors.WaitCursor;

        }

        void OnExportEnd()
        {
            calreNiaSingleton.WorkSpace.MainForm.Cursor = Cursors.Default;
        }

        #endregion

    }

}
