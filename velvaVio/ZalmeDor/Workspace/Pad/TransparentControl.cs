/*
 * Paints a see-through WinForms control: a fill of BackColor at the Opacity alpha, then any
 * BackgroundImage stretched on top. It skips background erasing, adds an extended window style,
 * and rebuilds its window on each move.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZalmeDor.Workspace.Pad
{
	public class TransparentControl : UserControl
	{
		#region "Variables"

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Alpha for the fill, kept in 0..255 by the Opacity setter.
		/// </summary>
		private int m_Opacity = 125;

		#endregion
		#region "Constructors, Destructors"

		public TransparentControl()
		{
			InitializeComponent();
			BackColor = Color.White;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion
		#region "Implementation"

		private void InitializeComponent()
		{
			SuspendLayout();
			//
			//	TransparentControl
			//
			BackgroundImageLayout = ImageLayout.Stretch;
			Name = "TransparentControl";
			ResumeLayout(false);
		}

		protected override CreateParams CreateParams 
		{
			get
			{
				CreateParams l_CP = base.CreateParams;
				l_CP.ExStyle |= (int)Native.WIN.WS_EX.WS_EX_TRANSPARENT;
				return l_CP;
			}
		}

		/// <summary>
		/// Left empty so nothing is erased before OnPaint blends over what is underneath.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent) { }
		protected override void OnMove(System.EventArgs e) 
		{  
			base.OnMove(e);
			// Recreating the handle also re-reads CreateParams for the new window.
			RecreateHandle();
		}
		protected override void OnPaint(PaintEventArgs e) 
		{  
			// With m_Opacity 125 and White, the brush is ARGB(125,255,255,255).
			Color l_Back = Color.FromArgb(m_Opacity, BackColor);
			using (SolidBrush l_Brush = new SolidBrush(l_Back))
			{
				e.Graphics.FillRectangle(l_Brush, 0, 0, Width, Height);
			}
			if (BackgroundImage != null) e.Graphics.DrawImage(BackgroundImage, 0, 0, Width, Height);
		}
		#endregion
		#region "Public properties"

		public int Opacity 
		{
			get
			{
				return m_Opacity;
			}
			set 
			{
				int l_Opacity = value;
				// Clamps the value, so 300 becomes 255 and -5 becomes 0.
				l_Opacity = System.Math.Min(l_Opacity, 255);
				l_Opacity = System.Math.Max(l_Opacity, 0);
				m_Opacity = l_Opacity;
				Invalidate();
			}
		}
		#endregion
	}
}
