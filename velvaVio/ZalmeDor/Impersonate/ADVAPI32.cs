/*
 * Declares only P/Invoke signatures and the two enum values passed to LogonUser; there is no
 * logic, only marshalling. The Unicode entry point LogonUserW is bound under the name LogonUser,
 * so user name, domain and password cross as UTF-16 strings.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalmeDor.Impersonate
{
    /// <summary>
    /// The Windows API entry points LoginUser calls (advapi32 and kernel32). Every one sets the last
    /// error, which the callers read with Marshal.GetLastWin32Error.
    /// </summary>
    public static class ADVAPI32
    {
        public enum Logon32Type : int
        {
            /// <summary>
            /// The value matches the Windows API constant of the same name.
            /// </summary>
            LOGON32_LOGON_INTERACTIVE = 2
        }

        public enum Logon32Provider : int
        {
            LOGON32_PROVIDER_DEFAULT = 0
        }

        /// <summary>
        /// On success phToken holds a token handle that the caller must release with CloseHandle.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "LogonUserW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
            Logon32Type dwLogonType, Logon32Provider dwLogonProvider, out IntPtr phToken);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool DuplicateToken(IntPtr existingTokenHandle, int securityImpersonationLevel, out IntPtr duplicateTokenHandle);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool SetThreadToken(IntPtr thread, IntPtr token);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool ImpersonateLoggedOnUser(IntPtr hToken);

        /// <summary>
        /// Returns a pseudo-handle for the calling thread, which does not need CloseHandle.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GetCurrentThread();

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// When FormatMessage is asked to allocate the buffer, lpBuffer receives memory the system
        /// allocated, which must be freed with LocalFree.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern uint FormatMessage(uint dwFlags, IntPtr lpSource, uint dwMessageId, uint dwLanguageId,
            ref IntPtr lpBuffer, uint nSize, IntPtr arguments);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalFree(IntPtr hMem);
    }
}
