/*
 * Popup grid that lists a BindingSource's items and narrows them by prefix. ApplyFilter and
 * ResetFilter only store a property name and an expression. After each data binding completes,
 * PreformFilter hides the rows whose cell in the column bound to that property does not start with
 * the expression, ignoring case, and records the first visible row. CloseOnPopup moves the binding
 * position to that row.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.Controls;

namespace ZalmeDor.DataBinding
{
	public class oXBindPopupControl : oXDataGrid,ZalmeDor.Controls.Popup.IPopupControl
	{
		protected string m_FilterPropertyName;
		protected string m_FiletrExpresion;

		public oXBindPopupControl()
		{
		}
#region IPopupControl Members
		public Control Control
		{
			get { return this; }
		}

		public object Item
		{
			get
			{				
				// DataSource must be a BindingSource here and in AllowClose; the setter discards
				// its value.
				return (DataSource as BindingSource).Current;
			}
			set
			{
			}
		}

		public void Initialize()
		{
			ResetFilter();
		}

		public bool AllowClose()
		{
			if ((DataSource as BindingSource).Current!=null)
				return true;
			return false;
		}

		#endregion

		public virtual void ApplyFilter(string dataPropertyName,string expresion)
		{
			m_FiletrExpresion=expresion;
			m_FilterPropertyName=dataPropertyName;
		}
		protected virtual void ResetFilter()
		{
			m_FiletrExpresion=null;
			m_FilterPropertyName=null;
		}
		int rowIndex=-1;
		public virtual void PreformFilter(string dataPropertyName,string expresion)
		{
			rowIndex=-1 ;
			// With no stored expression, no rows are hidden and rowIndex stays -1, so CloseOnPopup
			// returns false.
			if (string.IsNullOrEmpty(m_FiletrExpresion)||string.IsNullOrEmpty(m_FiletrExpresion))
				return;

			DataGridViewColumn column=null;
			foreach(DataGridViewColumn col in this.Columns)
				if (col.DataPropertyName==dataPropertyName)
				{
					column=col;
					break;
				}
			
			if (column==null)
				return;

			ICurrencyManagerProvider conatiner=DataSource as ICurrencyManagerProvider;

			int count=conatiner.CurrencyManager.Count;
			for(int i=0;i<count;i++)
			{
				DataGridViewRow row=Rows[i];
				// Example: expression "ab" keeps a cell "ABC", which is lowered to "abc", and
				// hides "xab"; a null cell becomes "" and is hidden.
				string cellValue=Convert.ToString(row.Cells[column.Index].Value).ToLower();

				bool showRow=cellValue.StartsWith(expresion.ToLower()) ;

						// The grid refuses to hide the row at the currency position while bound,
						// so binding is suspended before Visible is set and is resumed after the
						// loop.
						conatiner.CurrencyManager.SuspendBinding();
				this.Focus();
				row.Visible=showRow;
				if(row.Visible){
				  // Only the first visible row's index is kept.
				  rowIndex=(rowIndex<0)?row.Index:rowIndex;
				}
			}

			this.Refresh();
			conatiner.CurrencyManager.ResumeBinding();
		}

		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			base.OnDataBindingComplete(e);
			PreformFilter(m_FilterPropertyName,m_FiletrExpresion);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
		}

		public bool CloseOnPopup()
		{
				BindingSource binding = DataSource as BindingSource;
				// Closes and selects only when the last filter left a row visible.
				if (rowIndex>= 0) 
				{
					object obj = binding.Current;
					// Moving the currency position makes binding.Current the first matching item.
					binding.CurrencyManager.Position = rowIndex;
					obj = binding.Current;
					return true;

                } else return false;
		}
	}
}
