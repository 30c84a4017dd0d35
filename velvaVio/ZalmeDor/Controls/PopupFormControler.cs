/*
 * Drop-down button that opens an IPopupForm and offers a context menu of search modes and
 * caller-registered commands, plus a radio button carrying a CBindingControl. Assigning PopupForm
 * hooks the parent control's EnabledChanged and KeyDown, so the button follows the parent's
 * enabled state and keyboard presses can push it; it then rebuilds the menu. The menu gets a
 * search-all item when a form is set, by-value and by-name items when the form is an
 * IBindSourcePopup, then one item per registered command. A command item's Tag leads back to its
 * MethodInvoker.
 */
using ZalmeDor.Controls.Popup;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZalmeDor.Controls
{
	#region PopupFormControler
	public class PopupFormControler : DropDownButton
	{
		#region IContainer
		private System.ComponentModel.IContainer components;
		#endregion

		#region IContainer Dispose
		private ImageList m_ImageList;
		private ContextMenu m_ContexMenu;

		protected override void Dispose(bool disposing)
		{
			if (disposing && 
				components != null)
				((IDisposable)components).Dispose();

			base.Dispose (disposing);
		}
		#endregion

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupFormControler));
			this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_ImageList
			// 
			this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
			this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ImageList.Images.SetKeyName(0, "Search 16x16x256.ico");
			this.m_ImageList.Images.SetKeyName(1, "Search 16x16x256.ico");
			this.m_ImageList.Images.SetKeyName(2, "Search 16x16x256.ico");
			this.m_ImageList.Images.SetKeyName(3, "Search 16x16x256.ico");
			// 
			// PopupFormControler
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PopupFormControler";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The commands are the keys, so adding a key already present makes Dictionary.Add throw
		/// before any menu item is built.
		/// </summary>
		private Dictionary<CPopupCommand,MethodInvoker> m_Commands=new Dictionary<CPopupCommand,MethodInvoker>();
		public PopupFormControler()
		{
			InitializeComponent();

			// Until PopupForm is set, this menu is never assigned to ContextMenu, but AddCommand
			// still appends items to it.
			m_ContexMenu=new ContextMenu();

			this.ImageIndex = 0;
			this.ImageList = this.m_ImageList;
			this.TabStop = false;
		}

		private void miNaziv_Click(object sender, EventArgs e)
		{
			if (m_PopupForm!=null&&m_PopupForm is IBindSourcePopup)
				(m_PopupForm as IBindSourcePopup).ShowByDataMember();
		}

		private void miSifra_Click(object sender, EventArgs e)
		{
			if (m_PopupForm!=null&&m_PopupForm is IBindSourcePopup)
				(m_PopupForm as IBindSourcePopup).ShowByValueMember();
		}
		private void miSite_Click(object sender, EventArgs e)
		{
			if (m_PopupForm!=null)
				m_PopupForm.Show();
		}
		
		private IPopupForm m_PopupForm;

		public IPopupForm PopupForm
		{
			get { return m_PopupForm; }
			set {
				this.m_PopupForm=value;
				// Parent events are hooked only when the new form has a ParentControl; the menu is
				// rebuilt either way.
				if (m_PopupForm!=null&&m_PopupForm.ParentControl!=null)
				{
					m_PopupForm.ParentControl.EnabledChanged += new EventHandler(ParentControl_EnabledChanged);
					m_PopupForm.ParentControl.KeyDown+=new KeyEventHandler(ParentControl_KeyDown);
				}
				this.OnPopupFormChanged();
			}
		}

		private void ParentControl_KeyDown(object sender, KeyEventArgs e)
		{
			
			switch(e.KeyCode)
			{
				// PageDown alone, or Down with Control as the only modifier, pushes the button.
				case Keys.PageDown:
				Pushed = true;
				break;
				case Keys.Down:
					if (ModifierKeys==Keys.Control)
						Pushed = true;
				break;
			}
		}

		private void OnPopupFormChanged()
		{
			this.BuildContexMenu();
		}

		private void BuildContexMenu()
		{
			// The old menu is emptied. A non-null form then gets a fresh menu, while a null form
			// reuses the emptied one, so that menu ends up holding only the commands.
			this.m_ContexMenu.MenuItems.Clear();
			if (m_PopupForm!=null)
			{
				m_ContexMenu = new ContextMenu();
				MenuItem SiteItem = new MenuItem(oXMultiLang.Language.GetString("STR_Search_all"));
				SiteItem.Click += new EventHandler(miSite_Click);
				m_ContexMenu.MenuItems.Add(SiteItem);
			}
			if(m_PopupForm is IBindSourcePopup)
			{
				MenuItem SifraItem=new MenuItem(oXMultiLang.Language.GetString("STR_Search_BySifra"));
				SifraItem.Click+=new EventHandler(miSifra_Click);
				m_ContexMenu.MenuItems.Add(SifraItem);
				
				MenuItem NazivItem=new MenuItem(oXMultiLang.Language.GetString("STR_Search_ByIme"));
				NazivItem.Click+=new EventHandler(miNaziv_Click);
				m_ContexMenu.MenuItems.Add(NazivItem);
			}
			// Commands go last, in the dictionary's enumeration order, each tagged with its
			// CPopupCommand for miCommand_Click.
			foreach(CPopupCommand item in m_Commands.Keys)
			{
				MenuItem com=new MenuItem(item.MultiLangName);
				com.Tag=item;
				com.Click+=new EventHandler(miCommand_Click);
                m_ContexMenu.MenuItems.Add(com);
			}
			ContextMenu=m_ContexMenu;
		}

		private void ParentControl_EnabledChanged(object sender, EventArgs e)
		{
			if(m_PopupForm!=null&&m_PopupForm.ParentControl!=null)
			this.Enabled=m_PopupForm.ParentControl.Enabled;
		}

		protected override void OnPushedChanged()
		{
			if (m_PopupForm!=null&&m_PopupForm.ParentControl!=null)
			{
			// A disabled parent, or a read-only TextBox parent, undoes the push by flipping
			// m_Pushed back and skips the base handler.
			if (!m_PopupForm.ParentControl.Enabled)
			{
				m_Pushed = !m_Pushed;
				return;
			}
			if (m_PopupForm.ParentControl is TextBox && (m_PopupForm.ParentControl as TextBox).ReadOnly)
			{
				m_Pushed = !m_Pushed;
				return;
			}
			}
			base.OnPushedChanged ();
		}
		public void AddCommand(string commandName,MethodInvoker method)
		{
			CPopupCommand comm=new CPopupCommand();
			comm.Name=commandName;
			AddCommand(comm,method);
		}
		public void AddCommand(CPopupCommand command,MethodInvoker method)
		{
			m_Commands.Add(command,method);
			// m_ContexMenu is set in the constructor, so the item is appended at once. A later
			// rebuild recreates it from m_Commands, so it still appears only once.
			if (m_ContexMenu!=null)
			{
				MenuItem com=new MenuItem(command.MultiLangName);
				com.Tag=command;
				com.Click+=new EventHandler(miCommand_Click);
				m_ContexMenu.MenuItems.Add(com);
			}
		}
		private void miCommand_Click(object sender, EventArgs e)
		{
			MenuItem item=sender as MenuItem;
			CPopupCommand com=item.Tag as CPopupCommand;
			// Tag holds the CPopupCommand that served as the dictionary key when the item was
			// built.
			MethodInvoker method=m_Commands[com];
			if (method!=null)
				method();
		}
		
	}
	#endregion

	/// <summary>
	/// Radio button whose Checked property is tied to a CBindingControl created in the constructor.
	/// </summary>
	public class BindRadioButoon:oXradioButton,ISupportBinding
	{
		#region Colection emplate
		
		public BindRadioButoon()
		{
			InitializeComponent();
			m_iBindingControl=new CBindingControl(this, "Checked");
		}
		private CBindingControl m_iBindingControl;
		private System.ComponentModel.IContainer components;

		#region ISupportBinding Members
		/// <summary>
		/// Hidden from designer serialization, so the instance built in the constructor is not
		/// written into form code.
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CBindingControl iBindingControl
		{
			get{return m_iBindingControl;}
			set{m_iBindingControl=value;}
		}
		#endregion

		
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
			
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
