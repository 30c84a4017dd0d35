using System;
using System.Windows.Forms;
using System.Drawing;

namespace calreNia.TabControl
{
    /// <summary>
    /// Class representing a menu item of each tabpage contained in the tabcontrol
    /// used for Tabpage navigation
    /// </summary>
    public class TabPageMenuItem : ToolStripMenuItem
    {
        //reference to the targeted tabpage
        private TabPage m_TabPage = null;
        //reference to the tabpage owner
        private System.Windows.Forms.TabControl m_TabControl = null;

        // Creates a new instance of the TabPageMenuItem class and generates
        // its contents from the specific TabPage.
        public TabPageMenuItem() : base()
        {
            // Both constructors pass through here, so every item gets the same font before any
            // text is set.
            InitializeComponent();
        }

        /// <summary>
        /// The tab page and its owning control are held only by reference; the item adds nothing to
        /// either of them.
        /// </summary>
        public TabPageMenuItem(TabPage tabPage, System.Windows.Forms.TabControl tabControl) : this()
        {
            m_TabPage = tabPage;
            m_TabControl = tabControl;

            //set the text on the menu item equal to the text header of the parent
            //tabpage
            this.Text = tabPage.Text;
            // The item shows the same image index as the tab page, so both must read from matching
            // image lists.
            this.ImageIndex = m_TabPage.ImageIndex;
        }

        //event handlers
        // Raises the Click event of the TabPageMenuItem class.
        protected override void OnClick(EventArgs e)
        {
            // Listeners of Click run before the selection changes, so they still see the previous
            // selected tab.
            base.OnClick(e);
            //select the targeted tabpage in the tab control parent
            m_TabControl.SelectedTab = m_TabPage; 
        }

        /// <summary>
        /// set up the graphical lay out of the control
        /// </summary>
        private void InitializeComponent()
        {
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((System.Byte)(204)));
        }

        /// <summary>
        /// dispose of the control
        /// </summary>
        /// <param name="disposing">a boolean value indicating that the object is being
        /// disposed of</param>
        protected override void Dispose(bool disposing)
        {
            // Dropping both references lets a disposed item keep neither the tab page nor its
            // owner alive.
            m_TabPage = null;
            m_TabControl = null;
            base.Dispose(disposing);
        }
    }
}
