/*
 * Groups the seven callback delegates an engine uses to report task start, completion, reset, step
 * counts, step progress, errors and messages; any left unassigned stay null.
 */
namespace EvtaDor.DBSyn.Engine
{
    public class CTaskHandlers
    {
        public StatusTaskHandler StartTask;
        public StatusTaskHandler DoneTask;
        public StatusTaskHandler ResetTasks;
        public StatusTaskHandler UpdateStep;
        public StatusTaskStepsHandler SetNrStepts;
        public StatusTaskMsgHandler ErrorMsg;
        public StatusTaskMsgHandler TaskMsg;

        public CTaskHandlers()
        {
        }
    }
}
