/*
 * Carries the pad's Top coordinate at the moment it expands or collapses, for event handlers.
 */
using System;

namespace ZalmeDor.Workspace.Pad
{
	public class ColapsingEventArgs : EventArgs
	{
		private int m_Top;

		public ColapsingEventArgs()
		{
		}

		public ColapsingEventArgs(int top)
		{
			m_Top = top;
		}

		public int Top
		{
			get
			{
				return m_Top;
			}
			set
			{
				m_Top = value;
			}
		}
	}
}
