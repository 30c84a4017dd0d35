/*
 * Two sync task kinds: create a new database, or sync an existing one.
 */
using System.Data.SqlClient;
using ZalmeDor.Database;

namespace EvtaDor.DBSyn.Engine
{
	public enum ClintSynDBTaskEnum
	{
		CREATE_NEW_DB       = 0,
		SYN_EXIST_DB		= 1,
	}
}
