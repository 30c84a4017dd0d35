/*
 * A top-docked row pairing a small label, which shows the index as two digits, with a required
 * text box that fills the rest and shows the Ime of a CNasoka (empty when null). Focus on the
 * inner box is re-raised as this control's own focus, and setting Nasoka refreshes the box text.
 */
using System;
using System.Windows.Forms;
using velvaVio.Data;

namespace NovKandidat
{
	public class NasokaTextBoxEx : UserControl
	{
		CNasoka m_Nasoka;
		int m_Index;
		ZalmeDor.Controls.oXTextBox m_TextBox = new ZalmeDor.Controls.oXTextBox();
		ZalmeDor.Controls.oXMultilangLabel m_Label = new ZalmeDor.Controls.oXMultilangLabel();

		public NasokaTextBoxEx(CNasoka nasoka, int index)
		{
			m_Nasoka = nasoka;
			m_Index = index;
			this.Dock = DockStyle.Top;

			m_TextBox.Zadolzitelno = true;

			m_TextBox.Text = (m_Nasoka != null) ? m_Nasoka.Ime : String.Empty;
			// Sizes the row to the text box's height before docking, so the row is one line tall.
			this.Height = m_TextBox.Height;
			m_Label.Dock = DockStyle.Left;
			m_Label.Width = 35;
			m_TextBox.Dock = DockStyle.Fill;
			this.Controls.Add(m_Label);
			this.Controls.Add(m_TextBox);
			// Dock layout runs from back to front, and Add puts the box at the back, so without
			// this the Fill box would take all the space under the label.
			m_TextBox.BringToFront();
			// D2 pads to two digits: index 3 shows "03", and 12 shows "12".
			m_Label.Text = String.Format("{0:D2}", index);
			m_Label.Font = new System.Drawing.Font(m_Label.Font, System.Drawing.FontStyle.Regular);
			m_TextBox.GotFocus += new EventHandler(m_TextBox_GotFocus);
		}

		void m_TextBox_GotFocus(object sender, EventArgs e)
		{
			// Re-raises focus on this control so its listeners learn when the inner box gets
			// focus.
			OnGotFocus(e);
		}
		public CNasoka Nasoka
		{
			get { return m_Nasoka; }
			set
			{
				m_Nasoka = value;
				m_TextBox.Text = (m_Nasoka != null) ? m_Nasoka.Ime : String.Empty;
			}
		}

		public ZalmeDor.Controls.oXTextBox TextBox
		{
			get { return m_TextBox; }
		}

		public int Index
		{
			get { return m_Index; }
		}

	}
}
