/*
 * Describes a table's primary key. GetTablePK puts every key column name into Column_Names in the
 * order the rows are read, and CDatabase.GetPK finds a CPK by exact TABLE_NAME match.
 */
using System.Collections;

namespace EvtaDor.DBSyn.Data
{
	public class CPK
	{
		private string m_PK_NAME;
		private ArrayList m_Column_Names;
		private string m_ADDStr;
		private string m_DROPStr;
		private string m_TABLE_NAME;

		public CPK()
		{
			m_PK_NAME = string.Empty;
			m_Column_Names = new ArrayList();
			m_ADDStr = string.Empty;
			m_DROPStr = string.Empty;
			m_TABLE_NAME = string.Empty;
		}

		public string PK_NAME
		{
			get
			{
				return m_PK_NAME;
			}
			set 
			{
				m_PK_NAME = value;
			}
		}

		public string TABLE_NAME
		{
			get
			{
				return m_TABLE_NAME;
			}
			set 
			{
				m_TABLE_NAME= value;
			}
		}

		public ArrayList Column_Names
		{
			get
			{
				return m_Column_Names;
			}
			set 
			{
				m_Column_Names = value;
			}
		}

		public string ADDStr
		{
			get
			{
				return m_ADDStr;
			}
			set 
			{
				m_ADDStr = value;
			}
		}

		public string DROPStr
		{
			get
			{
				return m_DROPStr;
			}
			set 
			{
				m_DROPStr = value;
			}
		}
	}
}
