/*
 * Describes one table column as GetTableColumns fills it: name, type, default text, nullability,
 * identity flag and a length kept as text, all starting empty or false.
 */
namespace EvtaDor.DBSyn.Data
{
	public class CColumn
	{
		private string m_COLUMN_NAME;
		private string m_DATA_TYPE;
		/// <summary>
		/// For nchar and nvarchar this is the character count from the precision column; for other
		/// types it is the syscolumns byte length, and it stays empty when that length is null.
		/// </summary>
		private string m_LENGTH;
		private string m_COLUMN_DEFAULT;
		private bool m_IS_NULLABLE;
		private bool m_IS_IDENTITY;
		private string m_ADDStr;

		public CColumn()
		{
			m_COLUMN_NAME = string.Empty;
			m_DATA_TYPE = string.Empty;
			m_LENGTH = string.Empty;
			m_COLUMN_DEFAULT = string.Empty;
			m_IS_NULLABLE = false;
			m_IS_IDENTITY = false;
			m_ADDStr = string.Empty;
		}

		public string COLUMN_NAME
		{
			get
			{
				return m_COLUMN_NAME;
			}
			set 
			{
				m_COLUMN_NAME = value;
			}
		}

		public string DATA_TYPE
		{
			get
			{
				return m_DATA_TYPE;
			}
			set 
			{
				m_DATA_TYPE = value;
			}
		}

		public string LENGTH
		{
			get
			{
				return m_LENGTH;
			}
			set 
			{
				m_LENGTH = value;
			}
		}

		public string COLUMN_DEFAULT
		{
			get
			{
				return m_COLUMN_DEFAULT;
			}
			set 
			{
				m_COLUMN_DEFAULT = value;
			}
		}

		public bool IS_NULLABLE
		{
			get
			{
				return m_IS_NULLABLE;
			}
			set 
			{
				m_IS_NULLABLE = value;
			}
		}

		public bool IS_IDENTITY
		{
			get
			{
				return m_IS_IDENTITY;
			}
			set 
			{
				m_IS_IDENTITY = value;
			}
		}

		public string ADD_STR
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
	}
}
