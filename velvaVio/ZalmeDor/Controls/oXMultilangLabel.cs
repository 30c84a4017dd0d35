using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalmeDor.Controls
{
	/// <summary>
	/// Label that takes its text from the language table when STR_ID is set and draws a dotted line
	/// from the end of the text to the right edge.
	/// </summary>
	public class oXMultilangLabel : System.Windows.Forms.Label
	{
		private System.ComponentModel.Container components = null;
		private Pen m_LinePen;
		private StringFormat m_StringFormat;
		protected string m_STR_ID = "";

		public oXMultilangLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Pen width follows the font size, so an 8.25 point font gives a line of 2.75 units.
			m_LinePen		= new Pen(ControlPaint.Light(ForeColor), Font.Size / 3);
			
			m_LinePen.Alignment		= PenAlignment.Outset;
			m_LinePen.DashCap		= DashCap.Flat;
			m_LinePen.DashStyle		= DashStyle.Dot;

			m_StringFormat = new StringFormat();

			m_StringFormat.Alignment = StringAlignment.Near;
			m_StringFormat.LineAlignment = StringAlignment.Far;

			m_LinePen.StartCap			= LineCap.NoAnchor;
			m_LinePen.DashOffset = 2;

			TextAlign = ContentAlignment.BottomLeft;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposal requested from another thread is marshalled to the UI thread, since the
			// control's handle may only be released there.
			if (disposing && InvokeRequired)
			{
				Invoke(new MethodInvoker(Dispose));
				return;
			}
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
			this.SuspendLayout();
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ResumeLayout(false);
		}
		#endregion

		public string STR_ID
		{
			// ¸ñÁ¡»ö
			get
			{
				return m_STR_ID;
			}
			set
			{
				m_STR_ID = value;
				OnSTR_ID_Changed();
			}
		}

		/// <summary>
		/// While STR_ID is set, assignments to Text are dropped so the language table value is
		/// kept.
		/// </summary>
		public new string Text
		{
			// ¸ñÁ¡»ö
			get
			{
				return base.Text;
			}
			set
			{
				if(string.IsNullOrEmpty(m_STR_ID))
				{
					base.Text = value;
				}
			}
		}

		protected virtual void OnSTR_ID_Changed()
		{
			// Clearing STR_ID leaves the last translated text in place; it does not restore an
			// earlier Text.
			if(string.IsNullOrEmpty(m_STR_ID) == false)
			{
				base.Text = oXMultiLang.Language.GetString(m_STR_ID);
			}
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged (e);
			// The pen is rebuilt so the line colour follows the new ForeColor, a lighter shade of
			// it.
			m_LinePen		= new Pen(ControlPaint.Light(ForeColor), Font.Size / 3);
			
			m_LinePen.Alignment		= PenAlignment.Center;
			m_LinePen.DashCap		= DashCap.Flat;
			m_LinePen.DashStyle		= DashStyle.Dot;

			m_LinePen.StartCap			= LineCap.NoAnchor;
			m_LinePen.DashOffset = 2;
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// Mono lays a label's text out in whole lines only, so a label lower than one line of its
			// font (the designers' 13 for Verdana 8.25 bold, a 14-pixel line there) shows no text.
			base.SetBoundsCore(x, y, width, Math.Max(height, TextRenderer.MeasureText(" ", Font).Height), specified);
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			SizeF sizeText = e.Graphics.MeasureString(this.Text, this.Font, new SizeF(Width, Height), m_StringFormat);

			// The line starts 2 units past the measured text width and stops 2 units short of the
			// right edge, drawn 4 units above the bottom.
			float x = sizeText.Width + 2;
			float y = Height - 4;
			
			if( x > 0 )
			{
				e.Graphics.DrawLine(m_LinePen, x, y, 
					Width - 2, y);
			}
		}

	}
}
