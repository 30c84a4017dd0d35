/*
 * Main application window implementing IWorkspace. It keeps the lists of open views, pads and
 * config pads, and hands their display, the active window and dialog creation to an attachable
 * IWorkspaceLayout. PrepareToShow attaches a calreNiaLayout through calreNiaSingleton and builds
 * the main menu, status bar and icon from services in oXServices. ActivWindowChanged re-raises the
 * layout's event with this form as sender. Closing from the window frame goes through Exit's
 * confirmation box and CloseAllViews, and the IsClosing flag keeps Exit's own Close call from
 * asking twice.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using ZalmeDor.GUI;

using ZalmeDor.Services;
using static ZalmeDor.oXMultiLang;
using ZalmeDor.Controls;

#endregion

namespace ZalmeDor.Workspace
{
	public partial class calreNia: Form, ZalmeDor.GUI.IWorkspace
	{
		private ZalmeDor.GUI.IWorkspaceLayout	m_WorkspaceLayout;
		private bool					IsClosing;

		public calreNia()
		{
			InitializeComponent();

			MainMenuStrip = null;
			this.FormClosing += new FormClosingEventHandler(calreNia_FormClosing);
		}

		private void calreNia_Load(object sender, EventArgs e)
		{
			IMenuService ms = ZalmeDor.Services.oXServices.Services.GetService(typeof(IMenuService)) as IMenuService;
			MenuStrip mnuStrp = ms.BuildMainMenu("velvaVio");

			mnuStrp.Location = new System.Drawing.Point(0, 0);
			mnuStrp.Name = "menuStrip1";
			mnuStrp.Size = new System.Drawing.Size(1016, 24);
			mnuStrp.TabIndex = 2;
			mnuStrp.Text = "menuStrip1";
			Controls.Add(mnuStrp);
			mnuStrp.BackColor = Color.FromArgb(215, 215, 215);

			MainMenuStrip = mnuStrp;


			IStatusbarService ss = ZalmeDor.Services.oXServices.Services.GetService(typeof(IStatusbarService)) as IStatusbarService;
			Controls.Add(ss.Control);
			ss.SetMessage("Ready.");
		}

		void calreNia_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!IsClosing)
			{
				// Set before Exit so the FormClosing raised by Exit's own Close call skips this
				// block. If the user answers No or a view stays open, Exit returns false, the flag
				// drops back and the close is cancelled, so the next attempt asks again.
				IsClosing = true;
				IsClosing = Exit();
				e.Cancel = !IsClosing;
			}
		}

		#region IWorkspace Members
		public string Title
		{
			get
			{
				return this.Text;
			}
			set
			{
				this.Text = value;
			}
		}

		private WindowContentCollection m_Views = new WindowContentCollection();
		public WindowContentCollection Views
		{
			get
			{
				return m_Views;
			}
			set
			{
				m_Views = value;
			}
		}

		private PadContentCollection m_Pads = new PadContentCollection();
		public PadContentCollection Pads
		{
			get
			{
				return m_Pads;
			}
			set
			{
				m_Pads = value;
			}
		}

		public ZalmeDor.GUI.IWorkspaceLayout WorkspaceLayout
		{
			get
			{
				return m_WorkspaceLayout;
			}
			set
			{
				// The old layout is detached and unsubscribed before the swap so it stops raising
				// ActivWindowChanged here. Assigning null leaves no layout, and reassigning the
				// same instance detaches and then reattaches it.
				if (m_WorkspaceLayout != null)
				{
					m_WorkspaceLayout.Detach();
					m_WorkspaceLayout.ActivWindowChanged -= new EventHandler(m_WorkspaceLayout_ActivWindowChanged);
				}
				m_WorkspaceLayout = value;
				if (m_WorkspaceLayout != null)
				{
					m_WorkspaceLayout.Attach(this);
					m_WorkspaceLayout.ActivWindowChanged += new EventHandler(m_WorkspaceLayout_ActivWindowChanged);
				}
			}

		}

		public ZalmeDor.GUI.IWorkspaceWindow ActivWindow
		{
			get
			{
				// Both accessors dereference the layout, so one must be set before they are used.
				return m_WorkspaceLayout.ActivWindow;
			}
			set
			{
				m_WorkspaceLayout.ActivWindow = value;
			}
		}

		public ZalmeDor.GUI.IWorkspaceWindow ShowView(ZalmeDor.GUI.IWindowContent widowContent)
		{
			// Like ActivWindow this needs a layout; the view is recorded in m_Views before the
			// layout shows it, then its WorkspaceWindow is selected and returned.
			m_Views.Add(widowContent);
			m_WorkspaceLayout.ShowView(widowContent);
			widowContent.WorkspaceWindow.SelectWindow();
			return widowContent.WorkspaceWindow;
		}

		public void ShowPad(ZalmeDor.GUI.IPadContent padContent)
		{
			m_Pads.Add(padContent);
			// Reading Control.Handle creates the pad control's window handle if it does not exist
			// yet.
			Console.WriteLine(padContent.Control.Handle);
			
			if (m_WorkspaceLayout != null)
			{
				m_WorkspaceLayout.ShowPad(padContent);
			}
		}

		public void CloseView(ZalmeDor.GUI.IWindowContent windowContent)
		{
			// Only drops the view from m_Views; Exit relies on this list being empty after
			// CloseAllViews.
			m_Views.Remove(windowContent);
		}

		public void CloseAllViews()
		{
			// Each successful CloseWindow must change ActivWindow or the loop repeats on the same
			// window; a false return stops the loop and leaves the remaining views open.
			while (ActivWindow != null)
			{
				if(!ActivWindow.CloseWindow())
					break;
			}
		}

		public void RedrawAllComponents()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public event EventHandler ActivWindowChanged;


		#endregion

		#region IConfigService Members

		/// <summary>
		/// Adds ConfigPad to collection
		/// </summary>
		/// <param name="configPath">Where should ConfigPad be showed</param>
		/// <param name="configPad">
		/// ConfigPad itself
		/// </param>
		public void AddConfigPad(string configPath, IConfigPad configPad)
		{
			m_ConfigPads.Add(configPath, configPad);
		}


		private ConfigPadCollection m_ConfigPads = new ConfigPadCollection();
		public ConfigPadCollection ConfigPads
		{
			get
			{
				return m_ConfigPads;
			}
		}

		#endregion


		public bool Exit()
		{
			// Answering No keeps the form open without touching any views.
			if (MessageBox.Show(this, oXMultiLang.Language.GetString("STR_Izlez_Potvrda"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return false;
			}
			this.CloseAllViews();
			// True is returned only when the user confirmed and no view is left open.
			if (m_Views.Count <= 0)
			{
				IsClosing = true;
				Close();
                return true;
			}
            return false;
		}

		public void PrepareToShow()
		{
			calreNiaLayout wl = new calreNiaLayout();
			// The layout goes to the workspace held by calreNiaSingleton, whose WorkspaceLayout
			// setter attaches it and subscribes to its active-window event.
			GUI.calreNiaSingleton.WorkSpace.WorkspaceLayout = wl;

			IMenuService ms = ZalmeDor.Services.oXServices.Services.GetService(typeof(IMenuService)) as IMenuService;
			MenuStrip mnuStrp = ms.BuildMainMenu("velvaVio");
			
			mnuStrp.Location = new System.Drawing.Point(0, 0);
			mnuStrp.Name = "menuStrip1";
			mnuStrp.Size = new System.Drawing.Size(1016, 24);
			mnuStrp.TabIndex = 2;
			mnuStrp.Text = "menuStrip1";
			Controls.Add(mnuStrp);
			mnuStrp.BackColor = Color.FromArgb(215, 215, 215);

			MainMenuStrip = mnuStrp;


			IStatusbarService ss = ZalmeDor.Services.oXServices.Services.GetService(typeof(IStatusbarService)) as IStatusbarService;
			Controls.Add(ss.Control);
			ss.SetMessage("Ready.");

			IResourceService RS = oXServices.Services.GetService(typeof(IResourceService)) as IResourceService;
			Icon = RS.GetIcon("ICO_MainApp");
		}

		private void m_WorkspaceLayout_ActivWindowChanged(object sender, EventArgs e)
		{
			OnActiveWindowChange();
		}

		protected void OnActiveWindowChange()
		{
			if (ActivWindowChanged != null)
			{
				ActivWindowChanged(this, EventArgs.Empty);
			}
		}
		#region IWorkspace Members

		public System.Drawing.Icon MainAppIcon
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}
		public Form MainForm
		{
			get
			{
				return this;
			}
		}


		/// <summary>
		/// Create a dialog form with the content of dialog inside.
		/// </summary>
		/// <param name="dialogContent">
		/// A <see cref="ZalmeDor.GUI.IDialogContent"/>
		/// </param>
		/// <returns>
		/// A <see cref="ZalmeDor.GUI.IWorkspaceDialog"/>
		/// </returns>
		public ZalmeDor.GUI.IWorkspaceDialog CreateDialog(ZalmeDor.GUI.IDialogContent dialogContent)
		{
			// Without a layout, a plain WorkspaceDialog wraps the content.
			if(m_WorkspaceLayout != null)
			{
				return m_WorkspaceLayout.CreateDialog(dialogContent);
			}
			return CreateDialogInternal(dialogContent);
		}

		#endregion

		#region IWorkspace Members

		public ZalmeDor.GUI.IWorkspaceDialog CreateDialogInternal(ZalmeDor.GUI.IDialogContent dialogContent)
		{
			return new WorkspaceDialog(dialogContent);
		}

		#endregion

		#region IWorkspace Members

		public string WorkspaceTitle
		{
			get
			{
				// Unlike Title, which is the window caption, this is the text of the label in the
				// top title panel.
				return lblWorkspaceTitle.Text;
			}
			set
			{
				lblWorkspaceTitle.Text=value;
			}
		}

		#endregion
	}
}
