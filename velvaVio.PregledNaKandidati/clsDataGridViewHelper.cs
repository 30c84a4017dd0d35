/*
 * A context menu whose items show or hide DataGridView columns. On popup, each column item checks
 * itself only if its stored column object is still in the grid. Clicking an item adds that same
 * column object back to the grid or removes it.
 */
using System;
using System.Windows.Forms;

namespace velvaVio.PregledNaKandidati
{
	public class ColumnContextMenu : ContextMenu
	{
		public ColumnContextMenu() : base()
		{
			
		}

		protected override void OnPopup(EventArgs e)
		{
			base.OnPopup(e);

			// Only ColumnMenuItem entries are refreshed, so other items added to this menu keep
			// their own check state.
			foreach(MenuItem item in this.MenuItems)
			{
				if (item is ColumnMenuItem)
				{
				    ((ColumnMenuItem)item).ParentPopup();
				}
			}

		}
	    
	}

	public class ColumnMenuItem : MenuItem
	{
		private DataGridViewColumn m_Column;
		private DataGridView m_DataGrid;
		private int m_ColumnIndex;
		
		public ColumnMenuItem(DataGridViewColumn column, int index, DataGridView gridView) : base(column.HeaderText)
		{
			m_Column = column;
			m_DataGrid = gridView;
			m_ColumnIndex = index;
			this.Click += new System.EventHandler(ColumnMenuItem_Click);
		}    

		~ColumnMenuItem()
		{
		}
		public void ParentPopup()
		{
			this.Checked = false;

			foreach(DataGridViewColumn col in m_DataGrid.Columns)
			{
				// This compares object references, so a column counts as shown only if this exact
				// instance is in the grid.
				if (col == m_Column)
				{
					this.Checked = true;
					break;
				}
			}
		}
		private void ColumnMenuItem_Click(object sender, EventArgs e)
		{
			// The check is flipped first, and the new state then decides whether the column is
			// added or removed.
			this.Checked = !this.Checked;
			if (this.Checked)
			{
				m_DataGrid.Columns.Add(m_Column);
			}
			else
			{
				m_DataGrid.Columns.Remove(m_Column);
			}
			// Mono's grid does not repaint after a column is added or removed; the change stayed off
			// screen until the next search.
			m_DataGrid.Invalidate();
		}
	}
}
