/*
 * Writes log messages as text to one file. Initialize opens the writer and records a start
 * message. Add turns each message that passes the level check into a Date/Application/Type/Message
 * block. Close records an end message and then releases the writer.
 */
namespace ZalmeDor.BaseServices.Log
{
	using System;
	using System.IO;
	using ZalmeDor;
	using ZalmeDor.Log;

	public class LogTextProvider : AbstractLogProvider
	{
		#region Comments
		///<summary>base class for a log Provider</summary>
		#endregion

		#region "Private variables"
		private TextWriter m_Writer;

		#region "Private constants"
		private string m_LogFile = "oXLog.txt";

		#endregion

		#endregion

		#region "Public methods"

		#region "Constructors"
		public LogTextProvider()
		{
		}


		public override void Initialize()
		{
			m_IsInitialize = true;
			m_LogLevel = LogLevelEnum.All;
			m_Name = "Text Log";
			// Append is false, so every Initialize overwrites the file from the previous run.
			m_Writer = new StreamWriter("C:\\" + m_LogFile, false);

			ILogMessage _logMsg = new CLogMessage(LogLevelEnum.Info, "Start loggin...");
			this.Add(_logMsg);

		}

		public override void Add(ILogMessage iLogMessage)
		{
			try
			{
				// Check if the log is enable
				if (!this.CheckLevel(iLogMessage.LogType)) return;

				string theLine = "\nDate: {0}\nApplication: {1}\nType: {2}\nMessage: {3}\n";
				string logLine = string.Format(theLine, iLogMessage.DateTime, iLogMessage.Application, iLogMessage.LogType, iLogMessage.Message);

				// Write the log
				this.m_Writer.WriteLine(logLine);

				// Flushing after each entry keeps the file current even if Close is never reached.
				// Any exception is swallowed, including one from a null writer before Initialize
				// or after Close.
				this.m_Writer.Flush();

			}
			catch
			{
				// I cannot do nada
			}
		}


		public override void Close()
		{
			ILogMessage _logMsg = new CLogMessage(LogLevelEnum.Info, "End loggin...");
			this.Add(_logMsg);

			try
			{
				m_Writer.Flush();
				m_Writer.Close();
				m_Writer.Dispose();
				m_Writer = null;
			}
			catch
			{
				// I cannot do nada
			}
		}


		#endregion

		#endregion
	}
}
