/*
 * Moves the selection of an assigned ListView one item up or down, wrapping around at either end,
 * when the designer-wired up and down buttons are clicked. The list must be set through
 * ListViewForButton before any click, or the handler's exception is caught and shown in a message
 * box.
 */
#region Using directives

using System;
using System.Windows.Forms;

using UserControl = System.Windows.Forms.UserControl;

#endregion

namespace ZalmeDor.Controls {
	public partial class ctrlListViewButton : UserControl {
		public ctrlListViewButton() {
			InitializeComponent();
		}

		/// <summary>
		/// Finds the first selected index r and selects r - 1; with five items and r = 0, or
		/// nothing selected, the else branch selects index 4 instead.
		/// </summary>
		private void btnNagore_Click(object sender, EventArgs e)
		{
			try
			{
				int r = -1;
				if (m_listView.Items.Count > 0)
				{
					for (int i = 0; i < m_listView.Items.Count; i++)
					{
						if (m_listView.Items[i].Selected == true)
						{
							r = i;
							break;
						}
					}

					if (r != -1 && m_listView.Items.Count > 0 && r > 0)
					{
						m_listView.Focus();
						m_listView.SelectedItems[0].Selected = false;
						m_listView.Refresh();
						m_listView.Items[r - 1].Selected = true;
						m_listView.Items[r - 1].Focused = true;
						m_listView.Items[r - 1].EnsureVisible();
					}
					else
					{
						m_listView.Focus();
						// r is -1 when nothing is selected, so there is nothing to clear.
						if (r != -1) m_listView.Items[r].Selected = false;
						m_listView.Refresh();
						m_listView.Items[m_listView.Items.Count - 1].Selected = true;
						m_listView.Items[m_listView.Items.Count - 1].Focused = true;
						m_listView.Items[m_listView.Items.Count - 1].EnsureVisible();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void btnNadolu_Click(object sender, EventArgs e) {
			try {
				int r = -1;

				if (m_listView.Items.Count > 0) {
					for (int i = 0; i < m_listView.Items.Count; i++) {
						if (m_listView.Items[i].Selected == true) {
							r = i; break;
						}
					}

					// From the last index, or with no selection, the else branch wraps to index 0.
					if (r != -1 && m_listView.Items.Count > 0 && m_listView.Items.Count - 1 != r) {
						m_listView.Focus();
						m_listView.SelectedItems[0].Selected = false;
						m_listView.Refresh();
						m_listView.Items[r + 1].Selected = true;
						m_listView.Items[r + 1].Focused = true;
						m_listView.Items[r + 1].EnsureVisible();
					}
					else {
						m_listView.Focus();
						if (r != -1) m_listView.Items[r].Selected = false;
						m_listView.Refresh();
						m_listView.Items[0].Selected = true;
						m_listView.Items[0].Focused = true;
						m_listView.Items[0].EnsureVisible();
					}
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Holds the list both buttons act on; nothing here checks for null.
		/// </summary>
		public ListView ListViewForButton
		{
			get { return m_listView; }
			set { m_listView = value; }
		}
	}
}
