/*
 * Shows an enlarged copy of a picture in a drop-down while the mouse hovers over the control.
 * OnMouseHover calls ShowPopup, which gets the image from the virtual GetPopupImage. It sizes a
 * borderless picture box hosted in a ToolStripDropDown to PopupWidth wide, keeping the image's
 * aspect ratio, and opens it over the control. Leaving the popup picture hides the drop-down.
 * Closing the drop-down clears the popup image and disposes it, unless it is the control's own
 * Image. The Image property stores a clone of the image it is given.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalmeDor.Controls
{
    public class oXPopupImage : PictureBox
    {

        #region Hidden Fields

        protected ToolStripControlHost m_PictureHost;
        protected ToolStripDropDown dropDown;
        protected PictureBox m_PictureBox;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        public oXPopupImage()
        {
            InitializeComponent();

            // The popup picture stretches its image to the size that ShowPopup computes.
            m_PictureBox = new PictureBox();
            m_PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            m_PictureBox.MouseLeave += m_PictureBox_MouseLeave;
            
            m_PictureHost = new ToolStripControlHost(m_PictureBox);
            m_PictureHost.AutoSize = false;
            m_PictureHost.Margin = new Padding(0);
            m_PictureBox.BorderStyle = BorderStyle.None;

            this.dropDown = new ToolStripDropDown();
            this.dropDown.Items.Add(m_PictureHost);
            this.dropDown.Closed += new ToolStripDropDownClosedEventHandler(dropDown_Closed);
            this.SizeMode = PictureBoxSizeMode.StretchImage;
        }


        #endregion

        #region Event Handlers

        private void dropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // By default GetPopupImage returns the control's own Image, which must stay alive, so
            // it is only detached here. Any other object, such as one an override returns, is
            // treated as belonging to the popup and is disposed.
            if (m_PictureBox.Image != null && m_PictureBox.Image != this.Image)
            {
                m_PictureBox.Image.Dispose();
            }
            m_PictureBox.Image = null;
        }

        private void m_PictureBox_MouseLeave(object sender, EventArgs e)
        {
            this.dropDown.Hide();
        }

        #endregion

        #region Interface

        protected void ShowPopup()
        {
            Image img = GetPopupImage();
            if (img != null)
            {
                double imgWidth = img.Width;
                double imgHeigth = img.Height;

                double newWidth = m_PopupWidth;
                // The height keeps the aspect ratio. For example, a 600x400 image with PopupWidth
                // 300 gives 300 * 400 / 600 = 200.
                double newHeigth = (newWidth * imgHeigth) / imgWidth;

                m_PictureHost.Width = (int)newWidth;
                m_PictureHost.Height = (int)newHeigth;
                m_PictureBox.Width = (int)newWidth;
                m_PictureBox.Height = (int)newHeigth;
                m_PictureBox.Image = img;
                // Opened at offset 0,0 relative to this control, so the popup covers the control's
                // top-left corner.
                this.dropDown.Show(this, 0, 0);
            }
            img = null;
        }

        /// <summary>
        /// Hides PictureBox.Image with new. The cloning therefore happens only when the property is
        /// set through an oXPopupImage reference, not through a PictureBox reference.
        /// </summary>
        public new Image Image
        {
            get
            {                
                return base.Image;
            }


            set
            {   
                if (value != null)
                {
                    // Because a clone is stored, the caller keeps its own image and can dispose it
                    // without affecting this control.
                    base.Image = value.Clone() as Image;
                }
                else
                {
                    base.Image = null;
                }

                try
                {
                    if (Image != null)
                    {
                        int i = Image.Width;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), ":(");
                }
                
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);            
            ShowPopup();
        }

        /// <summary>
        /// Popup width in pixels; ShowPopup derives the height from it.
        /// </summary>
        protected int m_PopupWidth = 300;

        public int PopupWidth
        {
            get
            {
                return m_PopupWidth;
            }
            set
            {
                m_PopupWidth = value;
            }
        }

        /// <summary>
        /// Override to show a different image in the popup. The result is disposed when the popup
        /// closes, unless it is the same object as Image.
        /// </summary>
        protected virtual Image GetPopupImage()
        {
            return Image;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (dropDown != null)
                {
                    this.dropDown.Dispose();
                    this.dropDown = null;
                }
                if (m_PictureBox != null)
                {
                    m_PictureBox.Image = null;
                    m_PictureBox.Dispose();
                    m_PictureBox = null;                    
                }
            }    
            base.Dispose(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
