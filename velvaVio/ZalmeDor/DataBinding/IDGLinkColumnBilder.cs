/*
 * Like IDGColumnBuilder, but builds DataGridViewLinkColumn instances, with or without constructor
 * values, for a type string.
 */
using System.Windows.Forms;

namespace ZalmeDor.DataBinding
{
    public interface IDGLinkColumnBilder
    {
        DataGridViewLinkColumn CreateColumn();
        DataGridViewLinkColumn CreateColumn(object[] constructorValues);
        string CollumnType
        {
            get;
        }
    }
}
