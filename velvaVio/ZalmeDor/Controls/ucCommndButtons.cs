/*
 * A five-button command strip for record editing. The buttons sit docked left inside one panel.
 * OnLoad swaps in images from a resource service when one is registered, sets localized tooltips,
 * and routes each panel child's Click to one dispatcher that raises the matching public event. The
 * Allow properties show or hide single buttons, EditNavigate hands the same button instances to an
 * edit-navigation object, and GetCommandButton returns them by command name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#region Added from designer
using System.ComponentModel;
using static ZalmeDor.oXLog;
using ZalmeDor.Services;
#endregion

namespace ZalmeDor.Controls
{
	/// <summary>
	/// Toolbar of five command buttons that raises one event per button, always with this control
	/// as sender rather than the clicked button.
	/// </summary>
	public class ucCommndButtons : UserControl
	{
		/// <summary>
		/// Owns the ToolTip created in InitializeComponent, so Dispose releases it along with this
		/// container.
		/// </summary>
		private global::System.ComponentModel.IContainer components;
		private cmdButton lblNew;
		private cmdButton lblEdit;
		private cmdButton lblCancel;
		private Panel panel1;
		private cmdButton lblSave;
		private cmdButton lblDelete;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Add order sets the layout: with DockStyle.Left the last-added control docks first, so
		/// the buttons run New, Delete, Edit, Save, Cancel, matching X positions 0, 32, 64, 96 and
		/// 128. The 161-px panel fits five 32-px buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCommndButtons));
			this.lblNew = new cmdButton();
			this.lblEdit = new cmdButton();
			this.lblCancel = new cmdButton();
			this.panel1 = new Panel();
			this.lblSave = new cmdButton();
			this.lblDelete = new cmdButton();
			this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblNew
			// 
			this.lblNew.BackgroundImage = (System.Drawing.Image)(resources.GetObject("lblNew.BackgroundImage"));
			this.lblNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.lblNew.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblNew.Dock = DockStyle.Left;
			this.lblNew.Image = (System.Drawing.Image)(resources.GetObject("lblNew.Image"));
			this.lblNew.Location = new System.Drawing.Point(0, 0);
			this.lblNew.Name = "lblNew";
			this.lblNew.Size = new System.Drawing.Size(32, 30);
			this.lblNew.TabIndex = 0;
			this.lblNew.MouseEnter += new EventHandler(lblNew_MouseEnter);
			this.lblNew.MouseLeave += new EventHandler(lblNew_MouseLeave);
			// 
			// lblEdit
			// 
			this.lblEdit.BackgroundImage = (System.Drawing.Image)(resources.GetObject("lblEdit.BackgroundImage"));
			this.lblEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.lblEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblEdit.Dock = DockStyle.Left;
			this.lblEdit.Image = (System.Drawing.Image)(resources.GetObject("lblEdit.Image"));
			this.lblEdit.Location = new System.Drawing.Point(64, 0);
			this.lblEdit.Name = "lblEdit";
			this.lblEdit.Size = new System.Drawing.Size(32, 30);
			this.lblEdit.TabIndex = 2;
			this.lblEdit.MouseEnter += new EventHandler(lblNew_MouseEnter);
			this.lblEdit.MouseLeave += new EventHandler(lblNew_MouseLeave);
			// 
			// lblCancel
			// 
			this.lblCancel.BackgroundImage = (System.Drawing.Image)(resources.GetObject("lblCancel.BackgroundImage"));
			this.lblCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblCancel.Dock = DockStyle.Left;
			this.lblCancel.Image = (System.Drawing.Image)(resources.GetObject("lblCancel.Image"));
			this.lblCancel.Location = new System.Drawing.Point(128, 0);
			this.lblCancel.Name = "lblCancel";
			this.lblCancel.Size = new System.Drawing.Size(32, 30);
			this.lblCancel.TabIndex = 4;
			this.lblCancel.MouseEnter += new EventHandler(lblNew_MouseEnter);
			this.lblCancel.MouseLeave += new EventHandler(lblNew_MouseLeave);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblCancel);
			this.panel1.Controls.Add(this.lblSave);
			this.panel1.Controls.Add(this.lblEdit);
			this.panel1.Controls.Add(this.lblDelete);
			this.panel1.Controls.Add(this.lblNew);
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(161, 30);
			this.panel1.TabIndex = 5;
			// 
			// lblSave
			// 
			this.lblSave.BackgroundImage = (System.Drawing.Image)(resources.GetObject("lblSave.BackgroundImage"));
			this.lblSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblSave.Dock = DockStyle.Left;
			this.lblSave.Image = (System.Drawing.Image)(resources.GetObject("lblSave.Image"));
			this.lblSave.Location = new System.Drawing.Point(96, 0);
			this.lblSave.Name = "lblSave";
			this.lblSave.Size = new System.Drawing.Size(32, 30);
			this.lblSave.TabIndex = 3;
			this.lblSave.MouseEnter += new EventHandler(lblNew_MouseEnter);
			this.lblSave.MouseLeave += new EventHandler(lblNew_MouseLeave);
			// 
			// lblDelete
			// 
			this.lblDelete.BackgroundImage = (System.Drawing.Image)(resources.GetObject("lblDelete.BackgroundImage"));
			this.lblDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDelete.Dock = DockStyle.Left;
			this.lblDelete.Image = (System.Drawing.Image)(resources.GetObject("lblDelete.Image"));
			this.lblDelete.Location = new System.Drawing.Point(32, 0);
			this.lblDelete.Name = "lblDelete";
			this.lblDelete.Size = new System.Drawing.Size(32, 30);
			this.lblDelete.TabIndex = 1;
			this.lblDelete.MouseEnter += new EventHandler(lblNew_MouseEnter);
			this.lblDelete.MouseLeave += new EventHandler(lblNew_MouseLeave);
			// 
			// ucCommndButtons
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "ucCommndButtons";
			this.Size = new System.Drawing.Size(163, 30);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Tooltip texts are assigned in OnLoad, not here, because they come from the language
		/// lookup.
		/// </summary>
		private ToolTip m_ToolTip;

		/// <summary>
		/// Raised only by con_Click, with this control as sender and EventArgs.Empty, and only when
		/// a handler is attached.
		/// </summary>
		public event EventHandler CancleButtonClick;
		public event EventHandler DeleteButtonClick;
		public event EventHandler EditButtonClick;
		public event EventHandler NewButtonClick;
		public event EventHandler SaveButtonClick;

		public ucCommndButtons()
		{
			InitializeComponent();

			// Set after InitializeComponent, so it overrides any Dock value the designer applied
			// to this control.
			this.Dock = DockStyle.Left;
			// Delete starts hidden; callers must opt in through AllowDelete.
			AllowDelete = false;
			// GetCommandButton hands these out as IButtonControl, so each carries its DialogResult
			// with it.
			lblSave.DialogResult = DialogResult.OK;
			lblCancel.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Click dispatch and the ParentChanged hook are attached here rather than in the
		/// constructor, so no button events reach subscribers until the control has loaded.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
            oXLog.Log.Info("ucCommndButtons 1");

            // If the service is not registered, the images loaded in InitializeComponent stay in
            // place.
            Services.IResourceService resources = (Services.IResourceService)oXServices.Services.GetService(typeof(Services.IResourceService));
			if (resources != null)
			{
				lblCancel.Image = resources.GetBitmap("BMP_Cancel_Button");
				lblDelete.Image = resources.GetBitmap("BMP_Delete_Button");
				lblEdit.Image = resources.GetBitmap("BMP_Edit_Button");
				lblNew.Image = resources.GetBitmap("BMP_New_Button");
                lblSave.Image = resources.GetBitmap("BMP_Save_Button");
                oXLog.Log.Info("ucCommndButtons 2");
			}

			// Tooltips are looked up by key on every load, whether or not the resource service was
			// found.
			m_ToolTip.SetToolTip(lblCancel, oXMultiLang.Language.GetString("STR_Tooltip_Cancel_Button"));
			m_ToolTip.SetToolTip(lblDelete, oXMultiLang.Language.GetString("STR_Tooltip_Delete_Button"));
			m_ToolTip.SetToolTip(lblEdit, oXMultiLang.Language.GetString("STR_Tooltip_Edit_Button"));
			m_ToolTip.SetToolTip(lblNew, oXMultiLang.Language.GetString("STR_Tooltip_New_Button"));
			m_ToolTip.SetToolTip(lblSave, oXMultiLang.Language.GetString("STR_Tooltip_Save_Button"));
            oXLog.Log.Info("ucCommndButtons 3");
			// Set events
			foreach (Control con in panel1.Controls)
			{
				con.GotFocus += new EventHandler(lblNew_MouseEnter);
				con.LostFocus += new EventHandler(lblNew_MouseLeave);
				con.Click += new EventHandler(con_Click);
			}
			// Hooked after load, so a parent assigned before OnLoad gets no ForeColor update until
			// the parent changes again.
			this.ParentChanged += new EventHandler(ucCommndButtons_ParentChanged);
		}

		/// <summary>
		/// Matches by reference against the button fields; a sender that is not one of them raises
		/// nothing.
		/// </summary>
		void con_Click(object sender, EventArgs e)
		{
			// Compares by reference against the fields, so only the five buttons built in
			// InitializeComponent can match.
			if (sender == lblCancel)
			{
				if (CancleButtonClick != null)
					CancleButtonClick(this, EventArgs.Empty);
			}
			else if (sender == lblDelete)
			{
				if (DeleteButtonClick != null)
					DeleteButtonClick(this, EventArgs.Empty);
			}
			else if (sender == lblEdit)
			{
				if (EditButtonClick != null)
					EditButtonClick(this, EventArgs.Empty);
			}
			else if (sender == lblNew)
			{
				if (NewButtonClick != null)
					NewButtonClick(this, EventArgs.Empty);
			}
			else if (sender == lblSave)
			{
				if (SaveButtonClick != null)
					SaveButtonClick(this, EventArgs.Empty);
			}
		}

		void ucCommndButtons_ParentChanged(object sender, EventArgs e)
		{
			if (Parent != null)
			{
				foreach(Control con in panel1.Controls)
				{
					// Runs only when the parent changes, so a later change to the parent's
					// BackColor is not picked up.
					con.ForeColor = Parent.BackColor;
				}
			}
		}

		oXEditNavigateEx m_EditNavigate;
		/// <summary>
		/// Write-only. The controller receives the live button objects and can change their state
		/// directly; passing null only clears the stored reference.
		/// </summary>
		public oXEditNavigateEx EditNavigate
		{
			set
			{
				m_EditNavigate = value;
				if (m_EditNavigate != null)
				{
					m_EditNavigate.CancelButton = lblCancel;
					m_EditNavigate.DeleteButton = lblDelete;
					m_EditNavigate.EditButton = lblEdit;
					m_EditNavigate.NewButton = lblNew;
					m_EditNavigate.SaveButton = lblSave;

					// Only ever enables Cancel and Save; when the controller is in neither mode,
					// their current Enabled state is left as it is.
					if (m_EditNavigate.IsNew || m_EditNavigate.IsEditMode)
					{
						lblCancel.Enabled = true;
						lblSave.Enabled = true;
					}
				}
			}
            
		}

		/// <summary>
		/// Each Allow property maps to Visible, so a hidden button frees its docked slot and the
		/// others close up. The getter reads false whenever this control or any parent is hidden,
		/// even if the button is set visible.
		/// </summary>
		public bool AllowNew
		{
			get
			{
				return lblNew.Visible;
			}
			set
			{
				lblNew.Visible = value;
			}
		}

		public bool AllowEdit
		{
			get
			{
				return lblEdit.Visible;
			}
			set
			{
				lblEdit.Visible = value;
			}
		}

		public bool AllowDelete
		{
			get
			{
				return lblDelete.Visible;
			}
			set
			{
				lblDelete.Visible = value;
			}
		}

		public bool AllowSave
		{
			get
			{
				return lblSave.Visible;
			}
			set
			{
				lblSave.Visible = value;
			}
		}

		public bool AllowCancel
		{
			get
			{
				return lblCancel.Visible;
			}
			set
			{
				lblCancel.Visible = value;
			}
		}

		private void lblNew_MouseEnter(object sender, EventArgs e)
		{
		}

		private void lblNew_MouseLeave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Example: "save" becomes "SAVE" and returns lblSave. "Edit" falls through the switch and
		/// returns null.
		/// </summary>
		public IButtonControl GetCommandButton(string command)
		{
			IButtonControl ib = null;
			// Matching ignores case, and "EDIT" has no case here, so it returns null like any
			// unknown name; a null command throws.
			switch (command.ToUpper())
			{
				case "SAVE":
					ib = lblSave;
					break;
				case "CANCEL":
					ib = lblCancel;
					break;
				case "NEW":
					ib = lblNew;
					break;
				case "DELETE":
					ib = lblDelete;
					break;
			}
			return ib;
		}

	}
}
