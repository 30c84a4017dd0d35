// STAND-IN for the outside server-browse helper "SqlLocator" that FindSQLServers calls
// (SqlLocator.GetServers()). The original helper is not available; this small replacement asks the
// SQL Server Browser service on this machine (SSRP over UDP, loopback only) which instances answer.
// The UDP port is the appSettings key "SqlBrowserPort" of the program's config file (default 1434).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ZalmeDor.Database.Connection
{
    /// <summary>
    /// Stand-in: lists the SQL Server instances that answer the SQL Server Browser request on
    /// 127.0.0.1, as "address,port" names SqlClient connects to; null when none answers.
    /// </summary>
    public static class SqlLocator
    {
        private const byte CLNT_UCAST_EX = 0x03;
        private const byte SVR_RESP = 0x05;

        public static string[] GetServers()
        {
            List<string> servers = new List<string>();
            try
            {
                using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    udp.Client.ReceiveTimeout = 1000;
                    udp.Send(new byte[] { CLNT_UCAST_EX }, 1, new IPEndPoint(IPAddress.Loopback, BrowserPort));
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] answer = udp.Receive(ref from);
                    if (answer.Length > 3 && answer[0] == SVR_RESP)
                    {
                        int size = answer[1] | (answer[2] << 8);
                        string text = Encoding.ASCII.GetString(answer, 3, Math.Min(size, answer.Length - 3));
                        foreach (string instance in text.Split(new string[] { ";;" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string name = ServerName(from.Address.ToString(), instance);
                            if (name != null && !servers.Contains(name))
                                servers.Add(name);
                        }
                    }
                }
            }
            catch (SocketException)
            {
                // Nothing answered (timeout or port closed).
            }
            return servers.Count == 0 ? null : servers.ToArray();
        }

        private static int BrowserPort
        {
            get
            {
                int port;
                string value = ConfigurationManager.AppSettings["SqlBrowserPort"];
                return int.TryParse(value, out port) ? port : 1434;
            }
        }

        /// <summary>
        /// One instance entry "ServerName;x;InstanceName;y;...;tcp;port": the TCP port when given, else
        /// the instance name.
        /// </summary>
        private static string ServerName(string address, string instance)
        {
            string[] parts = instance.Split(';');
            string instanceName = null;
            for (int i = 0; i + 1 < parts.Length; i += 2)
            {
                if (string.Equals(parts[i], "tcp", StringComparison.OrdinalIgnoreCase))
                    return address + "," + parts[i + 1];
                if (string.Equals(parts[i], "InstanceName", StringComparison.OrdinalIgnoreCase))
                    instanceName = parts[i + 1];
            }
            if (instanceName == null)
                return null;
            return instanceName == "MSSQLSERVER" ? address : address + "\\" + instanceName;
        }
    }
}
