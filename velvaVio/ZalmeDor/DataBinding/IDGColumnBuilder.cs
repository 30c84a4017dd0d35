/*
 * Builds DataGridView columns, with or without constructor values, for the type string given by
 * CollumnType.
 */
using System.Windows.Forms;

namespace ZalmeDor.DataBinding
{
    public interface IDGColumnBuilder
    {
        DataGridViewColumn CreateCollumn();
        DataGridViewColumn CreateCollumn(object[] constructorValues);

        string CollumnType
        {
            get;
        }
    }
}
