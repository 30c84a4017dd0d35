/*
 * Provides a DataGridView column whose cells are oXGridViewImageCell, and a nested static popup
 * that those cells use to show an image larger. The popup's picture box, host and drop-down are
 * built on the first Show and then reused by every caller. Show sizes them to a fixed width and
 * the image's aspect ratio. Leaving the picture with the mouse hides the drop-down, and closing it
 * clears the image from the picture box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.Controls.Properties;

namespace ZalmeDor.Controls
{
    public class oXGridViewImageCollumn : DataGridViewColumn
    {
        /// <summary>
        /// The cell passed here is the column's template for new cells.
        /// </summary>
        public oXGridViewImageCollumn()
            : base(new oXGridViewImageCell())
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        public class PopupCellImage
        {
            /// <summary>
            /// Default popup width in pixels, shared by every grid.
            /// </summary>
            protected static int m_PopupWidth = 400;
            protected static bool IsInitialized = false;
            protected static ToolStripControlHost m_PictureHost;
            protected static ToolStripDropDown dropDown;
            protected static PictureBox m_PictureBox;

            public static void Show(Image image, Control parent, int x, int y)
            {
                Show(image, parent, x, y, m_PopupWidth);
            }

            public static void Show(Image image, Control parent, int x, int y, int popupWidth)
            {
                // A null image returns before anything is built or shown.
                if (image == null)
                {
                    return;
                }

                if (!IsInitialized)
                {
                    Initialize();
                }

                double imageWidth = image.Width;
                double imageHeight = image.Height;

                double popupXSize = popupWidth;
                // Height follows the image's aspect ratio. Example: an 800x600 image at width 400
                // gets height 300.
                double popupYSize = ((popupXSize * imageHeight) / imageWidth);

                m_PictureHost.Width = (int)popupXSize;
                m_PictureHost.Height = (int)popupYSize;
                m_PictureBox.Width = (int)popupXSize;
                m_PictureBox.Height = (int)popupYSize;
                m_PictureBox.Image = image;
                
                dropDown.Show(parent, x, y);

            }

            private static void Initialize()
            {
                m_PictureBox = new PictureBox();
                m_PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                m_PictureBox.MouseLeave += new EventHandler(m_PictureBox_MouseLeave);
                m_PictureBox.BorderStyle = BorderStyle.None;

                m_PictureHost = new ToolStripControlHost(m_PictureBox);
                // AutoSize is off so the explicit Width and Height set in Show are kept.
                m_PictureHost.AutoSize = false;
                m_PictureHost.Margin = new Padding(0);

                dropDown = new ToolStripDropDown();
                dropDown.Items.Clear();
                dropDown.Items.Add(m_PictureHost);
                dropDown.Closed += new ToolStripDropDownClosedEventHandler(dropDown_Closed);
            }

            static void dropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
            {
                // Closing only drops the reference; the image is not disposed here.
                m_PictureBox.Image = null;
            }

            static void m_PictureBox_MouseLeave(object sender, EventArgs e)
            {
                // Hiding the drop-down closes it, which raises Closed and clears the image.
                dropDown.Hide();
            }
        }
    }
}
