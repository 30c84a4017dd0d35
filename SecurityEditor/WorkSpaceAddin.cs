using System;
using ZalmeDor;
using ZalmeDor.GUI;
using static ZalmeDor.oXMultiLang;
using ZalmeDor.Security;
using velvaVio.Data;


namespace SecurityEditor
{
    /// <summary>
    /// Класа ја дефинира апликацијата и се инлклудира во workspace-от
    /// Може да се вклучи директно во сту програма
    /// треба:
    /// 1) да тоа е референца во програмот
    /// 2) да се инкликува со using SecurityEditor
    /// 2) да биде компајлирана
    /// 3) да е референцирана како дел од програмот
    /// </summary>
    public class WorkspaceAddin: CWorkSpaceAddin
    {
        /// <summary>
        /// Registers the add-in and its own permission. Each construction adds another entry to the
        /// global permission list.
        /// </summary>
        public WorkspaceAddin()
        {
            //идентификаторот на сликата за апликацијата
            m_BMP_ID = "BMP_SecurityEditor";
            //СТР идентификаторот за превод
            m_STR_ID = "STR_SecurityEditor";
            //Патеката во Tree view-то
            m_Path = "velvaVio\\Options\\SecurityEditor\\";
            //Индекс на кој ќе се инициалицази
            m_Index = 14;

            // Same string as m_Path, so the permission and the tree entry share one path.
            PermissionPath = "velvaVio\\Options\\SecurityEditor\\";
            // The permission's number is 100 + m_Index, here 114.
            oXSecurity.Permissions.Add(new CPermission("STR_SecurityEditor", PermissionPath, 100 + m_Index));
        }
        /// <summary>
        /// враќа класа која ќе се креира за content во глават
        /// </summary>
        /// <returns></returns>
        public override IWindowContent GetWindowContent()
        {
            return new ucSecurityEditor();
        }

        public override Type GetGetWindowContentType()
        {
            return typeof(ucSecurityEditor);
        }
    }

}
