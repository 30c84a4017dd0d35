/*
 * A log provider that is initialized from construction and filters messages by level, but writes
 * nothing, so Add returns without output either way.
 */
using ZalmeDor;
using ZalmeDor.Log;

namespace ZalmeDor.BaseServices.Log
{
	public class LogVSIDEProvider : AbstractLogProvider
	{
        public LogVSIDEProvider()
		{
			m_IsInitialize = true;
			m_Name = "VSIDE Log";
		}

		#region ILogTarget Members

		public override void Close()
		{

		}

		public override void Initialize()
		{
		
		}

		public override void Add(ILogMessage iLogMessage)
		{
			try
			{
				if(CheckLevel(iLogMessage.LogType) == false)
				{
					return;
				}
			}
			catch
			{
			}
		}

		#endregion
	}
}
