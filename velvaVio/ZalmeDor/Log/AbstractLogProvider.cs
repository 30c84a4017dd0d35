/*
 * Base for log providers that holds a name, an initialization flag and a level mask defaulting to
 * All; subclasses implement Initialize, Add and Close and can filter with CheckLevel.
 */
using System.ComponentModel;

namespace ZalmeDor.Log
{
	public abstract class AbstractLogProvider : Component, ILogProvider
	{
		protected bool m_IsInitialize;
		protected LogLevelEnum m_LogLevel = LogLevelEnum.All;
		protected string m_Name = string.Empty;

		public AbstractLogProvider()
		{
		}

		public abstract void Initialize();

		public abstract void Add(ILogMessage iLogMessage);

		public abstract void Close();

		public virtual bool IsInitialize
		{
			get
			{
				return m_IsInitialize;
			}
		}

		public virtual LogLevelEnum LogLevel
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

		public virtual string Name
		{
			get
			{
				return m_Name;
			}
		}

		/// <summary>
		/// Treats the levels as bit flags: a message passes only when every bit of its level is
		/// also set in LogLevel.
		/// </summary>
		protected virtual bool CheckLevel(LogLevelEnum logLevel)
		{
			if((LogLevel & logLevel) == logLevel)
			{
				return true;
			}
			return false;
		}
	}
}
