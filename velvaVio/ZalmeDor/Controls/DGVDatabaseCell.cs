/*
 * A DataGridView text cell that displays a value looked up through the IDBDGVColumn provider
 * instead of its raw value, using a table name, value column and data column. Each of the three
 * names falls back to the owning DGVDatabaseCollumn when it is empty. The cell remembers the last
 * raw value it formatted and the result, so redrawing an unchanged value runs no new lookup. When
 * a name is missing or the value is null, the cell uses the base text formatting.
 */
using System;
using System.Windows.Forms;
using ZalmeDor;
using System.ComponentModel;
using velvaVio.DatabseProviders;

namespace ZalmeDor.Controls
{
    public class DGVDatabaseCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// The raw value from the last GetFormattedValue call; the next call compares against it.
        /// </summary>
        protected object m_SourceFormat;
        /// <summary>
        /// The display value produced for m_SourceFormat, whether from the provider or from base
        /// formatting.
        /// </summary>
        protected object m_FormatedValue;

        protected string m_TableName = "";
        protected string m_ValueColumn = "";
        protected string m_DataColumn = "";

        public DGVDatabaseCell()
        {
        }

        public DGVDatabaseCell(string tableName, string valueColumn, string dataColumn)
        {
            m_TableName = tableName;
            m_ValueColumn = valueColumn;
            m_DataColumn = dataColumn;
        }

        /// <summary>
        /// While empty, the column's TableName is copied into the field on read. After that,
        /// changes to the column are not seen. ValueColumn and DataColumn work the same way.
        /// </summary>
        public string TableName
        {
            get
            {
                if (string.IsNullOrEmpty(m_TableName) && OwningColumn != null && OwningColumn is DGVDatabaseCollumn)
                {
                    m_TableName = (OwningColumn as DGVDatabaseCollumn).TableName;
                }
                return m_TableName;
            }
            set
            {
                m_TableName = value;
            }
        }

        public string ValueColumn
        {
            get
            {
                if (string.IsNullOrEmpty(m_ValueColumn) && OwningColumn != null && OwningColumn is DGVDatabaseCollumn)
                {
                    m_ValueColumn = (OwningColumn as DGVDatabaseCollumn).ValueColumn;
                }
                return m_ValueColumn;
            }
            set
            {
                m_ValueColumn = value;
            }
        }

        public string DataColumn
        {
            get
            {
                if (string.IsNullOrEmpty(m_DataColumn) && OwningColumn != null && OwningColumn is DGVDatabaseCollumn)
                {
                    m_DataColumn = (OwningColumn as DGVDatabaseCollumn).DataColumn;
                }
                return m_DataColumn;
            }
            set
            {
                m_DataColumn = value;
            }
        }


        /// <summary>
        /// Trace: the first call with 5 differs from null, so the provider lookup runs with "5" and
        /// its result is cached. A second call with 5 returns the cache without a lookup, whatever
        /// rowIndex or style is passed. A call with null is stored too and then goes to base
        /// formatting.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (!object.Equals(m_SourceFormat, value))
            {
                m_SourceFormat = value;
                if (!string.IsNullOrEmpty(TableName) && !string.IsNullOrEmpty(ValueColumn) && !string.IsNullOrEmpty(DataColumn) && value !=null)
                {
                    // The provider manager is asked by interface type. If the returned object does
                    // not implement IDBDGVColumn, the cast throws.
                    IDBDGVColumn provider = (IDBDGVColumn)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBDGVColumn));
                    m_FormatedValue = provider.GetValue(TableName, ValueColumn, DataColumn, value.ToString());
                    return m_FormatedValue;
                }
            }
            else
            {
                return m_FormatedValue;
            }
            m_FormatedValue = base.GetFormattedValue(value,  rowIndex, ref cellStyle,  valueTypeConverter,  formattedValueTypeConverter,  context);
            return m_FormatedValue;
        }

        /// <summary>
        /// Does not reset the cache; a changed value is caught by the comparison in
        /// GetFormattedValue.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value);
        }
    }
}
