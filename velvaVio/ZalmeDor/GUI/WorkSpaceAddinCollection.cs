/*
 * Holds workspace add-ins in a list and answers lookups by backslash-separated Path: an exact
 * match, all descendants of a parent, and the distinct first segments below a path. Each lookup
 * first appends a trailing backslash to its argument if it lacks one. The collection also acts as
 * its own comparer, ordering add-ins by ascending Index; FindConfigPadsByParentPath uses this to
 * sort the new collection it returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// 工作空间创建工具集合
    /// </summary>
    public class WorkSpaceAddinCollection : IComparer<IWorkSpaceAddin> , IEnumerable<IWorkSpaceAddin>
    {

        #region Fields
        /// <summary>
        /// Kept in insertion order; a lookup by parent path returns its result sorted by Index.
        /// </summary>
        private List<IWorkSpaceAddin> m_Addins= new List<IWorkSpaceAddin>();
        #endregion


        #region Constructors
        public WorkSpaceAddinCollection()
        {
        }
        #endregion

        #region 方法
        /// <summary>
        /// No duplicate check, so the same add-in can be listed more than once.
        /// </summary>
        public void Add(IWorkSpaceAddin wAddin)
        {
            m_Addins.Add(wAddin);
        }

        /// <summary>
        /// 查找满足条件的资料
        /// </summary>
        /// <param name="parentPath">父目录</param>
        public WorkSpaceAddinCollection FindConfigPadsByParentPath(string parentPath)
        {
            // The added backslash stops a parent from matching a sibling prefix: "Tools" becomes
            // "Tools\", so "Tools\Edit\" matches and "ToolsX\" does not.
            if (!parentPath.EndsWith("\\"))
            {
                parentPath = parentPath + "\\";
            }
            WorkSpaceAddinCollection padCollection = new WorkSpaceAddinCollection();
            foreach (IWorkSpaceAddin configPad in m_Addins)
            {
                // The parent's own entry is left out, so only paths strictly below it are
                // returned, at any depth.
                if (configPad.Path.StartsWith(parentPath) && configPad.Path != parentPath)
                {
                    padCollection.Add(configPad);
                }
            }
            // List.Sort is not stable, so add-ins with equal Index can come back in any order.
            padCollection.m_Addins.Sort(padCollection);
            return padCollection;
        }

        public IWorkSpaceAddin FindConfigPadByPath(string path)
        {
            if (!path.EndsWith("\\"))
            {
                path = path + "\\";
            }
            IWorkSpaceAddin configPad = null;
            foreach (IWorkSpaceAddin addin in m_Addins)
            {
                // Ordinal, case-sensitive comparison; the first match in insertion order wins, and
                // null is returned when nothing matches.
                if (addin.Path == path)
                {
                    configPad = addin;
                    break;
                }
            }
            return configPad;
        }


        public List<string> FindAllSubPaths(string path)
        {
            List<string> sList = new List<string>();
            if (!path.EndsWith("\\"))
            {
                path = path + "\\";
            }
            string addinPath=string.Empty;
            foreach (IWorkSpaceAddin addin in m_Addins)
            {
                addinPath = addin.Path;
                // Drops the first path.Length characters; for path "Tools\" and an add-in at
                // "Tools\Edit\Copy\", the remainder is "Edit\Copy\" and the kept segment is
                // "Edit".
                addinPath=addinPath.Substring(path.Length);
                int index=addinPath.IndexOf("\\");
                // An index of 0 or -1 (a remainder that starts with a backslash or has none)
                // produces an empty entry, so string.Empty can appear once in the result.
                if (index > 0)
                {
                    addinPath=addinPath.Substring(0,index);
                }
                else
                {
                    addinPath=string.Empty;
                }
                // Each segment is kept once, in the order it first appears.
                if (!sList.Contains(addinPath))
                {
                    sList.Add(addinPath);
                }
            }
            return sList;
        }  
        #endregion
        #region IComparer<IWorkSpaceAddin> Members

        int IComparer<IWorkSpaceAddin>.Compare(IWorkSpaceAddin x, IWorkSpaceAddin y)
        {
            return x.Index.CompareTo(y.Index);
        }

        #endregion


        #region 属性

        /// <summary>
        /// True only while no add-in has been added.
        /// </summary>
        public bool IsEmpty()
        {
            if (m_Addins.Count == 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region IEnumerable<IWorkSpaceAddin> Members

        public IEnumerator<IWorkSpaceAddin> GetEnumerator()
        {
            return m_Addins.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members
         System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_Addins.GetEnumerator();
        }

        #endregion
    }
}
