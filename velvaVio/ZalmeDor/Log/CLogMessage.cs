/*
 * Log entry that holds a level, a timestamp, the application name and the message text. The
 * parameterless constructor stamps the current time, level All and the current process name. The
 * two-argument constructor chains to it before setting the level and the message. Every property
 * can be overwritten later, and ToString returns only the message.
 */
using System;

using System.Diagnostics;

namespace ZalmeDor.Log
{
	public class CLogMessage : ILogMessage
	{
		protected LogLevelEnum m_LogLevel;
		protected DateTime m_DateTime = DateTime.Now;
		protected string m_Application = string.Empty;
		protected string m_Message = string.Empty;

		public CLogMessage()
		{
			m_DateTime = DateTime.Now;
			m_LogLevel = LogLevelEnum.All;
			m_Application = Process.GetCurrentProcess().ProcessName;            
		}

		public CLogMessage(LogLevelEnum logLevel,string msg)
			:this()
		{
			m_LogLevel = logLevel;
			m_Message = msg;
		}

		#region ILogMessage 成员

		public DateTime DateTime
		{
			get
			{
				return  m_DateTime;
			}
			set
			{
				m_DateTime = value;
			}
		}

		public LogLevelEnum LogType
		{
			get
			{
				return m_LogLevel;
			}
			set
			{
				m_LogLevel = value;
			}
		}

		public string Application
		{
			get
			{
				return m_Application;
			}
			set
			{
				m_Application = value;
			}
		}

		public string Message
		{
			get
			{
				return m_Message;
			}
			set
			{
				m_Message = value;
			}
		}

		#endregion

		public override string ToString()
		{
			return m_Message;
		}
	}
}
