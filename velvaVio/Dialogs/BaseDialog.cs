using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.GUI;

namespace velvaVio.Dialogs
{
	// extends UserControl. No visual inheritance.
	public class BaseDialog : UserControl, IDialogContent
	{
		private ZalmeDor.GUI.IWorkspaceDialog _wsdialog;

		protected BaseDialog()
		{
			//
			// This call is required by the Windows Form Designer.
			//
			InitializeComponent();

		}

		~BaseDialog() { }
		#region Properties
		/// <summary>
		/// Lets hosts use the dialog as a plain Control.
		/// </summary>
		public System.Windows.Forms.Control Control
		{
			get { return this; }
		}
		// THIS is the "Dialog" object
		// MUST be setted by extender, since nothing gets INSIDE automatically
		public ZalmeDor.GUI.IWorkspaceDialog WorkspaceDialog
		{
			get { return _wsdialog; }
			set
			{
				// Detach from the previous dialog first, so its closing events no longer reach
				// this control. Assigning the same dialog again removes and then re-adds, so
				// handlers are never doubled.
				if (_wsdialog != null)
				{
					// unsubscribe from previous
					_wsdialog.WorkspaceDialogClosing -= new WorkspaceDialogEventHandler(_wsdialog_WorkspaceDialogClosing);
					_wsdialog.WorkspaceDialogClosed -= new EventHandler(_wsdialog_WorkspaceDialogClosed);
				}
				_wsdialog = value;
				if (_wsdialog != null)
				{
					// subscribe current
					_wsdialog.WorkspaceDialogClosing += new WorkspaceDialogEventHandler(_wsdialog_WorkspaceDialogClosing);
					_wsdialog.WorkspaceDialogClosed += new EventHandler(_wsdialog_WorkspaceDialogClosed);
				}

				// Raised on every assignment, including null and the same dialog.
				OnWorkspaceDialogChanged();
			}
		}

		/// <summary>
		/// Host events are forwarded to the virtual hooks, so extenders override them instead of
		/// subscribing.
		/// </summary>
		void _wsdialog_WorkspaceDialogClosed(object sender, EventArgs e)
		{
			OnWorkspaceDialogClosed();
		}

		void _wsdialog_WorkspaceDialogClosing(object sender, WorkspaceDialogEventArgs e)
		{
			OnWorkspaceDialogClosing(e);
		}
		public virtual Size DialogSize
		{
			get { return new System.Drawing.Size(Width, Height); }
		}
		#endregion
		#region Methods
		/// <summary>
		/// Through IDisposable only OnDialogContentDispose runs; Dispose(bool) is reached through
		/// the control's own Dispose.
		/// </summary>
		void IDisposable.Dispose()
		{
			OnDialogContentDispose();
		}
		#endregion
		#region VirtMethods
		/// <summary>
		/// When WorkspaceDialog object is set. You can take over events and changed properties
		/// </summary>
		protected virtual void OnWorkspaceDialogChanged()  { }
		protected virtual void OnWorkspaceDialogClosing(WorkspaceDialogEventArgs e) { }
		protected virtual void OnWorkspaceDialogClosed() { }
		protected virtual void OnDialogContentDispose() { }
		#endregion 
		#region Disposal
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region UserFormDesigned code
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.AutoScaleMode = AutoScaleMode.None;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
			Font = new System.Drawing.Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0xcc)));
			Name = "ucBaseDialog";

			this.ResumeLayout(false);
		}

		#endregion

	}

	/// <summary>
	/// The name the dialogs of oXVod.Dialogs give this base.
	/// </summary>
	public class ucBaseDialog : BaseDialog
	{
		protected ucBaseDialog() { }
	}
}
