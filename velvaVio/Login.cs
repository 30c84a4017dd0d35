using System.Windows.Forms;

using velvaVio.Data;
using velvaVio.DatabseProviders;
using ZalmeDor;
using ZalmeDor.GUI;
using ZalmeDor.Global;

namespace velvaVio
{
    /// <summary>
    /// The operator's login at the start: asks for the operator and password until they are right
    /// or the user cancels, then keeps the session values (operator, faculty, enrolment round).
    /// </summary>
    public static class Login
    {
        /// <summary>Shows the login dialog; false when the user cancels it.</summary>
        public static bool Run()
        {
            using (IWorkspaceDialog dialog = calreNiaSingleton.WorkSpace.CreateDialog(new LoginDialog()))
            {
                return dialog.ShowWorkspaceDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Checks the operator's name and password against tblLice. When they match, the operator
        /// and the configured FAKULTET and UPISENROK are put into the session and true is returned.
        /// </summary>
        public static bool LogIn(string lice, string password)
        {
            if (lice == null || lice.Trim().Length == 0)
                return false;

            IDBLice dbLice = (IDBLice)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBLice));
            CLice operatorLice = dbLice.FindLice(lice.Trim().ToUpper());
            if (operatorLice == null || operatorLice.Password != password)
                return false;

            // The session holds the operator's whole record, as the operators screen reads it:
            // saving it (change of password) writes every field back.
            BaseGlobal.Global["Lice"] = dbLice.GetLica().Find(l => l.Lice == operatorLice.Lice);
            IDBConfigProvider config = (IDBConfigProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBConfigProvider));
            BaseGlobal.Global["FAKULTET"] = config.GetConfig("FAKULTET").Vrednost;
            BaseGlobal.Global["UPISENROK"] = config.GetConfig("UPISENROK").Vrednost;
            return true;
        }
    }
}
