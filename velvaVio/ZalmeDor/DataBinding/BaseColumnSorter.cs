/*
 * Base IComparer whose Compare forwards to the virtual OnCompare. Unless a subclass overrides it,
 * every pair compares as equal (0).
 */
using System.Collections.Generic;
using System.Collections;

namespace ZalmeDor.DataBinding
{
    public class BaseColumnSorter : IComparer
    {

        #region Constructor

        public BaseColumnSorter() {}

        #endregion

        #region IComparer Members

        public int Compare(object x, object y)
        {
            return OnCompare(x, y);
        }

        #endregion


        protected virtual int OnCompare(object x, object y)
        {
            return 0;
        }
    }
}
