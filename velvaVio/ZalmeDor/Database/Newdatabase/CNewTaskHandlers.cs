/*
 * Connects a CTaskHandlers callback set to a NewdatabaseWizard. The constructor binds each
 * delegate to a method here. Progress callbacks forward the task id or step count to the owner,
 * then run the owner's Refresh through Invoke. Message callbacks show non-empty text in a message
 * box titled with the app domain's friendly name, and error messages also clear a success flag
 * that ResetTasks sets back.
 */
namespace ZalmeDor.Database.Newdatabase
{	
	using System;
	using System.Windows.Forms;
    using EvtaDor.DBSyn.Engine;

	public class CNewTaskHandlers
	{
        /// <summary>
        /// Created and fully wired in the constructor and exposed through TaskHandlers, so callers
        /// get delegates already bound to this instance.
        /// </summary>
        private CTaskHandlers m_TaskHandlers;
		private NewdatabaseWizard m_Owner;
        /// <summary>
        /// Starts true and only a non-empty error message clears it; a reset request sets it back.
        /// </summary>
        private bool m_IsSucess = true;

		public CNewTaskHandlers(NewdatabaseWizard owner)
		{
			m_Owner = owner;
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
            get
            {
                return m_TaskHandlers;
            }
        }

        public bool IsSucess
        {
            get { return m_IsSucess; }
        }

        protected virtual void StartTask(int taskID)
        {		
			m_Owner.StartTask(taskID);
            // Invoke blocks until the owner's Refresh has run, so each callback returns only after
            // the redraw.
            m_Owner.Invoke(new System.Windows.Forms.MethodInvoker(m_Owner.Refresh));
        }

        protected virtual void DoneTask(int taskID)
        {
            m_Owner.DoneTask(taskID);
			m_Owner.Invoke(new System.Windows.Forms.MethodInvoker(m_Owner.Refresh));
        }

        protected virtual void SetNrSteps(int taskID, int nrSteps)
        {
			m_Owner.SetNrSteps(taskID, nrSteps);
			m_Owner.Invoke(new System.Windows.Forms.MethodInvoker(m_Owner.Refresh));
        }

        protected virtual void UpdateStep(int taskID)
        {
			m_Owner.UpdateStep(taskID);
			m_Owner.Invoke(new System.Windows.Forms.MethodInvoker(m_Owner.Refresh));
        }

        /// <summary>
        /// The task id is ignored; any reset restores success for the whole run.
        /// </summary>
        protected virtual void ResetTasks(int taskID)
        {
            m_IsSucess = true;
        }

        protected virtual void SetMeg(int taskID, string msg)
        {
			// Null and empty messages are dropped without showing a box.
			if (msg != null && msg != string.Empty)
				MessageBox.Show(msg, AppDomain.CurrentDomain.FriendlyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        protected virtual void SetErrMsg(int taskID, string msg)
        {
			if (msg != null && msg != string.Empty)
            {
                // Only a non-empty error counts as a failure, so SetErrMsg with "" leaves IsSucess
                // true.
                m_IsSucess = false;
				MessageBox.Show(msg, AppDomain.CurrentDomain.FriendlyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

	}
}
