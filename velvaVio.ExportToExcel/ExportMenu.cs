/*
 * Declares the parent menu entry at velvaVio\Export\ with index 3 and adds a permission for it to
 * the security list when constructed; running the entry does nothing and returns null.
 */
using System;
using System.Text;
using ZalmeDor.Commands;
using static ZalmeDor.oXMultiLang;
using ZalmeDor.Security;

namespace velvaVio.ExportToExcel
{
    /// <summary>
    /// Izvozenje
    /// </summary>
    [oXMenuItemAttribute("velvaVio\\Export\\", 3)]
    public class ExportMenu : AbstractMenuCommand
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ExportMenu()
        {
          
          
            Path = "velvaVio\\Export\\";
            Index = 3;
            Text = Language.GetString("STR_EXPORT");
            PermissionPath = "velvaVio\\Export\\";
            // The permission number is 400 offset by m_Index.
            ZalmeDor.oXSecurity.Permissions.Add(new CPermission(Text, PermissionPath, 400 + m_Index));
        }

        /// <summary>
        /// Run
        /// </summary>
        /// <returns></returns>
        public override object Run()
        {
         
            return null;
        }
    }
}
