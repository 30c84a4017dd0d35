/*
 * Declares two menu entries under the "velvaVio\Database\" path, each adding a permission whose
 * number is 500 plus an offset and its menu index. The Database entry only groups its children,
 * since its Run does nothing. The Backup entry's Run passes its path to the command factory, which
 * dispatches to the command registered under that same string.
 */
using System.Text;
using ZalmeDor;
using ZalmeDor.Commands;
using ZalmeDor.GUI;
using static ZalmeDor.oXSecurity;
using ZalmeDor.Security;
using static ZalmeDor.oXMultiLang;

namespace PelvadexConfig
{
    [oXMenuItemAttribute("velvaVio\\Database\\", 4)]
    public class DatabaseMenu : AbstractMenuCommand
    {
        public DatabaseMenu() : base()
        {
            m_Path = "velvaVio\\Database\\";
            m_Index = 4;
            m_Text = Language.GetString("STR_Database");
            PermissionPath = "velvaVio\\Database\\";
            // For the top-level entry the permission number is 500 + 4, which gives 504.
            Permissions.Add(new CPermission(Text, PermissionPath, 500 + m_Index));
        }

        /// <summary>
        /// Returns null without acting, because this entry only serves as the parent of the Backup
        /// item.
        /// </summary>
        public override object Run()
        {
            return null;
        }
    }

    [oXMenuItemAttribute("velvaVio\\Database\\Backup\\", 0)]
    public class DatabaseMenuBackup : AbstractMenuCommand
    {
        public DatabaseMenuBackup()
            : base()
        {
            m_Path = "velvaVio\\Database\\Backup\\";
            m_Index = 0;
            m_Text = Language.GetString("STR_DatabaseBackup");
            PermissionPath = "velvaVio\\Database\\Backup\\";
            // Children count on from one above the Database entry's 504: 505 + 0 gives 505 for Backup.
            Permissions.Add(new CPermission(Text, PermissionPath, 505 + m_Index));
        }


        public override object Run()
        {
            // The path string is the lookup key, so it has to match the path that the backup
            // command declares in its CommandAttribute.
            return oXCommndFactory.Factory.ExecudeCommand("velvaVio\\Database\\Backup\\", null);
        }
    }
}
