using System.Collections;

namespace EvtaDor.DBSyn.Data
{
	/// <summary>
	/// Foreign key as read by GetTableFK; rows of the same key are gathered into one CFK, so a
	/// multi-column key appears as one object with all its columns.
	/// </summary>
	public class CFK
	{
		private string m_FK_NAME;
		private ArrayList m_Column_Names;
		private string m_ADDStr;
		private string m_DROPStr;
		private string m_TABLE_NAME;

		public CFK()
		{
			m_FK_NAME = string.Empty;
			m_Column_Names = new ArrayList();
			m_ADDStr = string.Empty;
			m_DROPStr = string.Empty;
			m_TABLE_NAME = string.Empty;
		}

		public string FK_NAME
		{
			get
			{
				return m_FK_NAME;
			}
			set 
			{
				m_FK_NAME = value;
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
