/*
 * Declares one lookup that takes a table name, two column names and a string value, and returns an
 * object.
 */
using System.Windows.Forms;

namespace velvaVio.DatabseProviders
{
    public interface IDBDGVColumn
    {
        object GetValue(string tableName, string valueColumn, string dataColumn, string value);
    }
}
