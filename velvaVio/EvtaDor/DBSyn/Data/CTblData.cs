/*
 * Holds values for one table as a flat list of CROW column-name and value pairs, plus a text
 * condition. Each AddData call appends one pair, so ROWS counts pairs, not table rows.
 */
using System.Collections;

namespace EvtaDor.DBSyn.Data
{
	public class CTblData
	{
		private string m_TblName;
		private ArrayList m_CollumnValue;
		private string m_UslovStr;

		public CTblData()
		{
			m_TblName = string.Empty;
			m_CollumnValue = new ArrayList();
			m_UslovStr = string.Empty;
		}

		public string TABLE_NAME
		{
			get
			{
				return m_TblName;

			}
			set 
			{
				m_TblName = value;
			}
		}
	
		public string UslovStr
		{
			get
			{
				return m_UslovStr;
			}
			set 
			{
				m_UslovStr = value;
			}
		}

		public void AddData(string columnName, object lvalue)
		{
			CROW rw = new CROW(columnName, lvalue);
			this.m_CollumnValue.Add(rw);
		}

		public ArrayList ROWS
		{
			get 
			{
				return this.m_CollumnValue;
			}
			set 
			{
				this.m_CollumnValue = value;
			}
		}
	}


	public class CROW
	{
		/// <summary>
		/// Typed object, so XmlSerializer writes it with its runtime type and can only handle types
		/// it knows.
		/// </summary>
		public object RowValue;
		public string ColumnName = string.Empty;

		public CROW()
		{

		}

		public CROW (string columnName, object rowVlue)
		{
			ColumnName = columnName;
			RowValue =rowVlue;
		}

	}
}
