/*
 * Registry that maps string keys to DataGridView column builders and to column comparer builders,
 * held in two separate dictionaries. The Add overloads register builders under the key each
 * builder reports. GetBuilder and GetComparerBuider look builders up by key, and CreateCollumn and
 * CreateComparer use them to produce columns or comparers. Lookups return null for unknown keys,
 * while the Create methods throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalmeDor.DataBinding
{
    public class CDGCollumnFactory
        : IDGCollumnFactory
    {

        #region Hidden Fields

        /// <summary>
        /// Keyed by each builder's CollumnType, so there is at most one builder per key.
        /// </summary>
        private Dictionary<string, IDGColumnBuilder> m_CollumnBuilders =
                new Dictionary<string, IDGColumnBuilder>();

        private Dictionary<string, IDGColumnComparerBuilder> m_CollumnComparers =
                new Dictionary<string, IDGColumnComparerBuilder>();

        #endregion

        #region Constructors

        public CDGCollumnFactory() { }

        #endregion

        #region IDGCollumnFactory Collumn Members

        /// <summary>
        /// A second builder with the same CollumnType replaces the first. The last one added wins,
        /// and no error is raised.
        /// </summary>
        public void Add(IDGColumnBuilder builder)
        {
            if (m_CollumnBuilders.ContainsKey(builder.CollumnType))
            {
                m_CollumnBuilders[builder.CollumnType] = builder;
            }
            else
            {
                m_CollumnBuilders.Add(builder.CollumnType, builder);
            }
        }

        public IDGColumnBuilder GetBuilder(string collumnType)
        {
            // Returns null when no builder is registered for the key. A null key makes the
            // dictionary throw ArgumentNullException.
            IDGColumnBuilder builder = null;
            if (m_CollumnBuilders.ContainsKey(collumnType))
            {
                builder = m_CollumnBuilders[collumnType];
            }

            return builder;
        }

        public DataGridViewColumn CreateCollumn(string collumnType)
        {
            IDGColumnBuilder builder = GetBuilder(collumnType);
            if (builder == null)
            {
                throw new Exception("Theare no builder for the specific type of collumn!\n" +
                                              "CollumnType:" + collumnType);
            }
            return builder.CreateCollumn();
        }

        /// <summary>
        /// Same as the overload above, but passes constructorValues through to the builder, which
        /// decides how to use them.
        /// </summary>
        public DataGridViewColumn CreateCollumn(string collumnType, object[] constructorValues)
        {
            IDGColumnBuilder builder = GetBuilder(collumnType);
            if (builder == null)
            {
                throw new Exception("Theare no builder for the specific type of collumn!\n" +
                                              "CollumnType:" + collumnType);
            }
            return builder.CreateCollumn(constructorValues);
        }
        #endregion

        #region IDGCollumnFactory Colummn Comparer Members

        /// <summary>
        /// Uses the same last-one-wins replacement as the column builders, keyed by
        /// CollumnComparerType.
        /// </summary>
        public void Add(IDGColumnComparerBuilder comparer)
        {
            if (m_CollumnComparers.ContainsKey(comparer.CollumnComparerType))
            {
                m_CollumnComparers[comparer.CollumnComparerType] = comparer;
            }
            else
            {
                m_CollumnComparers.Add(comparer.CollumnComparerType, comparer);
            }
        }

        public IDGColumnComparerBuilder GetComparerBuider(string comparerType)
        {
            IDGColumnComparerBuilder compareBuilder = null;
            if (m_CollumnComparers.ContainsKey(comparerType))
            {
                compareBuilder = m_CollumnComparers[comparerType];
            }

            return compareBuilder;
        }

        /// <summary>
        /// A missing key throws here instead of returning null as GetComparerBuider does.
        /// </summary>
        public System.Collections.IComparer CreateComparer(string comparerType)
        {
            IDGColumnComparerBuilder builder = GetComparerBuider(comparerType);
            if (builder == null)
            {
                throw new Exception("Theare no builder for the specific type " +
                                              "of collumn comparer!\n" +
                                              "CollumnComparerType:" + comparerType);
            }
            return builder.CreateComparer();
        }
        #endregion
    }
}
