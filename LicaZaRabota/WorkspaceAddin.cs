/*
 * Workspace entry that supplies resource ids, a menu path and a permission for the pnlLice panel,
 * and creates that panel on request.
 */
using System;


using ZalmeDor;
using ZalmeDor.GUI;
using ZalmeDor.Security;

namespace LicaZaRabota
{
    public class WorkspaceAddin : ZalmeDor.GUI.CWorkSpaceAddin
    {
        public WorkspaceAddin()
        {
            m_BMP_ID = "BMP_LicaZaRabota";
            m_STR_ID = "STR_LicaZaRabota";
            m_Path = "velvaVio\\Azuriranja\\LicaZaRabota\\";
            m_Index = 0;
            PermissionPath = m_Path;

            // The permission id is 100 plus the index, which gives 100 here, and each construction
            // adds one more permission.
            oXSecurity.Permissions.Add(new CPermission("STR_LicaZaRabota", PermissionPath, 100 + m_Index));
        }

        public override IWindowContent GetWindowContent()
        {
            return new pnlLice();
        }

        public override Type GetGetWindowContentType()
        {
            return typeof(pnlLice);
        }
    }
}
