/*
 * Adapts engine callbacks to a NewdatabaseWizard. The constructor wires each delegate so that task
 * start, step count, step progress and completion go to the matching wizard method, resets and
 * informational messages do nothing, and error messages become exceptions. The wizard reads
 * IsSucess after the engine call because CCreateNewDBSilence catches such exceptions, so the flag
 * is the record that an error was reported.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using EvtaDor.DBSyn.Engine;

using ZalmeDor.Controls;
using ZalmeDor.Database.Newdatabase;

namespace ZalmeDor.Controls.DBSynDB
{
    /// <summary>
    /// CNewTaskHandlers
    /// 
    /// </summary>
    internal class CNewTaskHandlers 
    {
        private NewdatabaseWizard m_form;
        private CTaskHandlers m_TaskHandlers;
        /// <summary>
        /// Starts true and is set false only by SetErrMsg; nothing sets it back, so after one
        /// reported error every later read on this instance is false.
        /// </summary>
        private bool m_IsSucess = true;

        public CNewTaskHandlers(NewdatabaseWizard form)
        {
            m_form = form;

            m_TaskHandlers = new CTaskHandlers();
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

        public bool IsSucess { get { return m_IsSucess; }}

        protected virtual void StartTask(int taskID)
        {
            m_form.StartTask(taskID);
        }

        protected virtual void DoneTask(int taskID)
        {
            m_form.DoneTask(taskID);
        }

        protected virtual void SetNrSteps(int taskID, int nrSteps)
        {
            m_form.SetNrSteps(taskID, nrSteps);
        }

        protected virtual void UpdateStep(int taskID)
        {
            m_form.UpdateStep(taskID);
        }

        protected virtual void ResetTasks(int taskID)
        {

        }

        protected virtual void SetMeg(int taskID, string msg)
        {
            if (msg != null && msg != string.Empty)
            {
            }
        }

        /// <summary>
        /// The flag is cleared before throwing so the failure is still recorded when the exception
        /// is caught upstream; null or empty text is not treated as an error.
        /// </summary>
        protected virtual void SetErrMsg(int taskID, string msg)
        {
            if (msg != null && msg != string.Empty)
            {
                m_IsSucess = false;
                throw new System.Exception(msg);
            }
        }
    }
}
