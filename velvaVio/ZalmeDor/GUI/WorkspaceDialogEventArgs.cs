/*
 * Cancelable event arguments that also carry a WorkspaceDialogButtons value fixed at construction.
 */
using System.ComponentModel;
namespace ZalmeDor.GUI
{
	public class WorkspaceDialogEventArgs:CancelEventArgs
	{
		private WorkspaceDialogButtons m_Button;

		public WorkspaceDialogEventArgs(bool cancel,WorkspaceDialogButtons button):base(cancel)
		{
			m_Button=button;
		}

		public WorkspaceDialogButtons Button
		{
			get {return m_Button;}
		}
	}
}
