/*
 * Workspace entry for the category screen. The constructor sets its bitmap and string resource
 * keys, menu path and index. It also registers a permission under the same path with code 100 plus
 * the index, which is 101 here. The window content is a new ucKategorijaNaKandidat.
 */
using ZalmeDor.GUI;
using ZalmeDor.Security;
using ZalmeDor;using velvaVio.Data;
using System;
namespace velvaVio.KategorijaNaKandidat
{
	
    public class WorkspaceAddin:CWorkSpaceAddin
    {
        public WorkspaceAddin()
        {
            m_BMP_ID = "BMP_KategorijaNaKandidat"; 
            m_STR_ID = "STR_KategorijaNaKandidat";
            m_Path = "velvaVio\\Azuriranja\\KategorijaNaKandidat\\";
            m_Index = 1;
            PermissionPath = "velvaVio\\Azuriranja\\KategorijaNaKandidat\\";
            oXSecurity.Permissions.Add(new CPermission("STR_KategorijaNaKandidat", PermissionPath, 100 + m_Index) );
        }
        public override IWindowContent GetWindowContent()
        {
            return new ucKategorijaNaKandidat();
        }
        public override Type GetGetWindowContentType()
        {
            return typeof(ucKategorijaNaKandidat);
        }
    }
}
