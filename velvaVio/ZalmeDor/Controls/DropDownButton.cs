/*
 * A user control drawn as a flat or sunken box with an optional image, text and a drop-down glyph
 * on the right. A left click toggles a pushed state; if the control is enabled and has a context
 * menu or menu strip, that menu opens under the button and the state clears again. The image comes
 * from ImageList at ImageIndex, and each visual setter invalidates the control to repaint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalmeDor.Controls
{
	public class DropDownButton : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		protected bool m_Pushed;
		private Font m_Font;
		private StringFormat m_StringFormat;
		protected ImageList m_ImageList;
		protected Image m_Image;
		protected int m_ImageIndex = -1;
		protected Size m_ImageSize = new Size(16, 16);
		private string m_Text = string.Empty;

		public DropDownButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			AutoScaleMode = AutoScaleMode.None;
			// Used only for the "6" glyph drawn in the right-hand drop-down area in OnPaint.
			m_Font = new Font("Webdings", 9);

			m_StringFormat = new StringFormat();
			m_StringFormat.Alignment = StringAlignment.Near;
			m_StringFormat.LineAlignment = StringAlignment.Center;
			m_StringFormat.Trimming = StringTrimming.EllipsisCharacter;
			m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;

			SetStyle(ControlStyles.ResizeRedraw, true);

			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			this.Size = new Size(31, 23);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion 

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!m_Pushed)
			{
				ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, Height,
					Border3DStyle.Flat, Border3DSide.All);

			}
			else
			{
				ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, Height,
					Border3DStyle.Sunken, Border3DSide.All);
			}

			Rectangle rect = new Rectangle(2, 2, Width - 4, Height - 4);
			// With the default 31x23 size, the drop-down area spans x 16 to 31. The text area
			// starts at x 2 with width 16, and with a 16-pixel image it moves to x 18 with width
			// 0.
			Rectangle rectDropDownButton = new Rectangle(Width - 15, 0 , 15, Height);
			Rectangle rectText = new Rectangle(2, 0, Width - 15, Height);

			e.Graphics.FillRectangle(new SolidBrush(BackColor), rect);

			if(m_Image != null)
			{
				// The image is centred vertically: (23 - 16) / 2 = 3 for the default size.
				Rectangle rectImage = new Rectangle(2, (Height - m_ImageSize.Height) / 2, m_ImageSize.Width, m_ImageSize.Height);
				
				e.Graphics.DrawImage(m_Image, rectImage);

				rectText.X += rectImage.Width;
				rectText.Width -= rectImage.Width;
			}
			e.Graphics.DrawString("6", m_Font, new SolidBrush(Color.Black), rectDropDownButton, m_StringFormat);

			{
				// Text here is this class's own property, so it draws m_Text, not the base control
				// text.
				e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), rectText, m_StringFormat);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if(e.Button == MouseButtons.Left)
				Pushed = !m_Pushed;
		}

		protected bool Pushed
		{
			set
			{
				m_Pushed = value;
				Invalidate();
				OnPushedChanged();
			}
		}

		/// <summary>
		/// ContextMenu takes priority over ContextMenuStrip. Setting Pushed back to false calls
		/// this method again, which then does nothing because m_Pushed is false. Without a menu the
		/// button stays sunken until the next left click.
		/// </summary>
		protected virtual void OnPushedChanged()
		{
			if(ContextMenu != null && m_Pushed && Enabled)
			{
				ContextMenu.Show(this, new Point(0, this.Height));
				Pushed = false;
			}
			else if(ContextMenuStrip != null && m_Pushed && Enabled)
			{
				ContextMenuStrip.Show(this, new Point(0, this.Height));
				Pushed = false;
			}
		}


		public string Text
		{
			get
			{
				return m_Text;
			}
			set
			{
				m_Text = value;
				Invalidate();
			}
		}

		protected Image Image
		{
			get
			{
				return m_Image;
			}
			set
			{
				m_Image = value;
				Invalidate();
			}
		}

		protected ImageList ImageList
		{
			get
			{
				return m_ImageList;
			}
			// Picks the image at m_ImageIndex when it is within range, otherwise clears it; for
			// example, index 5 with three images gives no image.
			set
			{
				m_ImageList = value;

				if(m_ImageList != null)
				{
					if(m_ImageIndex >= 0 && m_ImageList.Images.Count > m_ImageIndex)
					{
						Image = m_ImageList.Images[m_ImageIndex];
					}
					else
					{
						Image = null;
					}
				}
				else
				{
					Image = null;
				}
			}
		}

		public int ImageIndex
		{
			get
			{
				return m_ImageIndex;
			}
			set
			{
				m_ImageIndex = value;
				// Re-running the ImageList setter repeats the lookup for the new index.
				ImageList = m_ImageList;
			}
		}

		public Size ImageSize
		{
			get
			{
				return m_ImageSize;
			}
			set
			{
				m_ImageSize = value;
				Invalidate();
			}
		}


	}
}
