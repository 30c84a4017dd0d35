/*
 * Embeds a wsFrmWindow form inside a tab page as a docked child, keeps the tab caption in step
 * with the form's title, and can move the form out to its own top-level window and back. The
 * constructor attaches the form and subscribes to its TextChanged event. FullScreenWindow and
 * FullScreenWindowEx are toggles that share one IsFullScreen flag, so either method can bring back
 * a form the other detached. Dispose removes the form from the page and unsubscribes the handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalmeDor.Workspace
{
    public class WindowTabPage : TabPage
    {
        /// <summary>
        /// Hosted form; null after the parameterless constructor or Dispose, and both toggle
        /// methods do nothing while it is null.
        /// </summary>
        private wsFrmWindow m_FrmWindow;

        /// <summary>
        /// True while the form is detached as a top-level window; each call to either toggle method
        /// flips it.
        /// </summary>
        private bool IsFullScreen;

        public WindowTabPage()
        {
            this.DoubleBuffered = true;
            InitializeComponent();
        }
        
        public WindowTabPage(wsFrmWindow frmWindow) : this()
        {
            m_FrmWindow = frmWindow;
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection, so this comes before the Add below.
            m_FrmWindow.TopLevel = false;
            m_FrmWindow.TopMost = true;
            m_FrmWindow.Dock = DockStyle.Fill;
            m_FrmWindow.Visible = false;
            this.Text = m_FrmWindow.Text;
            this.Controls.Add(m_FrmWindow);
            m_FrmWindow.Show();
            m_FrmWindow.SizeGripStyle = SizeGripStyle.Hide;
            // Later title changes on the form are copied to the tab text; this subscription is
            // removed again in Dispose.
            m_FrmWindow.TextChanged += new EventHandler(m_FrmWindow_TextChanged);
        }

        void m_FrmWindow_TextChanged(object sender, EventArgs e)
        {
            this.Text = m_FrmWindow.Text;
        }

        public wsFrmWindow FrmWindow
        {
            get { return m_FrmWindow; }
        }

        public void FullScreenWindow()
        {

            if (m_FrmWindow != null)
            {
                if (IsFullScreen)
                {
                    // Restore path: the form is hidden, made a non-top-level child, docked and
                    // added back to this page.
                    m_FrmWindow.Hide();
                    m_FrmWindow.Visible = false;
                    m_FrmWindow.TopLevel = false;
                    m_FrmWindow.WindowState = FormWindowState.Normal;
                    m_FrmWindow.Dock = DockStyle.Fill;
                    Controls.Add(m_FrmWindow);
                    m_FrmWindow.Show();
                    IsFullScreen = false;
                }
                else
                {
                    // Detach path: the form is cleared out of this page before it is made
                    // top-level and shown maximized.
                    m_FrmWindow.Visible = false;
                    Controls.Clear();
                    m_FrmWindow.TopLevel = true;
                    m_FrmWindow.TopMost = true;
                    m_FrmWindow.WindowState = FormWindowState.Maximized;
                    m_FrmWindow.Show();
                    IsFullScreen = true;
                }
            }
        }

        public void FullScreenWindowEx()
        {
            if (m_FrmWindow != null)
            {
                if (IsFullScreen)
                {
                    m_FrmWindow.Hide();
                    m_FrmWindow.Visible = false;
                    m_FrmWindow.TopLevel = false;
                    m_FrmWindow.WindowState = FormWindowState.Normal;
                    m_FrmWindow.Dock = DockStyle.Fill;
                    // On restore, the border and control box are removed so the docked form looks
                    // like plain page content.
                    m_FrmWindow.ControlBox = false;
                    m_FrmWindow.FormBorderStyle = FormBorderStyle.None;
                    m_FrmWindow.StartPosition = FormStartPosition.CenterScreen;
                    m_FrmWindow.TopMost = true;
                    m_FrmWindow.MinimizeBox = false;
                    Controls.Add(m_FrmWindow);
                    m_FrmWindow.Show();
                    IsFullScreen = false;
                }
                else
                {
                    m_FrmWindow.Visible = false;
                    Controls.Clear();
                    m_FrmWindow.TopLevel = true;
                    m_FrmWindow.TopMost = true;
                    m_FrmWindow.WindowState = FormWindowState.Normal;
                    // Sets the window's outer size to the content control's size, so a 640x480
                    // content control gives a 640x480 window that includes its border.
                    m_FrmWindow.Size = new System.Drawing.Size(m_FrmWindow.WindowContent.Control.Size.Width, m_FrmWindow.WindowContent.Control.Size.Height);
                    m_FrmWindow.ControlBox = true;
                    m_FrmWindow.FormBorderStyle = FormBorderStyle.Sizable;
                    m_FrmWindow.StartPosition = FormStartPosition.CenterScreen;
                    m_FrmWindow.TopMost = false;
                    m_FrmWindow.MinimizeBox = false;
                    m_FrmWindow.MaximizeBox = false;
                    m_FrmWindow.Show();
                    IsFullScreen = true;
                }
            }
        }

        void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WindowTabPage
            // 
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            // On the dispose path only: the finalizer thread must not touch the controls.
            if (disposing && m_FrmWindow != null)
            {
                // Runs only when disposing, detaching the form from this page and unhooking the
                // title handler before the base class disposes.
                Controls.Remove(m_FrmWindow);
                m_FrmWindow.TextChanged -= new EventHandler(m_FrmWindow_TextChanged);
                m_FrmWindow = null;
            }
            base.Dispose(disposing);
        }
    }
}
