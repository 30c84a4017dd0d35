using System;
using ZalmeDor;
using ZalmeDor.Commands;
using ZalmeDor.Security;

namespace PelvadexConfig
{
    /// <summary>
    /// Answers whether the session operator holds the permission of the screen named by the
    /// owner: the registered permission named "STR_" + screen, or whose path ends in the screen's
    /// name (e.g. "NovKandidat": "STR_NovKandidat", velvaVio\Kandidat\NovKandidat\). A screen
    /// with no registered permission is refused.
    /// </summary>
    [CommandAttribute("velvaVio\\PelvadexConfig\\Valid\\")]
    public class Valid : AbstractCommand, IRequestPermission
    {
        private string m_PermissionPath = null;

        public Valid()
            : base()
        {
        }

        public override object Run()
        {
            string screen = Owner as string;
            if (string.IsNullOrEmpty(screen))
                return false;

            foreach (CPermission permission in oXSecurity.Permissions)
            {
                if (permission.Name == "STR_" + screen ||
                    (permission.PermissionPath != null && permission.PermissionPath.EndsWith("\\" + screen + "\\")))
                {
                    m_PermissionPath = permission.PermissionPath;
                    break;
                }
            }

            if (string.IsNullOrEmpty(m_PermissionPath))
                return false;

            return oXSecurity.CheckRequestPermission(this);
        }

        public string PermissionPath
        {
            get { return m_PermissionPath; }
        }
    }
}
