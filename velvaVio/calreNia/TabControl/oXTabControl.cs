using System;
using System.Drawing;
using System.Windows.Forms;

namespace calreNia.TabControl
{
    /// <summary>
    /// Tab control that draws the selected tab in a bold copy of its own font and can raise a
    /// request to close the selected tab.
    /// </summary>
    public class oXTabControl : System.Windows.Forms.TabControl
    {
        private System.ComponentModel.IContainer components = null;

        private ucTabControler m_TabControler;
        private EventHandler m_CloseSelctedTab = null;

        private Font m_SelTabFont; //selected tab font in bold
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.SuspendLayout();
            //
            // oXTabControl
            //
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((System.Byte)(204)));
            this.ResumeLayout(false);
        }
        #endregion
        #region events
        /// <summary>
        /// event raised when the selected tab is requested for closure
        /// </summary>
        public event EventHandler CloseSelectedTab
        {
            add { m_CloseSelctedTab += value; }
            remove { m_CloseSelctedTab -= value; }
        }
        #endregion
        //constructor
        public oXTabControl()
        {
            InitializeComponent();

            // The helper takes this control as its argument, so it is built only after
            // InitializeComponent has set the font.
            m_TabControler = new ucTabControler(this);

            // The bold font copies the family and size of the current font, so both always match
            // in size.
            m_SelTabFont = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
        }
        #region event handlers
        // Raises the CloseSelectedTab event of the oXTabControl class.
        internal void OnCloseSelectedTab()
        {
            // With no subscribers the close request is ignored.
            if (m_CloseSelctedTab != null)
            {
                m_CloseSelctedTab(this, EventArgs.Empty);
            }
        }

        // Raises the FontChanged event of the oXTabControl class.
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // The bold copy is rebuilt on every font change so the selected tab keeps the same
            // size as the other tabs.
            if (this.Font != null)
            {
                m_SelTabFont = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
            }
        }

        /// <summary>
        /// handle the drawing of the selected tab to a bold font
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Font selectedFont = this.Font;
            // Only the tab at the selected index gets the bold font; all other tabs draw with the
            // control font.
            if (e.Index == this.SelectedIndex)
            {
                selectedFont = m_SelTabFont;
            }

            //re-initialize the drawing event
            DrawItemEventArgs args = new DrawItemEventArgs(
                        e.Graphics,
                        selectedFont,
                        e.Bounds,
                        e.Index,
                        e.State,
                        e.ForeColor,
                        e.BackColor);

            //draw the themes tab pages
            base.OnDrawItem(args);
            // These lines only clear local variables and have no other effect.
            selectedFont = null;
            args = null;
        }
        #endregion
    }
}
