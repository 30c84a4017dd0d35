/*
 * A UserControl that works as a clickable image button. It shows Image as its background, or a
 * greyed copy while disabled. It draws a translucent gradient and border while the mouse is over
 * it, and a gradient with a focus rectangle while it has focus. Enter, Space and PerformClick all
 * raise Click. The greyed copy is built when first needed and thrown away whenever Image changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalmeDor.Controls
{
    public class cmdButton : UserControl,IButtonControl
    {
        private Color m_FocusColor = Color.Orange;
        private Color m_OverColor = Color.Orange;
        /// <summary>
        /// Alpha (0–255) at the top of the gradient; the bottom uses a third of it, so 125 fades to
        /// 41.
        /// </summary>
        private int m_FocusOpacity = 125;
        private int m_OverOpacity = 125;
        private Image m_Image;
        private Image m_DisableImage;

        /// <summary>
        /// Set by OnMouseEnter and OnMouseLeave; OnPaintBackground reads it.
        /// </summary>
        private bool MouseIN;

        public cmdButton()
        {
            Text = "";
            TabStop = true;
            BackgroundImageLayout = ImageLayout.Center;
            EnabledChanged += new EventHandler(cmdButton_EnabledChanged);
        }

        protected override void Dispose(bool disposing)
        {
            EnabledChanged -= new EventHandler(cmdButton_EnabledChanged);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also called directly with null arguments from the Image setter and OnLoad, so the
        /// background image follows Enabled even without an event.
        /// </summary>
        private void cmdButton_EnabledChanged(object sender, EventArgs e)
        {
            Console.WriteLine(this.Handle);
            if (m_DisableImage == null && m_Image != null)
            {
                // The greyed copy matches the image's size and is drawn once. It is reused until
                // the Image setter clears it. When there is no image, both branches set a null
                // background.
                m_DisableImage = new Bitmap(m_Image.Width, m_Image.Height);
                Graphics g = Graphics.FromImage(m_DisableImage);
                ControlPaint.DrawImageDisabled(g, m_Image, 0, 0, Color.Transparent);
                g.Dispose();
                g = null;
            }
            if (Enabled)
            {
                BackgroundImage = m_Image;
            }
            else
            {
                BackgroundImage = m_DisableImage;
            }
            
        }

        public Image Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                // Clearing m_DisableImage before calling the handler makes the greyed copy rebuild
                // from the new image, not show the old one.
                m_Image = value;
                BackgroundImage = m_Image;
                m_DisableImage = null;
                cmdButton_EnabledChanged(null, null);
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            MouseIN = true;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseIN = false;
            Invalidate();
        }

        /// <summary>
        /// The base call draws the normal background image first. The gradient and border are then
        /// painted over it.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle myrect = new Rectangle(0, 0, this.Width, this.Height);
            if (MouseIN)
            {
                int a = m_OverOpacity;
                Color c = m_OverColor;
                System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(myrect, Color.FromArgb(a, c), Color.FromArgb(a / 3, c), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                base.OnPaintBackground(e);
                e.Graphics.FillRectangle(brush, myrect);
                ControlPaint.DrawBorder(e.Graphics, myrect, m_OverColor, ButtonBorderStyle.Solid);
            }
            else
            {
                base.OnPaintBackground(e);
            }
        }

        /// <summary>
        /// Uses m_OverColor with m_FocusOpacity. When the control is both hovered and focused, this
        /// overlay is drawn on top of the hover one. The inner rectangle is inset by 2 px on each
        /// side, so a width of 80 gives 76.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Focused && Enabled)
            {
                Rectangle myrect = new Rectangle(0, 0, this.Width, this.Height);
                int a = m_FocusOpacity;
                Color c = m_OverColor;
                System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(myrect, Color.FromArgb(a, c), Color.FromArgb(a / 3, c), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(brush, myrect);
                Rectangle innerRec = new Rectangle(2, 2, Width - 4, Height - 4);
                ControlPaint.DrawFocusRectangle(e.Graphics, innerRec);
            }
        }

        /// <summary>
        /// Repaints so the focus overlay appears or disappears at once.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        /// <summary>
        /// Sets the right background image for the starting Enabled state before the Load event
        /// handlers run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            cmdButton_EnabledChanged(null,null);
            base.OnLoad(e);
        }

        /// <summary>
        /// Click is raised after the base KeyDown handlers have run.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                OnClick(EventArgs.Empty);
            }
        }

        #region IButtonControl
        protected DialogResult m_DialogResult;
        /// <summary>
        /// Only stored here; nothing in this class passes it to a form.
        /// </summary>
        public DialogResult DialogResult
        {
            get
            {
                return m_DialogResult;
            }
            set
            {
                m_DialogResult = value;
            }
        }

        /// <summary>
        /// Empty, so becoming a form's default button changes nothing here.
        /// </summary>
        public void NotifyDefault(bool value)
        {

        }

        /// <summary>
        /// Goes through OnClick, the same route as the Enter and Space keys.
        /// </summary>
        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }
        #endregion
    }
}
