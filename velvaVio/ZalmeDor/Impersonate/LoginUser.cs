/*
 * Logs a Windows account on with a name and password, makes the resulting token the impersonated
 * identity of the calling thread and the application domain, and keeps the token and principal in
 * static fields for later calls. ImpersonateUser splits an optional "user@domain" name, calls the
 * native logon, then impersonates and sets the thread and domain principals. ImpersonateThread and
 * _ImpersonateThread reapply the stored token to whichever thread calls them, so they act only
 * after ImpersonateUser has stored a token. Credentials are read from and saved to a key under
 * HKLM\Software on the local or a remote machine, with the password passed through a byte-wise
 * XOR. ValidateUser checks credentials, and optionally a role, without keeping the token.
 */
using System;
using System.DirectoryServices;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.Common;
using System.Security.Permissions;
using System.Security;
using System.DirectoryServices.ActiveDirectory;
using System.Security.Cryptography;
using System.Data;
using System.Text;
using System.Threading;

namespace ZalmeDor.Impersonate
{
    /// <summary>
    /// Every member is static, so the logon token, impersonation context and principals are shared
    /// by all threads of the process.
    /// </summary>
    public class LoginUser
    {
        /// <summary>
        /// Public and read each time STR_Reg_Path is built, so changing these before a read or save
        /// moves the key the credentials live under.
        /// </summary>
        public static string STR_Reg_Author = "ZalmeDor";
        public static string STR_Reg_AppName = "velvaVio";
        protected static String STR_REG_Username = "Username";
        protected static String STR_REG_Password = "Password";
        protected static String STR_REG_Impersonate = "Impersonate";

        /// <summary>
        /// When this is null, WimdowsImpersonateUser falls back to the process user from
        /// WindowsUser.
        /// </summary>
        protected static WindowsPrincipal WindowsPrincipalLogin;
        /// <summary>
        /// Lazily filled by SetWindowsUserPrincipal and never refreshed afterwards.
        /// </summary>
        protected static WindowsPrincipal m_WindowsUser = null;

        /// <summary>
        /// Returned by WindowsIdentity.Impersonate in ImpersonateUser; UndoInpersonatedUser uses it
        /// to revert the thread.
        /// </summary>
        private static WindowsImpersonationContext m_ImpersonationContext;

        private static WindowsPrincipal m_WindowsPrincipal = null;
        /// <summary>
        /// Raw logon token; while it is IntPtr.Zero, ImpersonateThread and _ImpersonateThread do
        /// nothing.
        /// </summary>
        private static IntPtr m_WindowsPrincipalToken = IntPtr.Zero;

        protected static string STR_Reg_Path
        {
            // With the default values this yields "ZalmeDor\velvaVio", which callers open under
            // "Software", giving HKLM\Software\ZalmeDor\velvaVio.
            get { return string.Format("{0}\\{1}", STR_Reg_Author, STR_Reg_AppName); }
        }
        public static WindowsPrincipal WindowsPrincipal { get { return m_WindowsPrincipal; } }
        public static IntPtr WindowsPrincipalToken { get { return m_WindowsPrincipalToken; } }

        /// <summary>
        /// Captures the identity current at the first call, so if that call happens while
        /// impersonating, the cached principal is the impersonated user.
        /// </summary>
        protected static void SetWindowsUserPrincipal()
        {
            if (m_WindowsUser == null)
            {
                WindowsIdentity oIdentity = WindowsIdentity.GetCurrent();
                WindowsPrincipal oPrincipal = new WindowsPrincipal((WindowsIdentity)oIdentity);
                m_WindowsUser = oPrincipal;
            }
        }

        public static WindowsPrincipal WindowsUser
        {
            get
            {
                SetWindowsUserPrincipal();
                return m_WindowsUser;
            }
        }

        /// <summary>
        /// Returns the logged-on principal when one is set, otherwise the process user.
        /// </summary>
        public static WindowsPrincipal WimdowsImpersonateUser
        {
            get
            {
                if (WindowsPrincipalLogin == null)
                {
                    return WindowsUser;
                }

                return WindowsPrincipalLogin;
            }
        }

        //http://support.microsoft.com/kb/306158/es
        public static bool ImpersonateUser(string userName, string userPassword)
        {
            IntPtr userToken = IntPtr.Zero;
            WindowsIdentity.GetCurrent();
            bool loggedOn = false;

            //take out the domain name from userName
            string domainName;
            string savUserName;

            try
            {
                savUserName = userName;
                domainName = null;
                // For "svc@CORP" this gives user "svc" and domain "CORP"; a name without "@" keeps
                // the current user's domain.
                userName = UNPUserName(userName, out domainName);

                //http://msdn.microsoft.com/en-us/library/system.security.principal.windowsidentity.impersonate%28v=vs.71%29.aspx
                //if your account has “Act on behalf of the OS” then use LOGON32_LOGON_INTERACTIVE instead of LOGON32_LOGON_NEW_CREDENTIALS
                loggedOn = ADVAPI32.LogonUser(
                       userName,
                       domainName,
                       userPassword,
                       ADVAPI32.Logon32Type.LOGON32_LOGON_INTERACTIVE,
                       ADVAPI32.Logon32Provider.LOGON32_PROVIDER_DEFAULT,
                       out userToken);
                // The token is stored before loggedOn is checked.
                m_WindowsPrincipalToken = userToken;
            }
            catch (Exception ex1)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex1.ToString(), EventLogEntryType.Error);
                return false;
            }

            // On a failed logon the Win32 error code is wrapped with the user name, both are
            // written to the event log, and the process keeps running under its current identity.
            if (!loggedOn)
            {
                int ret = Marshal.GetLastWin32Error();
                System.ComponentModel.Win32Exception ex = new System.ComponentModel.Win32Exception(ret);

                Exception ex1 = new Exception(
                    string.Format("User:{0};Domain:{1}", savUserName, Environment.UserDomainName),
                    ex);

                string msg = AppDomain.CurrentDomain.FriendlyName +
                "\nCan't run with this windows user:  " +
                Environment.UserDomainName + "\\" + savUserName;

                msg = msg + "\nApllication will continue to run with this windows user: " + WindowsIdentity.GetCurrent().Name;

                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, msg);
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex1.ToString());
                return false;
            }

            try
            {
                // Impersonate the user that will allow us to access 
                // the service account identity.
                WindowsIdentity identity = new WindowsIdentity(userToken);
                // Impersonation applies only to the calling thread; the context is kept so
                // UndoInpersonatedUser can revert it.
                m_ImpersonationContext = identity.Impersonate();

                WindowsPrincipal principal;
                principal = new WindowsPrincipal((WindowsIdentity)identity);
                // Set the principal as if it was set from within the 
                // Main Application Domain

                try
                {
                    // The default thread principal of a domain can be set only once, so a second
                    // successful ImpersonateUser lands in the PolicyException handler; the
                    // explicit Thread.CurrentPrincipal below still updates the current thread.
                    AppDomain.CurrentDomain.SetThreadPrincipal(principal);
                }
                catch (System.Security.Policy.PolicyException)
                {
                    // the default thread principal can be set only once per domain
                }

                Thread.CurrentPrincipal = (System.Security.Principal.IPrincipal)principal;

                // Tells the domain to build Windows principals for threads that have no principal
                // set explicitly.
                AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
                m_WindowsPrincipal = principal;

            }
            catch (Exception ex1)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex1.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the credentials saved in the local registry and returns false without attempting a
        /// logon when no user name is stored.
        /// </summary>
        public static bool ImpersonateUser()
        {
            string userName = string.Empty;
            string userPassword = string.Empty;

            ReadUserFormRegisry(out userName, out userPassword);
            if ((userName == string.Empty) || ((userName == null)))
            {
                return false;
            }
            bool ret = ImpersonateUser(userName, userPassword);
            return ret;
        }

        /// <summary>
        /// Reverts the thread to the identity it had before Impersonate; any exception from Undo is
        /// swallowed.
        /// </summary>
        public static void UndoInpersonatedUser()
        {
            try
            {
                if (m_ImpersonationContext != null)
                {
                    m_ImpersonationContext.Undo();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Duplicates the stored token and assigns the copy to the calling thread through
        /// SetThreadToken; the GetCurrentThread handle is only checked for being non-zero.
        /// </summary>
        private static void _ImpersonateThread()
        {
            try
            {
                if (m_WindowsPrincipalToken != IntPtr.Zero)
                {
                    IntPtr currentThread = ADVAPI32.GetCurrentThread();
                    if (currentThread != IntPtr.Zero)
                    {
                        IntPtr humpersonateTokenDuplicate = IntPtr.Zero;
                        if (!ADVAPI32.DuplicateToken(m_WindowsPrincipalToken, 1, out humpersonateTokenDuplicate))
                        {
                            int errorID = Marshal.GetLastWin32Error();
                            System.ComponentModel.Win32Exception ex = new System.ComponentModel.Win32Exception(errorID);
                            throw ex;
                        }

                        // A zero thread handle makes SetThreadToken act on the calling thread.
                        if (!ADVAPI32.SetThreadToken(IntPtr.Zero, humpersonateTokenDuplicate))
                        {
                            int errorID = Marshal.GetLastWin32Error();
                            System.ComponentModel.Win32Exception ex = new System.ComponentModel.Win32Exception(errorID);
                            throw ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown in a message box before being rethrown, so the failure is
                // reported to the user and also reaches the caller.
                MessageBox.Show(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Impersonation is per thread, so a thread other than the one that ran ImpersonateUser
        /// must call this to act under the stored token.
        /// </summary>
        public static void ImpersonateThread()
        {
            try
            {
                if (m_WindowsPrincipalToken != IntPtr.Zero)
                {
                    {
                        IntPtr hToken = IntPtr.Zero;

                        hToken = m_WindowsPrincipalToken;

                        if (!ADVAPI32.ImpersonateLoggedOnUser(hToken))
                        {
                            int errorID = Marshal.GetLastWin32Error();
                            System.ComponentModel.Win32Exception ex = new System.ComponentModel.Win32Exception(errorID);
                            throw ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Reads from the local key only; a missing key or any exception leaves both outputs empty,
        /// and errors are logged rather than thrown.
        /// </summary>
        public static void ReadUserFormRegisry(out string userName, out string userPassword)
        {
            //
            // read from the registry
            //
            string sUserPassword = string.Empty;
            userName = string.Empty;
            userPassword = string.Empty;

            try
            {
                RegistryKey localKey2 = Registry.LocalMachine.OpenSubKey("Software");
                RegistryKey appKey = localKey2.OpenSubKey(STR_Reg_Path);

                if (appKey != null)
                {
                    userName = (string)appKey.GetValue(STR_REG_Username, string.Empty);
                    sUserPassword = (string)appKey.GetValue(STR_REG_Password, string.Empty);
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex.ToString());
                userName = string.Empty;
                userPassword = string.Empty;
            }

            try
            {
                // Encrypt XORs each character with the same byte used when saving, so running it
                // again on the stored text gives back the password that was saved.
                userPassword = Encrypt(sUserPassword);
            }
            catch (Exception ex1)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex1.ToString());
                userPassword = string.Empty;
            }
        }

        /// <summary>
        /// A null MachineName reads the local registry; otherwise the key is opened through the
        /// remote registry of that machine. Unlike the other overload, errors are logged and then
        /// rethrown.
        /// </summary>
        public static void ReadUserFormRegisry(string MachineName, out string userName, out string userPassword)
        {
            //
            // read from the registry
            //
            string sUserPassword = string.Empty;
            userName = string.Empty;
            userPassword = string.Empty;

            try
            {
                RegistryKey localKey = null;
                if (MachineName != null)
                {
                    localKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, MachineName).OpenSubKey("Software");
                }
                else
                {
                    localKey = Registry.LocalMachine.OpenSubKey("Software");
                }

                RegistryKey appKey = localKey.OpenSubKey(STR_Reg_Path);
                userName = (string)appKey.GetValue(STR_REG_Username, string.Empty);
                sUserPassword = (string)appKey.GetValue(STR_REG_Password, string.Empty);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex.ToString());
                userName = string.Empty;
                userPassword = string.Empty;
                throw ex;
            }

            try
            {
                userPassword = Encrypt(sUserPassword);
            }
            catch (Exception ex1)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex1.ToString());
                userPassword = string.Empty;
                throw ex1;
            }
        }

        /// <summary>
        /// Creates Software and the application key as needed, which requires write access to HKLM;
        /// failures are only logged, so the caller cannot tell whether the save worked.
        /// </summary>
        public static void SaveUserToRegisry(string userName, string userPassword)
        {
            try
            {
                RegistryKey localKey = Registry.LocalMachine;
                RegistryKey localKey2 = localKey.CreateSubKey("Software");
                localKey2 = localKey2.CreateSubKey(STR_Reg_Path);
                localKey2.SetValue(STR_REG_Username, userName);
                string encrypPasswd = Encrypt(userPassword);
                localKey2.SetValue(STR_REG_Password, encrypPasswd);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex.ToString());
            }
        }

        /// <summary>
        /// Remote variant of the save; errors are logged and rethrown to the caller.
        /// </summary>
        public static void SaveUserToRegisry(string machineName, string userName, string userPassword)
        {
            try
            {
                RegistryKey localKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, machineName);
                RegistryKey localKey2 = localKey.CreateSubKey("Software");
                localKey2 = localKey2.CreateSubKey(STR_Reg_Path);
                localKey2.SetValue(STR_REG_Username, userName);
                string encrypPasswd = Encrypt(userPassword);
                localKey2.SetValue(STR_REG_Password, encrypPasswd);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// The private LogonUser throws instead of returning false, so every failed logon ends in
        /// the catch and yields false; a successful token is closed at once.
        /// </summary>
        public static bool ValidateUser(string userName, string password)
        {
            IntPtr userToken = IntPtr.Zero;
            bool Logon;
            try
            {
                Logon = LogonUser(userName, password, out userToken);
            }
            catch (Exception)
            {
                return false;
            }

            if (Logon)
            {
                ADVAPI32.CloseHandle(userToken);
            }

            return Logon;
        }

        /// <summary>
        /// The role is qualified by the domain part of a "user@domain" name, or else by the local
        /// machine name: "svc@CORP" with "Admins" checks "CORP\Admins", while "svc" on machine PC1
        /// checks "PC1\Admins".
        /// </summary>
        public static bool ValidateUser(string userName, string password, string roleName)
        {
            IntPtr userToken = IntPtr.Zero;
            bool Logon;
            try
            {
                Logon = LogonUser(userName, password, out userToken);
            }
            catch (Exception)
            {
                return false;
            }
            if (Logon)
            {
                var wi = new WindowsIdentity(userToken);
                var wp = new WindowsPrincipal(wi);

                string machineName = Environment.MachineName;
                if (userName.Contains("@"))
                {
                    int indexTo = userName.IndexOf("@") + 1;
                    machineName = userName.Substring(indexTo, userName.Length - indexTo);
                }

                Logon = wp.IsInRole(machineName + @"\" + roleName);
                ADVAPI32.CloseHandle(userToken);
            }

            return Logon;
        }

        /// <summary>
        /// With FORMAT_MESSAGE_ALLOCATE_BUFFER the system allocates the message buffer and writes
        /// its address into lpMsgBuf, so the text is copied out before LocalFree releases it; null
        /// is returned when no message is found.
        /// </summary>
        private static string GetErrorMessage(int errorCode)
        {
            uint FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
            uint FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
            uint FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
            uint FORMAT_MSG_FLAGs = FORMAT_MESSAGE_ALLOCATE_BUFFER | FORMAT_MESSAGE_IGNORE_INSERTS | FORMAT_MESSAGE_FROM_SYSTEM;
            IntPtr lpMsgBuf = IntPtr.Zero;

            uint dwChars = ADVAPI32.FormatMessage(
                FORMAT_MSG_FLAGs,
                IntPtr.Zero,
                (uint)errorCode, // заранее известный Error Code
                0, // Default language
                ref lpMsgBuf,
                0,
                IntPtr.Zero);
            if (dwChars == 0)
            {
                // Handle the error.
                int le = Marshal.GetLastWin32Error();
                return null;
            }

            string sRet = Marshal.PtrToStringAnsi(lpMsgBuf);

            // Free the buffer
            lpMsgBuf = ADVAPI32.LocalFree(lpMsgBuf);
            return sRet;
        }

        //take out the domain name from userName
        private static string UNPUserName(string userName, out string domainName)
        {
            domainName = Environment.UserDomainName;
            string username = userName;
            if (userName.Contains("@"))
            {
                int indexTo = userName.IndexOf("@") + 1;
                domainName = userName.Substring(indexTo, userName.Length - indexTo);
                username = userName.Substring(0, indexTo - 1);
            }

            return username;
        }

        protected static string Decrypt(string s)
        {
            return string.Empty;
        }

        /// <summary>
        /// XORs the low byte of each character with a fixed mask, so applying it twice returns the
        /// input for characters up to 255; null or empty input gives an empty string.
        /// </summary>
        protected static string Encrypt(string str)
        {
            if (String.IsNullOrEmpty(str))
            {
                return String.Empty;
            }
            char[] charArray = str.ToCharArray();
            byte Mascara = 136;
            char[] charArray2 = new char[charArray.Length];
            int index = 0;
            foreach (char c in charArray)
            {
                charArray2[index] = (char)(((byte)c) ^ Mascara);
                index++;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(charArray2);
            return sb.ToString();
        }

        /// <summary>
        /// Splits "user@domain" the same way as UNPUserName, then calls the native logon; the
        /// caller owns the returned token and must close it.
        /// </summary>
        private static bool LogonUser(string userName, string password, out IntPtr userToken)
        {
            bool res = false;

            //take out the domain name from userName
            string domainName = Environment.UserDomainName;
            string username = userName;

            try
            {
                if (userName.Contains("@"))
                {
                    int indexTo = userName.IndexOf("@") + 1;
                    domainName = userName.Substring(indexTo, userName.Length - indexTo);
                    username = userName.Substring(0, indexTo - 1);
                }

                res = ADVAPI32.LogonUser(
                       username,
                       domainName,
                       password,
                       ADVAPI32.Logon32Type.LOGON32_LOGON_INTERACTIVE,
                       ADVAPI32.Logon32Provider.LOGON32_PROVIDER_DEFAULT,
                       out userToken);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // A failed logon is turned into an exception carrying the user and domain with the
            // Win32 error as inner exception, so this method only ever returns true.
            if (!res)
            {
                int ret = Marshal.GetLastWin32Error();
                System.ComponentModel.Win32Exception ex = new System.ComponentModel.Win32Exception(ret);

                Exception ex1 = new Exception(String.Format("User:{0};Domain:{1}", userName, domainName), ex);
                throw ex1;
            }
            return res;
        }
    }
}
