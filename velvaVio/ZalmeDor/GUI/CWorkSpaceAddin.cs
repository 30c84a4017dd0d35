/*
 * An abstract base for workspace add-ins. Subclasses fill the protected path, bitmap ID, string ID
 * and Index fields and implement the two content-factory methods. The read-only properties expose
 * those fields to IWorkSpaceAddin consumers, and IRequestPermission reads a protected virtual
 * PermissionPath that subclasses can set or override.
 */
using System;
using ZalmeDor.Security;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// 创建工作空间的工具
    /// </summary>
    public abstract class CWorkSpaceAddin:IWorkSpaceAddin,IRequestPermission
    {
        #region Fields

        protected int m_Index;

        /// <summary>
        /// WorkSpaceAddinCollection matches this against a path that ends in a backslash, so a
        /// value stored without a trailing backslash never matches an exact lookup.
        /// </summary>
        protected string m_Path = "";
        protected string m_BMP_ID = "";
        protected string m_STR_ID = "";
        private  string m_PermissionPath=string.Empty;

        #endregion

        #region Abstract Methods
        public abstract IWindowContent GetWindowContent();
        public abstract Type GetGetWindowContentType();
        #endregion


        public CWorkSpaceAddin()
        {
        }

        #region IWorkSpaceAddin Members

        public string Path
        {
            get
            {
                return m_Path;
            }
        }

        public string BMP_ID
        {
            get
            {
                return m_BMP_ID;
            }
        }

        public string STR_ID
        {
            get
            {
                return m_STR_ID;
            }
        }

        public int Index
        {
            get
            {
                return m_Index;
            }
        }
        #endregion

        #region IRequestPermission Members

        /// <summary>
        /// The explicit implementation forwards to the virtual property, so an override changes
        /// what IRequestPermission reports.
        /// </summary>
        string IRequestPermission.PermissionPath
        {
            get { return this.PermissionPath; }
        }


        protected virtual string PermissionPath
        {
            get
            {
                return m_PermissionPath;
            }
            set
            {
                m_PermissionPath = value;
            }
        }

        #endregion
    }
}
