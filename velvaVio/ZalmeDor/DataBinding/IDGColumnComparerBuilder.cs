/*
 * Creates IComparer instances for the comparer type string given by CollumnComparerType.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace ZalmeDor.DataBinding
{
    public interface IDGColumnComparerBuilder
    {
        IComparer CreateComparer();

        string CollumnComparerType
        {
            get;
        }
    }
}
