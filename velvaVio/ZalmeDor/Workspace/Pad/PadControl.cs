/*
 * Builds a collapsible pad: a header strip with an icon, a title and a toggle button, above a host
 * panel that holds an IPadContent's control. Collapsing and expanding only switch Height between
 * HeightCollapsed and HeightExpanded, so a collapsed pad shows just the header. Each switch
 * updates the toggle glyph and the opened flag, then raises Collapsed or Expanded with the current
 * Top. A left mouse-down on the toggle drives CollapseExpand, and handlers wired in
 * InitializeComponent paint the header and border.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ZalmeDor.Workspace.Pad
{
    /// <summary>
    /// ParentControlDesigner lets the forms designer place child controls inside this control at
    /// design time.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner,System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public class PadControl : System.Windows.Forms.UserControl
    {
        #region Delegates
        public delegate void ExpandedEventHandler(object sender, ColapsingEventArgs e);
        public delegate void CollapsedEventHandler(object sender, ColapsingEventArgs e);
        #endregion

        #region Events
        public event ExpandedEventHandler Expanded;
        public event CollapsedEventHandler Collapsed;
        #endregion

        #region Variables

        private int heightExpanded = 112;
        /// <summary>
        /// 26 is the control's top padding of 8 plus the 18-pixel header, so a collapsed pad shows
        /// only the header strip.
        /// </summary>
        private int heightCollapsed = 26;
        private bool opened;
        private bool autoClose;
        private int padding = 5;
        private bool m_Selected;

        protected Label lblbutton;
        protected Color color1;
        protected Color color2;
        private Panel panel1;
        private Panel pnlText;
        private Label lblText;
        private TransparentControl picBox;
        private Panel pnlPadHost;
        protected Color selectedColor;
        private ZalmeDor.GUI.IPadContent m_iPadContent;

        #endregion

        #region Constructors

        public PadControl()
        {
            color1 = Color.White;
            color2 = Color.Transparent;
            selectedColor = Color.SteelBlue;
            InitializeComponent();
            Height = heightExpanded;
            Width = 352;
            m_Selected = false;

            // Double buffering with all painting in WM_PAINT keeps the gradient header from
            // flickering as the height changes; the second call allows a transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PaddingEx = 0;
            // Starts collapsed even though Height was just set to the expanded value; no handler
            // can be attached to Collapsed yet.
            Collapse();
        }

        //constructor hosting the control of a pad content
        public PadControl(ZalmeDor.GUI.IPadContent content) : this()
        {
            m_iPadContent = content;
            // Sizes the expanded state to fit the hosted control, e.g. 200 + 26 + 10 = 236;
            // setting the field directly leaves the pad collapsed until Expand is called.
            heightExpanded = (m_iPadContent.Control.Height + heightCollapsed + 10);
            pnlPadHost.Controls.Add(m_iPadContent.Control);

            //link the image for the icon
            picBox.BackgroundImage = (Image)m_iPadContent.Icon;
            //add the title to the grid header
            lblText.Text = m_iPadContent.Title;
            // Repaints the icon overlay so the new image shows.
            picBox.Invalidate();
        }
        #endregion

        #region Methods

        public void CollapseExpand()
        {
            // Decides on the actual Height, not the opened flag: at 26 it expands, at 112 it
            // collapses, and any other height, such as one set from outside, expands.
            if (Height != HeightExpanded)
            {
                Expand();
            }
            else
            {
                Collapse();
            }
        }

        public virtual void Expand()
        {
            Height = HeightExpanded;
            // The button uses the Webdings font, so these characters show as symbol glyphs that
            // mark the expanded and collapsed states.
            lblbutton.Text = "5";
            opened = true;
            // Handlers receive the pad's Top at the moment of the change.
            if (Expanded!=null)
                Expanded(this, new ColapsingEventArgs(Top));
        }

        public virtual void Collapse()
        {
            Height = HeightCollapsed;
            lblbutton.Text = "6";
            opened = false;
            if (Collapsed!=null)
                Collapsed(this, new ColapsingEventArgs(Top));
        }
        private void CollapsingPanel_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }
        

        #endregion

        #region Properties

        [Category("Collapsing Properties")]
        [Browsable(true)]
        public int HeightExpanded
        {
            get { return heightExpanded; }
            // Only stores the value and repaints; the control's Height follows on the next Expand
            // or Collapse.
            set
            {
                heightExpanded = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Collapsing Properties")]
        public int HeightCollapsed
        {
            get { return heightCollapsed; }
            set
            {
                heightCollapsed = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Collapsing Properties")]
        public bool Opened
        {
            get { return opened; }
            // Expand and Collapse set the flag again themselves and raise their event even when
            // the value did not change.
            set
            {
                opened = value;
                if (value)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }
            }
        }

        [Category("Collapsing Properties")]
        [Browsable(true)]
        public bool AutoClose
        {
            get { return autoClose; }
            set { autoClose = value; }
        }
        [Category("Collapsing Properties")]
        [Browsable(true)]
        public int PaddingEx
        {
            get { return padding; }
            set { padding = value; }
        }
        [Category("Collapsing Properties")]
        [Browsable(true)]
        public bool Selected
        {
            get { return m_Selected; }
            set
            {
                m_Selected = value;
                Invalidate();
            }
        }

        #endregion

        #region event handlers

        private void label3_Click(object sender, EventArgs e)
        {
            // Layout is suspended so the docked children are arranged once after the height
            // change.
            this.SuspendLayout();
            this.CollapseExpand();
            this.ResumeLayout();
            Focus();
            Invalidate();
        }
        /// <summary>
        /// mouse enters the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblbutton_MouseEnter(object sender, EventArgs e)
        {
            lblbutton.ForeColor = Color.Red;
            lblbutton.Text = lblbutton.Text;
            //add a tooltip to indicate what the button does
            ToolTip tipp = new ToolTip();
            tipp.SetToolTip(this.lblbutton, "Click to Expand / Collapse ");
        }
        //then mouse leaves the control
        private void lblbutton_MouseLeave(object sender, EventArgs e)
        {
            lblbutton.ForeColor = Color.Black;
            lblbutton.Text = lblbutton.Text;
        }
        //handle the mouse down event
        private void lblbutton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button toggles; other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                //if the user has clicked the mouse button down
                //call the method to hide unhide the control
                this.CollapseExpand();
                Focus();
                Invalidate();
            }
        }
        //handle the control gaining focus
        private void CollapsingControl_GotFocus(object sender, EventArgs e)
        {
            m_Selected = true;
            Invalidate();
        }

        private void CollapsingControl_LostFocus(object sender, EventArgs e)
        {
            m_Selected = false;
            Invalidate();
        }

        private void CollapsingControl_Click(object sender, EventArgs e)
        {
            Focus();
        }
        //fill the header panel with a gradient
        private void pnlText_Paint(object sender, PaintEventArgs e)
        {
            // Fills the header left to right from color1 to color2, by default white fading to
            // transparent.
            Rectangle rect = new Rectangle(0, 0, pnlText.Width, pnlText.Height);
            LinearGradientBrush brush = new LinearGradientBrush(rect,
                color1, color2, LinearGradientMode.Horizontal);
            e.Graphics.FillRectangle(brush, rect);
            // The icon, at (2,2) and 24 pixels square, overlaps the header that spans y 8 to 26,
            // so it is redrawn after the header paint covers it.
            picBox.Invalidate();
        }
        //draw the panel border
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, panel1.Width, panel1.Height);
            // The border uses the header's BackColor, DarkGray as set in InitializeComponent, so
            // frame and header match.
            ControlPaint.DrawBorder(e.Graphics, rect, pnlText.BackColor, ButtonBorderStyle.Solid);
        }
        #endregion

        /// <summary>
        /// picBox and panel1 sit on the control, and panel1 holds the top-docked header pnlText and
        /// the fill-docked host pnlPadHost; pnlText's 26-pixel left padding leaves room for the
        /// icon.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblbutton = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlPadHost = new System.Windows.Forms.Panel();
            this.pnlText = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.picBox = new TransparentControl();
            this.panel1.SuspendLayout();
            this.pnlText.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblbutton
            // 
            this.lblbutton.BackColor = System.Drawing.Color.Transparent;
            this.lblbutton.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblbutton.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblbutton.Location = new System.Drawing.Point(335, 0);
            this.lblbutton.Name = "lblbutton";
            this.lblbutton.Size = new System.Drawing.Size(15, 18);
            this.lblbutton.TabIndex = 128;
            this.lblbutton.Text = "5";
            this.lblbutton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblbutton.MouseLeave += new System.EventHandler(this.lblbutton_MouseLeave);
            this.lblbutton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblbutton_MouseDown);
            this.lblbutton.MouseEnter += new System.EventHandler(this.lblbutton_MouseEnter);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlPadHost);
            this.panel1.Controls.Add(this.pnlText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 102);
            this.panel1.TabIndex = 130;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // pnlPadHost
            // 
            this.pnlPadHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPadHost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pnlPadHost.Location = new System.Drawing.Point(0, 18);
            this.pnlPadHost.Name = "pnlPadHost";
            this.pnlPadHost.Padding = new System.Windows.Forms.Padding(3);
            this.pnlPadHost.Size = new System.Drawing.Size(350, 84);
            this.pnlPadHost.TabIndex = 1;
            // 
            // pnlText
            // 
            this.pnlText.BackColor = System.Drawing.Color.DarkGray;
            this.pnlText.Controls.Add(this.lblText);
            this.pnlText.Controls.Add(this.lblbutton);
            this.pnlText.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlText.Location = new System.Drawing.Point(0, 0);
            this.pnlText.Name = "pnlText";
            this.pnlText.Padding = new System.Windows.Forms.Padding(26, 0, 0, 0);
            this.pnlText.Size = new System.Drawing.Size(350, 18);
            this.pnlText.TabIndex = 0;
            this.pnlText.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlText_Paint);
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblText.ForeColor = System.Drawing.Color.Navy;
            this.lblText.Location = new System.Drawing.Point(26, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(309, 18);
            this.lblText.TabIndex = 129;
            this.lblText.Text = "label1";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.Color.White;
            this.picBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBox.Location = new System.Drawing.Point(2, 2);
            this.picBox.Name = "picBox";
            this.picBox.Opacity = 0;
            this.picBox.Size = new System.Drawing.Size(24, 24);
            this.picBox.TabIndex = 131;
            // 
            // PadControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.panel1);
            this.Name = "PadControl";
            this.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.Size = new System.Drawing.Size(350, 110);
            this.Resize += new System.EventHandler(this.CollapsingPanel_Resize);
            this.panel1.ResumeLayout(false);
            this.pnlText.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
