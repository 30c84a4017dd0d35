using System;
using System.IO;

namespace velvaVio.Tests
{
    /// <summary>
    /// Where the tests find the built program and the SQL Server stand-in that .ci/run starts.
    /// </summary>
    public static class TestEnv
    {
        /// <summary>The program's build output: velvaVio.exe, the add-ins and their .pbaddin files.</summary>
        public static string BinDir
        {
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin")); }
        }

        /// <summary>The stand-in's port on 127.0.0.1 (VELVAVIO_SQL_PORT, else 14330).</summary>
        public static int SqlPort
        {
            get
            {
                string port = Environment.GetEnvironmentVariable("VELVAVIO_SQL_PORT");
                return string.IsNullOrEmpty(port) ? 14330 : int.Parse(port);
            }
        }
    }
}
