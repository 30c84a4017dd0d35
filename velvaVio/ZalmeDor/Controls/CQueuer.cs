/*
 * Single-consumer work queue running on its own named background thread. AddQue enqueues under a
 * lock on the queue and sets an auto-reset event. The thread waits on a stop event and that queue
 * event, and on each wake it drains the queue, raising OnQue for each item outside the lock. Start
 * must run first, since AddQue drops items while no thread or queue exists. Stop signals the
 * thread, waits briefly, nulls the shared queue and events, and aborts a thread that is still
 * alive.
 */
using System;
using System.Threading;
using System.Collections.Generic;

namespace ZalmeDor.Controls
{
	public delegate void QueuerEventHandler<TObj> (CQueuer<TObj> sender,TObj queueObj);

	public class CQueuer <TObj>:IDisposable
	{
		protected  Thread m_Thread;
		private AutoResetEvent m_StopEvent;
		private AutoResetEvent m_QueEvent;
		protected Queue<TObj> m_Queue;
		public event QueuerEventHandler<TObj> OnQue;
		protected ThreadPriority m_ThreadPriority;
		protected string m_Name="QUEUER_THREAD";

		public CQueuer()
		{}
		public CQueuer(ThreadPriority thredPriority)
		{
			m_ThreadPriority=thredPriority;
		}
		public CQueuer(ThreadPriority thredPriority,string name)
			: this(thredPriority)
		{
			this.m_Name=name;
		}
		~CQueuer()
		{
			try
			{
				Stop();
			}
			catch(Exception)
			{}
		}
		public void Start()
		{
			if (m_Thread==null)
			{
				Thread thread=new Thread(OnThread);
				thread.Priority=m_ThreadPriority;
				thread.Name=m_Name;

				// The events and queue are set before the thread starts, so the thread never reads
				// them still null.
				AutoResetEvent abortEvent=new AutoResetEvent(false);
				AutoResetEvent queuer=new AutoResetEvent(false);
				m_Queue=new Queue<TObj>();

				m_StopEvent=abortEvent;
				m_QueEvent=queuer;
				thread.Start();
				m_Thread=thread;

			}
			

		}
		public void Stop()
		{
			if(m_Thread!=null){
				if (m_StopEvent!=null)
					m_StopEvent.Set();
				// The wait is bounded at 500 ms so a slow OnQue handler cannot block Stop; a
				// thread still running after that is aborted below.
				m_Thread.Join(500);
				

				if (m_Queue!=null)
					m_Queue.Clear();
				
				m_StopEvent=null;
				m_QueEvent=null;
				m_Queue=null;

				if (m_Thread.IsAlive)
					m_Thread.Abort();
				
				m_Thread=null;
			}
			
		}
		

		private void OnThread()
		{
			try
			{
				AutoResetEvent[] WaitObjects = new AutoResetEvent[2];
				WaitObjects[0] = m_StopEvent;
				WaitObjects[1] = m_QueEvent;

				while(true)
				{
					// When both events are set, WaitAny reports the lowest index, so a stop wins
					// over pending items.
					int obj = WaitHandle.WaitAny(WaitObjects);
					if (obj == 0)
					{
						break;
					}

					bool noObje=false;
					// Several Sets before a wake collapse into one signal, so each wake keeps
					// draining until Dequeue throws on the empty queue.
					while (!noObje)
					{
						try
						{
							TObj queueObj;
							lock (m_Queue)
								queueObj = m_Queue.Dequeue();
							if (OnQue!=null)
								OnQue(this, queueObj);
						}
						catch (InvalidOperationException)
						{
							noObje=true;
						}
						catch(Exception)
						{
							// An exception from an OnQue handler also ends this drain; items still
							// queued wait for the next AddQue signal.
							noObje=true;
						}
					}
				
				}
			}
			catch(Exception)
			{}
		}

		public virtual void AddQue(TObj o)
		{
			// Items added before Start or after Stop are silently dropped.
			if (m_Thread!=null&&m_Queue!=null)
				lock(m_Queue)
				{
					m_Queue.Enqueue(o);
					m_QueEvent.Set();
				}
		}



		public void ClearQue()
		{
			if (m_Queue!=null)
			lock(m_Queue)
				m_Queue.Clear();
		}
		#region IDisposable Members

		public virtual void Dispose()
		{
			try
			{
				ClearQue();
				Stop();
			}
			catch (Exception)
			{ }
		}

		#endregion
	}
}
