/*
 * Callback signatures that report a task by its integer ID, alone, with an error message, or with
 * a step count.
 */
using System.Data.SqlClient;

using ZalmeDor.Database;

namespace EvtaDor.DBSyn.Engine
{
	public delegate void StatusTaskHandler( int taskID );
	public delegate void StatusTaskMsgHandler( int taskID, string errMsg );
	public delegate void StatusTaskStepsHandler(int taskID, int nrSteps );
}
