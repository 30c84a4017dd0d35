/*
 * Adds the Export to Excel workspace entry under velvaVio\Export\ExportToExcel\ with index 1 and
 * registers its permission when constructed; it supplies no window content, as both overrides
 * return null.
 */
using System;
using ZalmeDor.GUI;
using ZalmeDor.Commands;
using static ZalmeDor.oXMultiLang;
using ZalmeDor.Security;

namespace velvaVio.ExportToExcel
{
    /// <summary>
    /// WorkSpace
    /// </summary>
  public  class WorkspaceAddin : CWorkSpaceAddin
    {
      /// <summary>
      /// Konstruktor
      /// </summary>
        public WorkspaceAddin()
        {
            m_BMP_ID = "BMP_ExportToExcel";
            m_STR_ID = "STR_ExportToExcel";
            m_Path = "velvaVio\\Export\\ExportToExcel\\";
            m_Index = 1;
            PermissionPath = "velvaVio\\Export\\ExportToExcel\\";
            // The permission is registered under the string ID rather than translated text,
            // numbered 100 offset by m_Index, which is 1 here, giving 101.
            ZalmeDor.oXSecurity.Permissions.Add(new CPermission("STR_ExportToExcel", PermissionPath, 100 + m_Index));
   

        }

        #region CWorkSpaceAddin Members

        public override IWindowContent GetWindowContent()
        {
            return null;
        }

        public override Type GetGetWindowContentType()
        {
            return null;
        }

        #endregion

    }
}
