/*
 * Declares the Excel export menu item and adds its permission when constructed; running it asks
 * the command factory to execute the command registered as ExportToExcel, with a null argument,
 * and returns what the factory returns.
 */
using System;
using System.Text;
using ZalmeDor.Commands;
using static ZalmeDor.oXMultiLang;
using ZalmeDor.Security;

namespace velvaVio.ExportToExcel
{
    /// <summary>
    /// Export
    /// </summary>
    [oXMenuItemAttribute("velvaVio\\Export\\ExportToEcxel\\", 3)]
    public class ExportToEcxelMenu : AbstractMenuCommand
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ExportToEcxelMenu()
        {
            // The menu path spells this segment ExportToEcxel, while the permission path below
            // uses ExportToExcel, the same path that WorkspaceAddin registers.
            Path = "velvaVio\\Export\\ExportToEcxel\\";
            Index = 3;
          
            Text = Language.GetString("STR_EXPORT_EXCEL");
            PermissionPath = "velvaVio\\Export\\ExportToExcel\\";
            // The permission number is 403 offset by m_Index.
            ZalmeDor.oXSecurity.Permissions.Add(new CPermission(Text, PermissionPath, 403 + m_Index));

         }

        /// <summary>
        /// Run
        /// </summary>
        /// <returns></returns>
        public override object Run()
        {

          

            return ZalmeDor.oXCommndFactory.Factory.ExecudeCommand("ExportToExcel" , null);
        }
    }
}
