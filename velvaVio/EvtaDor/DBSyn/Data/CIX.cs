using System.Collections;

namespace EvtaDor.DBSyn.Data
{
	/// <summary>
	/// A unique constraint as read by GetTableIX; rows of the same constraint are gathered into one
	/// CIX, so Column_Names holds all its columns.
	/// </summary>
	public class CIX
	{
		private string m_IX_NAME;
		private ArrayList m_Column_Names;
		private string m_ADDStr;
		private string m_DROPStr;
		private string m_TABLE_NAME;
		public CIX()
		{
			m_IX_NAME = string.Empty;
			m_Column_Names = new ArrayList();
			m_ADDStr = string.Empty;
			m_DROPStr = string.Empty;
			m_TABLE_NAME = string.Empty;
		}

		public string IX_NAME
		{
			get
			{
				return m_IX_NAME;
			}
			set 
			{
				m_IX_NAME = value;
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
