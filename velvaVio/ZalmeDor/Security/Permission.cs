/*
 * Holds one permission entry with a name, a path, an index and an on/off status, ordered by index
 * and cloned field by field. Its name is shown translated through oXMultiLang, and two empty
 * attribute subclasses mark which properties appear as columns in the security editor's view and
 * edit grids.
 */
using System;
using System.Text;

namespace ZalmeDor.Security
{
    public class CPermission  : System.ICloneable, System.IComparable<CPermission>
    {
         #region IComparable<CPermission> Members

        int System.IComparable<CPermission>.CompareTo(CPermission other)
        {
            // Ordering is by Index alone, so sorting a List<CPermission> with the default comparer
            // puts entries in index order; as an explicit implementation, it is reachable only
            // through IComparable<CPermission>.
            return this.m_Index.CompareTo(other.Index);
        }

        #endregion

        public CPermission()
        {
        }

        /// <summary>
        /// Centralna klasa privilegija
        /// </summary>
        /// <param name="name">Puno ime privilegije</param>
        /// <param name="permissionPath">Puta privilegije u XML fajlu</param>
        /// <param name="index">Indeks u XML fajlu</param>
        public CPermission(string name, string permissionPath, int index)
        {
            m_Name = name;
            m_PermissionPath = permissionPath;
            m_Index = index;
        }

        /// <summary>
        /// Puno ime privilegije
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value;}
        }

        /// <summary>
        /// Puno ime privilegije
        /// </summary>
        [SecurityEditorCollumn( HeaderText = "STR_Ime",
                                Width = 250,
                                Index = 0)]
        [SecurityEditorEditCollumn(HeaderText = "STR_Ime",
                                Width = 250,
                                Index = 0)]
        public string MultiLangName
        {
            // Name is used as the text ID and is translated on every read.
            get { return oXMultiLang.Language.GetString(m_Name );}            
        }

        /// <summary>
        /// Puta privilegije u xml fajlu
        /// </summary>
        public string PermissionPath
        {
            get { return m_PermissionPath; }
            set { m_PermissionPath = value;}
        }

        /// <summary>
        /// Indeks u xml fajlu
        /// </summary>
        internal int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }

        /// <summary>
        /// Status privilegije
        /// </summary>
        [SecurityEditorEditCollumn(HeaderText = "STR_Status",
                                Width = 75,
                                Index = 1)]
        public bool Status
        {
            get { return m_Status; }
            set { m_Status = value;}
        }


        private int m_Index;

        private bool m_Status;

        private string m_Name = "";
        private string m_PermissionPath = "";        

        #region IClonable Members

        /// <summary>
        /// Cloning object
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Every field is an int, a bool or a string, so the shallow copy shares nothing
            // mutable, and changing the clone's Status leaves the source unchanged.
            CPermission p = ( CPermission ) base.MemberwiseClone();
            return p;
        }

        #endregion
    }
    
    /// <summary>
    /// Applied only to MultiLangName, while the edit attribute below also covers Status at index 1.
    /// </summary>
    public class SecurityEditorCollumn : ZalmeDor.DataBinding.oXDataGridCollumnAttribute
    {
    }

    public class SecurityEditorEditCollumn : ZalmeDor.DataBinding.oXDataGridCollumnAttribute
    {
    }
}
