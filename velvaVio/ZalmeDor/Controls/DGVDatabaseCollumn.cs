/*
 * Defines a grid column whose cell template is DGVDatabaseCell and which stores a table name, a
 * value column and a data column, plus a builder that creates the column for a factory from an
 * array of constructor values. The three names live on the column, so cloning must carry them over
 * by hand.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.DataBinding;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Column of DGVDatabaseCell: the cells show the DataColumn of the TableName row whose
    /// ValueColumn equals the cell value.
    /// </summary>
    public class DGVDatabaseCollumn : DataGridViewColumn
    {
        protected string m_TableName = "";
        protected string m_ValueColumn = "";
        protected string m_DataColumn = "";

        /// <summary>
        /// The base constructor receives a DGVDatabaseCell as the cell template used for new rows.
        /// </summary>
        public DGVDatabaseCollumn()
            : base(new DGVDatabaseCell())
        {
        }

        public DGVDatabaseCollumn(string tableName, string valueColumn, string dataColumn)
            : this()
        {
            m_TableName = tableName;
            m_ValueColumn = valueColumn;
            m_DataColumn = dataColumn;
        }

        public string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }

        public string ValueColumn
        {
            get { return m_ValueColumn; }
            set { m_ValueColumn = value; }
        }

        public string DataColumn
        {
            get { return m_DataColumn; }
            set { m_DataColumn = value; }
        }

        /// <summary>
        /// DataGridView copies columns through Clone, and base.Clone only copies the base class's
        /// settings, so without these three lines a copy would keep empty names.
        /// </summary>
        public override object Clone()
        {
            DGVDatabaseCollumn column = (DGVDatabaseCollumn)base.Clone();
            column.m_TableName = m_TableName;
            column.m_ValueColumn = m_ValueColumn;
            column.m_DataColumn = m_DataColumn;
            return column;
        }
    }

    /// <summary>
    /// Builds DGVDatabaseCollumn for the grid's column factory; the constructor values are
    /// table name, value column and data column.
    /// </summary>
    public class DGVDatabaseCollumnBuilder : IDGColumnBuilder
    {
        public DataGridViewColumn CreateCollumn()
        {
            return new DGVDatabaseCollumn();
        }

        public DataGridViewColumn CreateCollumn(object[] constructorValues)
        {
            // Null or fewer than three values fall back to an empty column; with three or more,
            // e.g. {"T", "Id", "Name"}, the first three are cast to string in order and any
            // further ones are ignored.
            if (constructorValues == null || constructorValues.Length < 3)
                return CreateCollumn();
            return new DGVDatabaseCollumn((string)constructorValues[0], (string)constructorValues[1], (string)constructorValues[2]);
        }

        public string CollumnType
        {
            get { return "DGVDatabaseCollumn"; }
        }
    }
}
