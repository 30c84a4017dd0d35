/*
 * Registers DataGridView column builders and comparer builders, each keyed by its type string. It
 * creates columns or IComparer instances by that string, and a column can optionally be given
 * constructor values.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalmeDor.DataBinding
{
    public interface IDGCollumnFactory
    {
        void Add(IDGColumnBuilder builder);
        IDGColumnBuilder GetBuilder(string collumnType);
        DataGridViewColumn CreateCollumn(string collumnType);
        DataGridViewColumn CreateCollumn(string collumnType, object[] contructorValues);
        void Add(IDGColumnComparerBuilder comparer);
        IDGColumnComparerBuilder GetComparerBuider(string comparerType);
        System.Collections.IComparer CreateComparer(string comparerType);
    }

}
