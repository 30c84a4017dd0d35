/*
 * Wizard page that brings the configured database up to the new version and shows progress while
 * it runs. Save hands the shared daldaLin.m_CXML settings to ElriLia.CCreateNewDBSilence together
 * with the callback set owned by CUpdateTaskHandlers. That class forwards progress callbacks to
 * this page, repaints it, shows messages and records whether an error arrived. Save reads that
 * flag to decide whether to write the settings back with DatabaseXML.Set.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZalmeDor.Database.Controls;


namespace ZalmeDor.Database.Updatedatabase
{
    public partial class UpdatedatabaseWizard : WizardControl
    {
        bool firstTime = true;
        CUpdateTaskHandlers m_Handlers;
     
        public UpdatedatabaseWizard()
        {
            InitializeComponent();
            // Database and WorkYear are joined with no separator, so "Acc" and "24" give "Acc24",
            // the same name Save passes to the synchronizer.
            lblDatabase.Text = daldaLin.m_CXML.Database + daldaLin.m_CXML.WorkYear;
            m_Handlers = new CUpdateTaskHandlers(this);
            lblNewVersion.Text =string.Format("{0}: {1}",oXMultiLang.Language.GetString("STR_NewVersion"),daldaLin.m_CXML.DatabaseVersion);
        }

        public UpdatedatabaseWizard(string oldVersion):this()
        {
            lblOldVersion.Text =string.Format("{0}: {1}",oXMultiLang.Language.GetString("STR_OldVersion"),oldVersion);

        }

        /// <summary>
        /// Returns true only when no error message was reported and no exception escaped. In that
        /// case daldaLin.m_CXML is saved to Database.xml; otherwise the file is left untouched.
        /// </summary>
        public override bool Save()
        {
            base.Save();
            bool isSucess = false;
            try
            {
                ElriLia.CCreateNewDBSilence m_createDatabase = new ElriLia.CCreateNewDBSilence();
                m_createDatabase.DatabaseName = daldaLin.m_CXML.Database + daldaLin.m_CXML.WorkYear;
                m_createDatabase.SqlServer = daldaLin.m_CXML.Server;
                m_createDatabase.DatabaseVersion = daldaLin.m_CXML.DatabaseVersion;
                // Called before the run so that a failure recorded by an earlier Save cannot make
                // this run report failure.
                m_Handlers.TaskHandlers.ResetTasks(0);
                m_createDatabase.StartSynDatabase(m_Handlers.TaskHandlers);
                // Read as soon as StartSynDatabase returns; it is false only if SetErrMsg has
                // received a non-empty message since the reset.
                isSucess = m_Handlers.IsSucess;
                if(isSucess )
                {
                    DatabaseXML.Set(daldaLin.m_CXML);
                }
            }
            catch (Exception)
            {
               isSucess = false;
            }
            return isSucess;
        }

        public override bool Cancel()
        {
            return base.Cancel();
        }

        /// <summary>
        /// The status panel appears on the first call, and the overall bar advances by one per
        /// task; its Maximum is 7, so later calls leave it full. lblTask2 gets the text key for the
        /// task. For tasks 1 and 2 the key depends on firstTime, and IDs outside 1 to 5 keep the
        /// previous key.
        /// </summary>
        public void StartTask(int taskID)
        {
            if(!pnlStatus.Visible )
            {
                pnlStatus.Visible=true;
            }
            this.progresTask1.Increment(1);
            switch (taskID)
            {
                case 1:
                    //check tables
                    if(firstTime)
                        this.lblTask2.STR_ID="STR_Check_Tables";
                    else
                        this.lblTask2.STR_ID="STR_CreateBackup";

                    break;
                case 2:
                    //check constraints
                    if (firstTime)
                        this.lblTask2.STR_ID = "STR_Check_Primary_Keys";
                    else
                        this.lblTask2.STR_ID = "STR_Runing_SQlScript";

                    break;
                case 3:
                    this.lblTask2.STR_ID = "STR_Check_Forgin_Keys";
                    break;
                case 4:
                    this.lblTask2.STR_ID = "STR_Check_Indexsers";
                    //check indexers
                    break;
                case 5:
                    this.lblTask2.STR_ID = "STR_Perepare_SQlScript";
                    break;
               
                default:
                    break;
            }
        }

        public virtual void DoneTask(int taskID)
        {

        }

        /// <summary>
        /// Value is reset before Maximum changes so the bar starts empty for each task. With
        /// nrSteps 10, ten UpdateStep calls fill it, and further increments stay at the maximum.
        /// </summary>
        public virtual void SetNrSteps(int taskID,int nrSteps)
        {
            progressTask2.Value = 0;
            progressTask2.Maximum = nrSteps;
        }

        public virtual void UpdateStep(int taskID)
        {
            progressTask2.Increment(1);
        }

    }

    /// <summary>
    /// Binds each engine callback to a method here that updates the owning wizard and then repaints
    /// it. One instance is created per wizard and reused for every Save.
    /// </summary>
    public class  CUpdateTaskHandlers
    {
        EvtaDor.DBSyn.Engine.CTaskHandlers m_TaskHandlers;
        UpdatedatabaseWizard m_Owner;
        /// <summary>
        /// Starts true and only SetErrMsg sets it to false; a reset request at the start of each
        /// run sets it back.
        /// </summary>
        bool m_IsSucess=true;
        

        public CUpdateTaskHandlers(UpdatedatabaseWizard owner)
        {
            m_Owner = owner;
            m_TaskHandlers = new EvtaDor.DBSyn.Engine.CTaskHandlers();
            m_TaskHandlers.DoneTask = new EvtaDor.DBSyn.Engine.StatusTaskHandler(DoneTask);
            m_TaskHandlers.ErrorMsg = new EvtaDor.DBSyn.Engine.StatusTaskMsgHandler(SetErrMsg);
            m_TaskHandlers.SetNrStepts = new EvtaDor.DBSyn.Engine.StatusTaskStepsHandler(SetNrSteps);
            m_TaskHandlers.StartTask = new EvtaDor.DBSyn.Engine.StatusTaskHandler(StartTask);
            m_TaskHandlers.TaskMsg = new EvtaDor.DBSyn.Engine.StatusTaskMsgHandler(SetMeg);
            m_TaskHandlers.UpdateStep = new EvtaDor.DBSyn.Engine.StatusTaskHandler(UpdateStep);
            m_TaskHandlers.ResetTasks = new EvtaDor.DBSyn.Engine.StatusTaskHandler(ResetTasks);

        }

        public EvtaDor.DBSyn.Engine.CTaskHandlers TaskHandlers
        {
            get { return m_TaskHandlers; }
        }

        public bool IsSucess
        {
            get { return m_IsSucess; }
        }

        protected virtual void StartTask(int taskID)
        {
           
            this.m_Owner.StartTask(taskID);
            // The owner's method runs on the calling thread, while Refresh is marshalled to the
            // control's thread through Invoke, which waits for it to finish.
            m_Owner.Invoke(new MethodInvoker(m_Owner.Refresh));
        }

        protected virtual void DoneTask(int taskID)
        {
            m_Owner.DoneTask(taskID);
            m_Owner.Invoke(new MethodInvoker(m_Owner.Refresh));
        }

        protected virtual void SetNrSteps(int taskID, int nrSteps)
        {
            m_Owner.SetNrSteps(taskID,nrSteps);
            m_Owner.Invoke(new MethodInvoker(m_Owner.Refresh));
        }

        protected virtual void UpdateStep(int taskID)
        {
             m_Owner.UpdateStep(taskID);
             m_Owner.Invoke(new MethodInvoker(m_Owner.Refresh));
        }

        protected virtual void ResetTasks(int taskID)
        {
            m_IsSucess = true;
        }

        /// <summary>
        /// Informational messages are shown only when non-empty and never change the success flag.
        /// </summary>
        protected virtual  void SetMeg(int taskID,string msg )
        {
            if (msg != null && msg != string.Empty)
            {
                MessageBox.Show(msg, System.AppDomain.CurrentDomain.FriendlyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A null or empty message is ignored and does not count as a failure. Any other message
        /// marks the run failed before the box is shown.
        /// </summary>
        protected virtual void SetErrMsg(int taskID,string msg) 
        {
            if(msg!=null && msg!=string.Empty)
            {
                m_IsSucess = false;
                System.Windows.Forms.MessageBox.Show(msg, System.AppDomain.CurrentDomain.FriendlyName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
    }
}
