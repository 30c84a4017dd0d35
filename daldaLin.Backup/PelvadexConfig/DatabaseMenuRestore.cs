/*
 * Adds a Restore item at index 1 under the database menu and registers a permission for it. The
 * permission path is the same as the menu path. Run passes a null argument and returns whatever
 * the factory's command returns.
 */
using System.Text;
using ZalmeDor;
using ZalmeDor.Commands;
using static ZalmeDor.oXSecurity;
using ZalmeDor.Security;
using static ZalmeDor.oXMultiLang;

namespace PelvadexConfig
{
    [oXMenuItemAttribute("velvaVio\\Database\\Restore\\", 1)]
    public class DatabaseMenuRestore : AbstractMenuCommand
    {
        public DatabaseMenuRestore()
            : base()
        {
            m_Path = "velvaVio\\Database\\Restore\\";
            m_Index = 1;
            m_Text = Language.GetString("STR_DatabaseRestore");
            PermissionPath = "velvaVio\\Database\\Restore\\";
            // 505 + 1 gives 506, one above the Backup entry's id.
            Permissions.Add(new CPermission(Text, PermissionPath, 505 + m_Index));
        }


        public override object Run()
        {
            // Dispatches by command key to the DatabaseRestore command.
            return oXCommndFactory.Factory.ExecudeCommand("velvaVio\\Database\\Restore\\", null);
        }
    }
}
