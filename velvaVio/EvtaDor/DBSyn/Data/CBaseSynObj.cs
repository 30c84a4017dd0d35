/*
 * Holds the shared fields of views, user functions and stored procedures: a name plus the text to
 * add and to drop the object, each starting empty. The three subclasses add nothing, so only the
 * subclass type tells the kinds apart.
 */
namespace EvtaDor.DBSyn.Data
{
	public class CBaseSynObj
	{
		protected string m_Name;
		protected string m_ADDStr;
		protected string m_DROPStr;

		public CBaseSynObj()
		{
			m_Name = string.Empty;
			m_ADDStr = string.Empty;
			m_DROPStr = string.Empty;
		}

		public string NAME
		{
			get
			{
				return m_Name;
			}

			set 
			{
				m_Name = value;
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

	public class CView:CBaseSynObj
	{
		public CView()
		{
		}
	}

	public class CUFunction:CBaseSynObj
	{
		public CUFunction()
		{
		}
	}

	public class CSProcedure:CBaseSynObj
	{
		public CSProcedure()
		{
		}
	}




}
