using System;
using System.Data;
using System.Data.SqlClient;
using velvaVio.DatabseProviders;

namespace SQLDBProvider
{
    /// <summary>
    /// Display values for database grid cells: reads dataColumn of the tableName row whose
    /// valueColumn equals the cell's value. The names are quoted as identifiers; the value is a
    /// parameter. Returns null when no row matches.
    /// </summary>
    public class CDBDGVColumn : BaseSQLDBProvider, IDBDGVColumn
    {
        public CDBDGVColumn()
        {
        }

        public object GetValue(string tableName, string valueColumn, string dataColumn, string value)
        {
            string SQLString;
            using (SqlCommandBuilder commandBuilder = new SqlCommandBuilder())
            {
                SQLString = "SELECT " + commandBuilder.QuoteIdentifier(dataColumn) +
                            " FROM " + commandBuilder.QuoteIdentifier(tableName) +
                            " WHERE " + commandBuilder.QuoteIdentifier(valueColumn) + "=@Value";
            }
            using (SqlConnection connection = CreateConnection())
            {
                SqlCommand myCommand = new SqlCommand(SQLString, connection);
                myCommand.Parameters.Add("@Value", SqlDbType.NVarChar).Value = value;
                object result = myCommand.ExecuteScalar();
                return result == DBNull.Value ? null : result;
            }
        }
    }
}
