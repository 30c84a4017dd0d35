/*
 * Wraps one IWorkSpaceAddin as drag-and-drop data so that a drop target can recognise it by type.
 * Dispose only drops the reference, so Addin returns null afterwards.
 */
using System;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// 拖动工作空间工具加载类
    /// </summary>
    public class WorkSpaceAddinDrag : IDisposable
    {
        #region Fields
        /// <summary>
        /// 加载类
        /// </summary>
        private IWorkSpaceAddin m_Addin;
        #endregion
        
        #region Constructors
        public WorkSpaceAddinDrag(IWorkSpaceAddin addin)
        {
            m_Addin = addin;
        }
        #endregion

        #region Property
        public IWorkSpaceAddin Addin
        {
            get
            {
                return m_Addin;
            }
        }
        #endregion


        #region IDisposable Members

        public void Dispose()
        {
            m_Addin = null;
        }
        #endregion
    }
}
