/*
 * Describes one table by name, its columns and its add and drop text. Columns is an untyped
 * ArrayList, so its elements survive SaveDBXML and ReadDBXML only when their type is in the extra
 * type list those methods give XmlSerializer.
 */
using System.Collections;

namespace EvtaDor.DBSyn.Data
{
	public class CTable
	{
		private string m_TABLE_NAME;
		private ArrayList m_Columns;
		private string m_ADDStr;
		private string m_DROPStr;

		public CTable()
		{
			m_TABLE_NAME = string.Empty;
			m_Columns = new ArrayList();
			m_ADDStr = string.Empty;
			m_DROPStr = string.Empty;
		}

		public string TABLE_NAME
		{
			get
			{
				return m_TABLE_NAME;
			}
			set 
			{
				m_TABLE_NAME = value;
			}
		}

		public ArrayList Columns
		{
			get
			{
				return m_Columns;
			}
			set 
			{
				m_Columns = value;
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
