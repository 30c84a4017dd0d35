// Stand-in for Microsoft SQL Server: a small server that System.Data.SqlClient talks
// TDS to over TCP on 127.0.0.1 and that runs the project's T-SQL on SQLite files.
//
//   dotnet run --project stubs/SqlServer -- <port> <datafolder> <user> <password> [--browser-port <udp port>] [--instance <name>]
//
// Each database is one SQLite file in <datafolder>; master.sqlite lists the databases and the
// backup devices. With --browser-port it also answers the SQL Server Browser request (SSRP)
// on that UDP port of 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    class Server
    {
        public string Folder, User, Password;
        public int Port;
        readonly object masterLock = new object();

        public string FileOf(string db) { return Path.Combine(Folder, db + ".sqlite"); }

        SqliteConnection OpenMaster()
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = FileOf("master"), Pooling = false, DefaultTimeout = 60 }.ToString());
            c.Open();
            c.CreateCollation("CI", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
            return c;
        }

        public void Init()
        {
            Directory.CreateDirectory(Folder);
            new Db("master", FileOf("master")).Conn.Dispose();
            lock (masterLock)
                using (var c = OpenMaster())
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText =
                        "CREATE TABLE IF NOT EXISTS sysdatabases (name nvarchar(128) COLLATE CI NOT NULL, filename nvarchar(260), crdate datetime);" +
                        "CREATE TABLE IF NOT EXISTS sysdevices (name nvarchar(128) COLLATE CI NOT NULL, phyname nvarchar(260), cntrltype smallint, status smallint);" +
                        "INSERT INTO sysdatabases (name, filename, crdate) SELECT 'master', 'master.sqlite', '" + Tds.DateText(DateTime.Now) + "' WHERE NOT EXISTS (SELECT 1 FROM sysdatabases WHERE name='master');";
                    cmd.ExecuteNonQuery();
                }
        }

        /// <summary>The database's name as it was created, or null when there is none.</summary>
        public string FindDatabase(string name)
        {
            lock (masterLock)
                using (var c = OpenMaster())
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "SELECT name FROM sysdatabases WHERE name = $n";
                    cmd.Parameters.AddWithValue("$n", name ?? "");
                    return cmd.ExecuteScalar() as string;
                }
        }

        public void CreateDatabase(string name)
        {
            lock (masterLock)
            {
                if (FindDatabase(name) != null) throw new TdsException(1801, "Database '" + name + "' already exists. Choose a different database name.");
                if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new TdsException(1807, "Could not create the database '" + name + "'.");
                new Db(name, FileOf(name)).Conn.Dispose();
                using (var c = OpenMaster())
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO sysdatabases (name, filename, crdate) VALUES ($n, $f, $d)";
                    cmd.Parameters.AddWithValue("$n", name);
                    cmd.Parameters.AddWithValue("$f", name + ".sqlite");
                    cmd.Parameters.AddWithValue("$d", Tds.DateText(DateTime.Now));
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    static class Program
    {
        public static string InstanceServerName = "SQLSTANDIN";

        static int Main(string[] args)
        {
            int browserPort = 0;
            string instance = "MSSQLSERVER";
            var pos = new System.Collections.Generic.List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--browser-port" && i + 1 < args.Length) browserPort = int.Parse(args[++i]);
                else if (args[i] == "--instance" && i + 1 < args.Length) instance = args[++i];
                else pos.Add(args[i]);
            }
            if (pos.Count != 4)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn <port> <datafolder> <user> <password> [--browser-port <udp port>] [--instance <name>]");
                return 2;
            }
            var srv = new Server { Port = int.Parse(pos[0]), Folder = Path.GetFullPath(pos[1]), User = pos[2], Password = pos[3] };
            srv.Init();
            var listener = new TcpListener(IPAddress.Loopback, srv.Port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + srv.Port + ", data in " + srv.Folder);
            if (browserPort > 0)
            {
                var t = new Thread(() => Browser(browserPort, instance, srv.Port)) { IsBackground = true };
                t.Start();
                Console.WriteLine("SQL Server Browser stand-in on udp 127.0.0.1:" + browserPort + ", instance " + instance);
            }
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var th = new Thread(() => new Session(srv).Run(client)) { IsBackground = true };
                th.Start();
            }
        }

        /// <summary>Answers SSRP CLNT_BCAST_EX / CLNT_UCAST_EX / CLNT_UCAST_INST with SVR_RESP.</summary>
        static void Browser(int port, string instance, int tcpPort)
        {
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] req;
                    try { req = udp.Receive(ref from); } catch (SocketException) { continue; }
                    if (req.Length == 0) continue;
                    if (req[0] == 0x04)
                    {
                        var asked = Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0');
                        if (!string.Equals(asked, instance, StringComparison.OrdinalIgnoreCase)) continue;
                    }
                    else if (req[0] != 0x02 && req[0] != 0x03) continue;
                    // The reply always names version 15.0.2000.5, whereas the SQL Server Browser
                    // reports the installed instance's own version.
                    var text = "ServerName;" + Environment.MachineName + ";InstanceName;" + instance + ";IsClustered;No;Version;15.0.2000.5;tcp;" + tcpPort + ";;";
                    var data = Encoding.ASCII.GetBytes(text);
                    var resp = new byte[data.Length + 3];
                    resp[0] = 0x05;
                    resp[1] = (byte)(data.Length & 0xFF);
                    resp[2] = (byte)(data.Length >> 8);
                    Buffer.BlockCopy(data, 0, resp, 3, data.Length);
                    try { udp.Send(resp, resp.Length, from); } catch (SocketException) { }
                }
            }
        }
    }
}
