/*
 * Drives database creation and synchronization without any UI of its own. It holds a server name,
 * a database name and a version, and hands them to a CDBSynClientEngine. A caller sets the
 * properties, then calls StartNewDatabase or StartSynDatabase with a CTaskHandlers whose delegates
 * receive progress and messages from the engine. Both methods attach the handlers before opening
 * the connection. Both catch every exception and show its message in a message box instead of
 * rethrowing, so callers learn of failure only through their handlers or the returned version. The
 * nested SilentNewTaskHandlers supplies handlers that ignore progress and show message text in
 * boxes.
 */
using System;
using System.Windows.Forms;

using EvtaDor.DBSyn.Engine;

using ZalmeDor;
using ZalmeDor.Database;

namespace ElriLia
{
    public class CCreateNewDBSilence
    {
        private EvtaDor.DBSyn.Engine.CDBSynClientEngine m_DBSynEngine;
        private string m_SqlSerevr = string.Empty;
        private string m_DatabaseName = string.Empty;
        private string m_DatabaseVersion = "";
      
        public CCreateNewDBSilence()
        {
            m_SqlSerevr = "(local)";
            m_DatabaseName = "DEFAULT";

            // The database ID is copied into the static field reached through CDBSynBaseEngine
            // before the engine is constructed.
            CDBSynBaseEngine.m_DBID = ZalmeDor.Database.daldaLin.DBID;

            m_DBSynEngine = new CDBSynClientEngine();
        }

        public string SqlServer
        {
            get { return m_SqlSerevr; }
            set { m_SqlSerevr = value; }
        }

        public string DatabaseName
        {
            get { return m_DatabaseName; }
            set { m_DatabaseName = value; }
        }

        public string DatabaseVersion
        {
            get { return m_DatabaseVersion; }
            set { m_DatabaseVersion = value; }
        }

        /// <summary>
        /// Opens the server with an empty database name, then asks the engine to create
        /// m_DatabaseName and returns the version the engine reports through the out parameter. If
        /// Open throws, the caller gets the initial "1.0.0" together with the message box.
        /// </summary>
        public string StartNewDatabase(CTaskHandlers taskHandlers)
        {
            string dbVersion = "1.0.0";
            try
            {
                m_DBSynEngine.TaskHandlers = taskHandlers;

                m_DBSynEngine.Open(m_SqlSerevr, string.Empty);
                m_DBSynEngine.CreateNewDatabase(m_DatabaseName,out dbVersion);
            }
            catch (Exception msg)
            {
               MessageBox.Show(msg.Message);
            }

            return dbVersion;
        }

        public void StartSynDatabase(CTaskHandlers taskHandlers)
        {
             try
             {
                 m_DBSynEngine.TaskHandlers = taskHandlers;

                 // Unlike creation, this opens the named database itself.
                 m_DBSynEngine.Open(m_SqlSerevr, m_DatabaseName);

                 // The sync SQL runs only when SynDatabase returns true for the stored version; a
                 // false result ends the call without any message from this method.
                 if (m_DBSynEngine.SynDatabase(m_DatabaseName, m_DatabaseVersion))
                 {
                     m_DBSynEngine.RunSynDBSQL(m_DatabaseName);
                 }
             }
             catch (Exception msg)
             {
                 MessageBox.Show(msg.Message);
             }
        }

        internal class SilentNewTaskHandlers
        {
            private EvtaDor.DBSyn.Engine.CTaskHandlers m_TaskHandlers;

            public SilentNewTaskHandlers()
            {
                m_TaskHandlers = new EvtaDor.DBSyn.Engine.CTaskHandlers();
                m_TaskHandlers.DoneTask = new StatusTaskHandler(DoneTask);
                m_TaskHandlers.ErrorMsg = new StatusTaskMsgHandler(SetErrMsg);
                m_TaskHandlers.SetNrStepts = new StatusTaskStepsHandler(SetNrSteps);
                m_TaskHandlers.StartTask = new StatusTaskHandler(StartTask);
                m_TaskHandlers.TaskMsg = new StatusTaskMsgHandler(SetMeg);
                m_TaskHandlers.UpdateStep = new StatusTaskHandler(UpdateStep);
                m_TaskHandlers.ResetTasks = new StatusTaskHandler(ResetTasks);
            }

            public CTaskHandlers TaskHandlers
            {
                get { return m_TaskHandlers; }
            }

            protected virtual void StartTask(int taskID)
            {
            }

            protected virtual void DoneTask(int taskID)
            {
            }

            protected virtual void SetNrSteps(int taskID, int nrSteps)
            {

            }

            protected virtual void UpdateStep(int taskID)
            {
            }

            protected virtual void ResetTasks(int taskID)
            {

            }

            protected virtual void SetMeg(int taskID, string msg)
            {
                // Null or empty text produces no box; informational text uses the Information icon
                // with the application domain's friendly name as caption.
                if (msg != null && msg != string.Empty)
                {
                    MessageBox.Show(msg, AppDomain.CurrentDomain.FriendlyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            protected virtual void SetErrMsg(int taskID, string msg)
            {
                if (msg != null && msg != string.Empty)
                {
                    // Error text uses the Hand icon and the method returns normally after the box
                    // is closed, so this handler does not itself abort the engine call.
                    MessageBox.Show(msg, AppDomain.CurrentDomain.FriendlyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
    }
}
