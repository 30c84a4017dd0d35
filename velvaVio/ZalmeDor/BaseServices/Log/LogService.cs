/*
 * Logging service that wraps each message in a CLogMessage and hands it to every registered
 * provider. InitializeService starts a lowest-priority queue thread and registers two default
 * providers. Write with a level dispatches at once on the caller's thread, while Write with an
 * ILogMessage enqueues it for the queue thread. Both paths end in m_MsgQueue_OnQue, which locks
 * the provider list around each provider call. UnloadService stops the queue before closing the
 * providers.
 */
using System.Collections.Generic;
using System.Threading;
using System.Collections;

using ZalmeDor.Services;
using ZalmeDor.Log;
using ZalmeDor.Controls;

namespace ZalmeDor.BaseServices.Log
{
	public class LogService:AbstractService,ILogService
	{
		private ArrayList m_LogProviders=new ArrayList();
		private ZalmeDor.Controls.CQueuer<ZalmeDor.Log.ILogMessage> m_MsgQueue;

		public LogService()
		{
		}

		public override void InitializeService(ConfigCollection config)
		{
			base.InitializeService(config);
			// Once the flag is set, later calls return here, so no second queue thread or
			// duplicate providers are created.
			if (m_isInitialize)
				return;

			m_isInitialize=true;
			m_MsgQueue=new CQueuer<ILogMessage>(System.Threading.ThreadPriority.Lowest,"LOG_THREAD");
			m_MsgQueue.OnQue+=new QueuerEventHandler<ILogMessage>(m_MsgQueue_OnQue);
			m_MsgQueue.Start();

			AddLogProvider(new LogTextProvider());
			AddLogProvider(new LogVSIDEProvider());
			m_isInitialize=true;
		}
		
		public override void UnloadService()
		{
			m_MsgQueue.Stop();
			// Each pass removes the first provider before closing it, so the list still shrinks
			// when Close throws, and the catch lets the others close.
			while (m_LogProviders.Count>0)
			{
				try
				{
					ILogProvider prv=(ILogProvider)m_LogProviders[0];
					m_LogProviders.Remove(prv);
					prv.Close();
				}
				catch
				{
				}
			}
			
			base.UnloadService();
		}

		#region ILogService Members

		public void Info(string msg)
		{
			Write(msg,LogLevelEnum.Info);
		}

		public void Debug(string msg)
		{
			Write(msg,LogLevelEnum.Debug);
		}

		public void Warning(string msg)
		{
			Write(msg,LogLevelEnum.Warning);
		}

		public void Fatal(string msg)
		{
			Write(msg,LogLevelEnum.Fatal);
		}

		public void Error(string msg)
		{
			Write(msg,LogLevelEnum.Error);
		}

		public void Write(string msg,LogLevelEnum logLevel)
		{
			try
			{
				ILogMessage msgObj=new CLogMessage(logLevel,msg);
				// No queue hop here: the providers receive the message before Write returns.
				m_MsgQueue_OnQue(m_MsgQueue,msgObj);
			}
			catch
			{}
		}

		public void Write(ILogMessage iLogMessage)
		{
			try
			{
				// The message is dropped without error when the queue is not running, before
				// InitializeService or after UnloadService.
				m_MsgQueue.AddQue(iLogMessage);
			}
			catch{}
		}
		#endregion

		#region ILogService Members

		public void AddLogProvider(ILogProvider iLogProvider)
		{
			try
			{
				if (iLogProvider==null)
					return;
				// If Initialize throws, the catch skips the add, so that provider never receives
				// messages.
				if (!iLogProvider.IsInitialize)
					iLogProvider.Initialize();
				lock(m_LogProviders)
				{
					m_LogProviders.Add(iLogProvider);
				}
			}
			catch
			{}
		}

		#endregion
	
		private void m_MsgQueue_OnQue(ZalmeDor.Controls.CQueuer<ZalmeDor.Log.ILogMessage> sender, ZalmeDor.Log.ILogMessage queueObj)
		{
			try
			{
				ILogMessage msgObj=queueObj as ILogMessage;
				if (msgObj!=null)
					foreach(ILogProvider prv in m_LogProviders)
					{
						lock(m_LogProviders)
						{
							try
							{
							// A failing provider is caught on its own, so the remaining providers
							// still get the message.
							prv.Add(msgObj);
							}
							catch{}
						}
					}
			}
			catch
			{}
		}

	
	
	}
}
