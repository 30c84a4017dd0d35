/*
 * Holds one database snapshot: a name, a version string and untyped lists of tables, keys, table
 * data, functions, procedures and views. The constructor creates every list empty, so the lists
 * are not null unless a setter replaces them. GetPK looks a key up without changing its list,
 * while GetFK and GetIX take their matches out of theirs.
 */
using System.Collections;

namespace EvtaDor.DBSyn.Data
{
	public class CDatabase
	{
		private string m_NAME;
		private string m_Verzion;
		private ArrayList m_Tables;
		private ArrayList m_PK_Keys;
		private ArrayList m_FK_Keys;
		private ArrayList m_IX_Keys;
		private ArrayList m_TblData;
		private ArrayList m_UserFunctions;
		private ArrayList m_StoredProc;
		private ArrayList m_Views;

		public CDatabase()
		{
			m_NAME = string.Empty;
			m_Verzion = string.Empty;
			m_Tables = new ArrayList();
			m_PK_Keys = new ArrayList();
			m_FK_Keys = new ArrayList();
			m_IX_Keys = new ArrayList();
			m_TblData = new ArrayList();
			m_UserFunctions = new ArrayList();
			m_StoredProc = new ArrayList();
			m_Views = new ArrayList();
		}

		public string NAME
		{
			get
			{
				return m_NAME;
			}
			set 
			{
				m_NAME = value;
			}
		}
		public string DATABASE_VERZION
		{
			get
			{
				return m_Verzion;
			}
			set 
			{
				m_Verzion = value;
			}

		}

		public ArrayList Tables
		{
			get
			{
				return m_Tables;
			}
			set 
			{
				m_Tables = value;
			}
		}

		public ArrayList PK_KEYS
		{
			get
			{
				return m_PK_Keys;
			}
			set 
			{
				m_PK_Keys = value;
			}
		}

		public ArrayList FK_KEYS
		{
			get
			{
				return m_FK_Keys;
			}
			set 
			{
				m_FK_Keys = value;
			}
		}

		public ArrayList IX_KEYS
		{
			get
			{
				return m_IX_Keys;
			}
			set 
			{
				m_IX_Keys = value;
			}
		}

		public ArrayList TblData
		{
			get
			{
				return m_TblData;
			}
			set 
			{
				m_TblData = value;
			}
		}

		public ArrayList STORED_POC
		{
			get
			{
				return m_StoredProc;
			}
			set 
			{
				m_StoredProc = value;
			}
		}

		public ArrayList USER_FUNC
		{
			get
			{
				return m_UserFunctions;
			}
			set 
			{
				m_UserFunctions = value;
			}
		}

		public ArrayList VIEWS
		{
			get
			{
				return m_Views;
			}
			set 
			{
				m_Views = value;
			}
		}

		/// <summary>
		/// Returns the first CPK whose TABLE_NAME equals tableName exactly, case included, or null.
		/// Every element of PK_KEYS must be a CPK, or the foreach cast throws.
		/// </summary>
		public CPK GetPK(string tableName)
		{
			CPK res = null;
			foreach(CPK pk in m_PK_Keys)
			{
				if(pk.TABLE_NAME == tableName)
				{
					res = pk;
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// Matches are copied out first and removed in a second loop, because removing items while
		/// enumerating the same ArrayList throws. A second call for the same table therefore
		/// returns an empty list.
		/// </summary>
		public ArrayList GetFK(string tblName)
		{
			ArrayList res = new ArrayList();
			foreach(CFK fk in m_FK_Keys)
			{
				if(fk.TABLE_NAME == tblName)
				{
					res.Add(fk);
				}
			}
			foreach(CFK fk in res)
			{
				m_FK_Keys.Remove(fk);
			}
			return res;
		}

		/// <summary>
		/// Same two-pass take-out as GetFK, applied to the CIX entries.
		/// </summary>
		public ArrayList GetIX(string tblName)
		{
			ArrayList res = new ArrayList();
			foreach(CIX ix in m_IX_Keys)
			{
				if(ix.TABLE_NAME == tblName)
				{
					res.Add(ix);
				}
			}
			foreach(CIX ix in res)
			{
				m_IX_Keys.Remove(ix);
			}
			return res;
		}
	}
}
