/*
 * Small button strip that sits over the top-right corner of an oXTabControl. One label lists all
 * tab pages in a popup menu and the other closes the selected tab. The constructor that takes the
 * tab control subscribes to its parent, size, location and visibility changes. The parent, size
 * and location handlers move this control to the tab control's right edge at its Top and bring it
 * to front, while the visibility handler copies Visible. When the tab control gets a parent, this
 * control adds itself to that same parent so the two are siblings.
 */
using System.Runtime.Remoting.Messaging;
using System;
using System.Windows.Forms;
using System.Drawing;

using static ZalmeDor.oXMultiLang;
using ZalmeDor.Services;
using ZalmeDor.Workspace.Properties;

namespace calreNia.TabControl
{
    public class ucTabControler: System.Windows.Forms.UserControl
    {
        private oXTabControl	m_TabControl;
        private System.Drawing.Image imgShowAll;
        private System.Drawing.Image imgCloseDark;
        private System.Drawing.Image imgCloseLight;

        private ContextMenuStrip ms;

        private System.ComponentModel.IContainer components = null;
        private Label lblShow;
        private Label lblClose;
        private ToolTip m_ToolTip;

        public ucTabControler()
            : base()
        {
            InitializeComponent();

            // Anchoring to the top right keeps the strip at the corner when the shared parent
            // resizes.
            Anchor = ((AnchorStyles.Top | AnchorStyles.Right));

            IResourceService RS = oXServices.Services.GetService(typeof(IResourceService)) as IResourceService;
            imgCloseDark = RS.GetBitmap("BMP_TabClose_DarkButton");

            imgCloseLight = RS.GetBitmap("BMP_TabClose_LightButton");
            imgShowAll = RS.GetBitmap("BMP_TabShowAll_Button");

            // The dark close image is the resting state; the hover handlers switch to the light
            // one and back.
            lblClose.Image = imgCloseDark;
            lblShow.Image = imgShowAll;

            m_ToolTip.SetToolTip(lblClose, Language.GetString("STR_ToolTip_Close_Tab"));
            m_ToolTip.SetToolTip(lblShow, Language.GetString("STR_ToolTip_Show_Tabs"));
        }

        public ucTabControler(oXTabControl tabControl)
            : this()
        {
            m_TabControl = tabControl;

            // Example: a tab control at Left 0, 400 wide, and this control 45 wide give X = 355, with Y equal
            // to the tab control's Top.
            m_TabControl.ParentChanged += new System.EventHandler(m_TabControl_ParentChanged);
            m_TabControl.Resize  += new System.EventHandler(m_TabControl_Resize);
            m_TabControl.LocationChanged += new System.EventHandler(m_TabControl_LocationChanged);
            m_TabControl.VisibleChanged += new System.EventHandler(m_TabControl_VisibleChanged);
        }

        private void m_TabControl_VisibleChanged(object sender, EventArgs e)
        {
            // Copies the tab control's visibility so the buttons show and hide with it.
            Visible = m_TabControl.Visible;
        }

        private void m_TabControl_LocationChanged(object sender, EventArgs e)
        {
            if (m_TabControl.Parent != null)
            {
                Point pt = new Point(m_TabControl.Right - Width, m_TabControl.Top);
                Location = pt;
                BringToFront();
            }
        }

        void m_TabControl_Resize(object sender, System.EventArgs e)
        {
            if (m_TabControl.Parent != null)
            {
                Point pt = new Point(m_TabControl.Right - Width, m_TabControl.Top);
                Location = pt;
                BringToFront();
            }
        }

        private void m_TabControl_ParentChanged(object sender, System.EventArgs e)
        {
            if (m_TabControl.Parent != null)
            {
                Point pt = new Point(m_TabControl.Right - Width, m_TabControl.Top);
                Location = pt;
                Visible = m_TabControl.Visible;
                // Adding this control to the tab control's parent makes it a sibling, so
                // BringToFront draws it above the tab control.
                m_TabControl.Parent.Controls.Add(this);
                BringToFront();
            }
        }

        void lblShow_MouseEnter(object sender, EventArgs e)
        {
            // Shared by both labels through the designer wiring: the hovered label takes a
            // highlight back color, and only the close label also swaps its image.
            Control lbl = sender as Control;
            if (lbl != null)
            {
                lbl.BackColor = Color.FromArgb(127, 157, 185);
                if (sender == lblClose)
                {
                    lblClose.Image = imgCloseLight;
                }
            }
        }

        void lblShow_MouseLeave(object sender, EventArgs e)
        {
            Control lbl = sender as Control;
            if (lbl != null)
            {
                // Restores the strip's own BackColor, undoing the hover highlight.
                lbl.BackColor = BackColor;
                if (sender == lblClose)
                {
                    lblClose.Image = imgCloseDark;
                }
            }
        }

        void lblShow_Click(object sender, EventArgs e)
        {
            // A menu from an earlier click is disposed first. Its ImageList is cleared before
            // Dispose because the list belongs to the tab control and is handed to each new menu.
            if (ms != null)
            {
                ms.ImageList = null;
                ms.Dispose();
                ms = null;

            }
            ms = new ContextMenuStrip();
            ms.ImageList = m_TabControl.ImageList;

            foreach (TabPage page in m_TabControl.TabPages)
            {
                // One TabPageMenuItem per page, rebuilt on every click so the menu matches the
                // current pages.
                ms.Items.Add(new TabPageMenuItem(page, m_TabControl));
            }

            // Shows the menu just below this control, at its left edge.
            ms.Show(this, 0, Height);
        }

        void lblClose_Click(object sender, EventArgs e)
        {
            m_TabControl.OnCloseSelectedTab();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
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
            this.lblShow = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblShow
            // 
            this.lblShow.Font = new System.Drawing.Font("Webdings", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblShow.Location = new System.Drawing.Point(0, 0);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(18, 20);
            this.lblShow.TabIndex = 0;
            this.lblShow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShow.MouseLeave += new System.EventHandler(this.lblShow_MouseLeave);
            this.lblShow.Click += new System.EventHandler(this.lblShow_Click);
            this.lblShow.MouseEnter += new System.EventHandler(this.lblShow_MouseEnter);
            // 
            // lblClose
            // 
            this.lblClose.Font = new System.Drawing.Font("Wingdings", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClose.ForeColor = System.Drawing.Color.Brown;
            this.lblClose.Image = Resources.Close_2;
            this.lblClose.Location = new System.Drawing.Point(18, 0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(18, 20);
            this.lblClose.TabIndex = 1;
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClose.MouseLeave += new System.EventHandler(this.lblShow_MouseLeave);
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            this.lblClose.MouseEnter += new System.EventHandler(this.lblShow_MouseEnter);
            // 
            // ucTabControler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblShow);
            this.Name = "ucTabControler";
            this.Size = new System.Drawing.Size(45, 20);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
