/*
 * Event arguments that report copy progress as rows copied out of a row count, with a settable
 * Abort flag.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using ZalmeDor.Database;

namespace ZalmeDor.Database
{
	public class TableRowsCopied : System.EventArgs
	{
		bool m_Abort;
		int m_RowsCopied;
		int m_RowsCount;

		public TableRowsCopied()
		{
		}
		public TableRowsCopied( int rowsCopied, int rowsCount ):this()
		{
			this.m_RowsCopied = rowsCopied;
			this.m_RowsCount = rowsCount;
		}

		// accessors
		public bool Abort{ get{ return m_Abort;} set{m_Abort = value;} }
		/// <summary>
		/// Both counts are fixed at construction; the parameterless constructor leaves them at
		/// zero.
		/// </summary>
		public int RowsCopied{ get{ return m_RowsCopied;} }
		public int RowsCount{ get{ return m_RowsCount;} }
	}
}
