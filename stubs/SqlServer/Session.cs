// Stand-in for Microsoft SQL Server: one client connection (login, batches, sp_executesql,
// transactions, bulk load) and the execution of its statements on SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    class Session
    {
        readonly Server srv;
        TdsConn io;
        string loginDb, curDb = "master";
        readonly Dictionary<string, Db> dbs = new Dictionary<string, Db>(StringComparer.OrdinalIgnoreCase);
        bool inTran, fmtOnly;
        long tranId;
        string bulkTable;
        Dictionary<string, object> pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> parNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        bool rpc;

        public Session(Server server) { srv = server; }

        public void Run(TcpClient client)
        {
            try
            {
                using (client)
                {
                    io = new TdsConn(client.GetStream());
                    byte type, status;
                    byte[] data;
                    if (!io.ReadMessage(out type, out data, out status)) return;
                    if (type == Tds.PktPrelogin)
                    {
                        SendPrelogin();
                        if (!io.ReadMessage(out type, out data, out status)) return;
                    }
                    if (type != Tds.PktLogin7 || !Login(data)) return;
                    while (io.ReadMessage(out type, out data, out status))
                    {
                        if ((status & 0x18) != 0) Reset((status & 0x08) != 0);
                        switch (type)
                        {
                            case Tds.PktSql: Batch(data); break;
                            case Tds.PktRpc: Rpc(data); break;
                            case Tds.PktTm: Tm(data); break;
                            case Tds.PktBulk: Bulk(data); break;
                            case Tds.PktAttention:
                                { var w = new Wr(); Tds.Done(w, 0xFD, Tds.DoneAttn, 0); io.Send(Tds.PktReply, w.ToArray()); }
                                break;
                            default: return;
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine("session: " + e); }
            finally
            {
                try { Rollback(); } catch { }
                foreach (var d in dbs.Values) d.Conn.Dispose();
            }
        }

        void SendPrelogin()
        {
            var w = new Wr();
            // option table: VERSION, ENCRYPTION, INSTOPT, THREADID, MARS, terminator
            int off = 5 * 5 + 1;
            w.U8(0); w.U8(0); w.U8(off); w.U8(0); w.U8(6);
            w.U8(1); w.U8(0); w.U8(off + 6); w.U8(0); w.U8(1);
            w.U8(2); w.U8(0); w.U8(off + 7); w.U8(0); w.U8(1);
            w.U8(3); w.U8(0); w.U8(off + 8); w.U8(0); w.U8(0);
            w.U8(4); w.U8(0); w.U8(off + 8); w.U8(0); w.U8(1);
            w.U8(0xFF);
            w.Bytes(new byte[] { 15, 0, 0x07, 0xD0, 0, 0 });
            // Answers that encryption is not supported, so the login travels unencrypted; SQL
            // Server itself answers with at least ENCRYPT_OFF and encrypts the login packet with
            // TLS.
            w.U8(2); // ENCRYPT_NOT_SUP
            w.U8(0);
            w.U8(0);
            io.Send(Tds.PktReply, w.ToArray());
        }

        bool Login(byte[] d)
        {
            var r = new Rd(d);
            uint tdsVersion = BitConverter.ToUInt32(d, 4);
            int packetSize = BitConverter.ToInt32(d, 8);
            Func<int, string> field = at =>
            {
                int o = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2);
                return System.Text.Encoding.Unicode.GetString(d, o, n * 2);
            };
            string user = field(40);
            int po = BitConverter.ToUInt16(d, 44), pn = BitConverter.ToUInt16(d, 46);
            var pb = new byte[pn * 2];
            for (int i = 0; i < pb.Length; i++)
            {
                int b = d[po + i] ^ 0xA5;
                pb[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
            }
            string pass = System.Text.Encoding.Unicode.GetString(pb);
            string db = field(68);
            var w = new Wr();
            if (user != srv.User || pass != srv.Password)
            {
                Tds.Message(w, true, 18456, 14, "Login failed for user '" + user + "'.");
                Tds.Done(w, 0xFD, Tds.DoneError, 0);
                io.Send(Tds.PktReply, w.ToArray());
                return false;
            }
            if (string.IsNullOrEmpty(db)) db = "master";
            string real = srv.FindDatabase(db);
            if (real == null)
            {
                Tds.Message(w, true, 4060, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
                Tds.Message(w, true, 18456, 14, "Login failed for user '" + user + "'.");
                Tds.Done(w, 0xFD, Tds.DoneError, 0);
                io.Send(Tds.PktReply, w.ToArray());
                return false;
            }
            loginDb = curDb = real;
            Tds.EnvString(w, 1, real, "master");
            Tds.Message(w, false, 5701, 0, "Changed database context to '" + real + "'.");
            Tds.EnvBytes(w, 7, Tds.Collation, new byte[0]);
            Tds.EnvString(w, 2, "us_english", "");
            var la = new Wr();
            la.U8(1);
            la.U8((int)(tdsVersion >> 24)); la.U8((int)(tdsVersion >> 16)); la.U8((int)(tdsVersion >> 8)); la.U8((int)tdsVersion);
            la.BVar("Microsoft SQL Server");
            la.U8(15); la.U8(0); la.U8(0x07); la.U8(0xD0);
            var lab = la.ToArray();
            w.U8(0xAD); w.U16(lab.Length); w.Bytes(lab);
            if (packetSize >= 512 && packetSize <= 32767)
            {
                Tds.EnvString(w, 4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            }
            Tds.Done(w, 0xFD, 0, 0);
            io.Send(Tds.PktReply, w.ToArray());
            if (packetSize >= 512 && packetSize <= 32767) io.PacketSize = packetSize;
            return true;
        }

        void Reset(bool rollback)
        {
            if (rollback) Rollback();
            curDb = loginDb;
            fmtOnly = false;
        }

        // ------------------------------------------------------------------ requests

        void Batch(byte[] data)
        {
            var r = new Rd(data);
            r.SkipAllHeaders();
            string text = r.Ucs2((data.Length - r.P) / 2);
            pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            parNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            rpc = false;
            Run(text);
        }

        void Rpc(byte[] data)
        {
            var r = new Rd(data);
            r.SkipAllHeaders();
            int nameLen = r.U16();
            string proc;
            if (nameLen == 0xFFFF) { int id = r.U16(); proc = id == 10 ? "sp_executesql" : "#" + id; }
            else proc = r.Ucs2(nameLen);
            r.U16(); // option flags
            var values = new List<KeyValuePair<string, object>>();
            var w = new Wr();
            try
            {
                while (!r.End)
                {
                    string name = r.BVar();
                    r.U8(); // status
                    var ti = Tds.ReadTypeInfo(r);
                    values.Add(new KeyValuePair<string, object>(name, Tds.ReadValue(r, ti)));
                }
            }
            catch (TdsException e)
            {
                Tds.Message(w, true, e.Number, e.Class, e.Message);
                Tds.Done(w, 0xFE, Tds.DoneError, 0);
                io.Send(Tds.PktReply, w.ToArray());
                return;
            }
            // Only sp_executesql is run here; any other procedure called by RPC gets error 2812,
            // unlike SQL Server, which runs any stored procedure it holds.
            if (!string.Equals(TSql.ObjectName(proc), "sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
            {
                Tds.Message(w, true, 2812, 16, "Could not find stored procedure '" + proc + "'.");
                Tds.Done(w, 0xFE, Tds.DoneError, 0);
                io.Send(Tds.PktReply, w.ToArray());
                return;
            }
            pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            parNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var kv in values.Skip(2))
            {
                pars[kv.Key] = kv.Value;
                parNames[kv.Key] = kv.Key;
            }
            rpc = true;
            Run(values[0].Value as string ?? "");
        }

        void Run(string text)
        {
            var w = new Wr();
            bool failed = false;
            try
            {
                var head = TSql.Tokenize(text);
                if (head.Count > 2 && head[0].Is("insert") && head[1].Is("bulk"))
                {
                    int open = head.FindIndex(x => x.IsOp("("));
                    var nameToks = TSql.StripPrefixes(head.GetRange(2, (open < 0 ? head.Count : open) - 2));
                    bulkTable = nameToks.Where(x => x.IsName).Select(x => x.V).LastOrDefault();
                    Done(w, -1);
                }
                else
                    foreach (var s in TSql.Parse(head)) Exec(s, w);
            }
            catch (Exception e)
            {
                failed = true;
                Error(w, e);
            }
            if (rpc)
            {
                w.U8(0x79); w.I32(failed ? -6 : 0);
                Tds.Done(w, 0xFE, failed ? Tds.DoneError : 0, 0);
            }
            else Tds.Done(w, 0xFD, failed ? Tds.DoneError : 0, 0);
            io.Send(Tds.PktReply, w.ToArray());
        }

        void Error(Wr w, Exception e)
        {
            int num = 50000; byte cls = 16; string msg = e.Message;
            var te = e as TdsException;
            var se = e as SqliteException;
            if (te != null) { num = te.Number; cls = te.Class; }
            else if (se != null)
            {
                msg = se.Message;
                int at = msg.IndexOf("'", StringComparison.Ordinal);
                string detail = at >= 0 ? msg.Substring(at + 1).TrimEnd('.', '\'') : msg;
                if (detail.StartsWith("no such table: ")) { num = 208; msg = "Invalid object name '" + detail.Substring(15) + "'."; }
                else if (detail.StartsWith("no such column: ")) { num = 207; msg = "Invalid column name '" + detail.Substring(16) + "'."; }
                else if (detail.Contains(" has no column named ")) { num = 207; msg = "Invalid column name '" + detail.Substring(detail.IndexOf(" has no column named ") + 21) + "'."; }
                else if (detail.StartsWith("UNIQUE constraint failed")) { num = 2627; msg = "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key (" + detail + ")."; cls = 14; }
                else if (detail.StartsWith("NOT NULL constraint failed: ")) { num = 515; msg = "Cannot insert the value NULL into column '" + detail.Substring(28) + "'; column does not allow nulls."; }
                else if (detail.Contains("syntax error")) { num = 102; msg = "Incorrect syntax: " + detail; cls = 15; }
                else if (se.SqliteErrorCode == 5 || se.SqliteErrorCode == 6) { num = 1222; msg = "Lock request time out period exceeded."; }
                else msg = detail;
            }
            else if (!(e is FormatException || e is InvalidCastException || e is OverflowException)) Console.Error.WriteLine(e);
            else { num = 245; msg = "Conversion failed: " + e.Message; }
            Tds.Message(w, true, num, cls, msg);
            Tds.Done(w, rpc ? (byte)0xFF : (byte)0xFD, Tds.DoneError | Tds.DoneMore, 0);
        }

        void Done(Wr w, long count)
        {
            Tds.Done(w, rpc ? (byte)0xFF : (byte)0xFD, Tds.DoneMore | (count >= 0 ? Tds.DoneCount : 0), Math.Max(0, count));
        }

        object Param(string name)
        {
            object v;
            return pars.TryGetValue(name, out v) ? v : null;
        }

        // ------------------------------------------------------------------ databases and transactions

        Db Get(string name)
        {
            Db d;
            if (!dbs.TryGetValue(name, out d))
            {
                string real = srv.FindDatabase(name);
                if (real == null) throw new TdsException(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
                d = new Db(real, srv.FileOf(real));
                dbs[name] = d;
            }
            // A client transaction becomes a separate SQLite transaction in each database file it
            // touches, so Commit commits them one after another, not atomically as SQL Server does
            // across the databases of one instance.
            if (inTran && !d.InTran) { d.Exec("BEGIN IMMEDIATE"); d.InTran = true; }
            return d;
        }

        Db Cur() { return Get(curDb); }

        void Commit()
        {
            foreach (var d in dbs.Values.Where(x => x.InTran)) { d.Exec("COMMIT"); d.InTran = false; }
            inTran = false;
        }

        void Rollback()
        {
            foreach (var d in dbs.Values.Where(x => x.InTran)) { try { d.Exec("ROLLBACK"); } catch (SqliteException) { } d.InTran = false; }
            inTran = false;
        }

        static byte[] Descriptor(long id) { return BitConverter.GetBytes(id); }

        void Tm(byte[] data)
        {
            var r = new Rd(data);
            r.SkipAllHeaders();
            int req = r.U16();
            var w = new Wr();
            try
            {
                switch (req)
                {
                    case 5: // begin
                        r.U8(); r.BVar();
                        BeginTran(w);
                        break;
                    case 7: // commit
                    case 8: // rollback
                        {
                            r.BVar();
                            int flags = r.End ? 0 : r.U8();
                            long old = tranId;
                            if (req == 7) Commit(); else Rollback();
                            Tds.EnvBytes(w, req == 7 ? 9 : 10, new byte[0], Descriptor(old));
                            if ((flags & 1) != 0) { r.U8(); r.BVar(); BeginTran(w); }
                        }
                        break;
                    // A save point is accepted but not recorded, so a later rollback always undoes
                    // the whole transaction, whereas SQL Server can roll back to the named save
                    // point.
                    case 9: break; // save point: nothing to keep
                    default: throw new TdsException(3906, "The stand-in does not support this transaction request.");
                }
                Tds.Done(w, 0xFD, 0, 0);
            }
            catch (Exception e)
            {
                rpc = false;
                Error(w, e);
                Tds.Done(w, 0xFD, Tds.DoneError, 0);
            }
            io.Send(Tds.PktReply, w.ToArray());
        }

        void BeginTran(Wr w)
        {
            inTran = true;
            tranId++;
            Tds.EnvBytes(w, 8, Descriptor(tranId), new byte[0]);
        }

        // ------------------------------------------------------------------ statements

        void Exec(Stmt s, Wr w)
        {
            switch (s.Kind)
            {
                case SK.Nop: return;
                case SK.Use:
                    {
                        string name = s.Toks.Count > 1 ? s.Toks[1].V : "";
                        string real = srv.FindDatabase(name);
                        if (real == null) throw new TdsException(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
                        string old = curDb;
                        curDb = real;
                        Tds.EnvString(w, 1, real, old);
                        Tds.Message(w, false, 5701, 0, "Changed database context to '" + real + "'.");
                        Done(w, -1);
                        return;
                    }
                case SK.CreateDatabase:
                    srv.CreateDatabase(s.Toks[2].V);
                    Done(w, -1);
                    return;
                case SK.Set:
                    // Only SET FMTONLY has an effect; every other SET option is accepted and
                    // ignored, whereas SQL Server applies it to the session.
                    if (s.Toks.Count > 2 && s.Toks[1].Is("FMTONLY")) fmtOnly = s.Toks[2].Is("ON");
                    Done(w, -1);
                    return;
                case SK.If:
                    if (Cond(s.Cond)) Exec(s.Then, w);
                    else if (s.Else != null) Exec(s.Else, w);
                    return;
                case SK.Block:
                    foreach (var b in s.Body) Exec(b, w);
                    return;
                case SK.Exec: ExecProc(s, w); return;
                case SK.Backup: Backup(s, w); return;
                default: Generic(s, w); return;
            }
        }

        bool Cond(List<Tok> cond)
        {
            var db = Cur();
            string sql = "SELECT CASE WHEN " + TSql.ToSqlite(cond, Param, inTran ? 1 : 0) + " THEN 1 ELSE 0 END";
            if (Db.NeedsCatalog(sql)) db.RefreshCatalog();
            using (var cmd = db.Conn.CreateCommand())
            {
                cmd.CommandText = sql;
                Bind(cmd, cond);
                return Convert.ToInt64(cmd.ExecuteScalar()) == 1;
            }
        }

        void Bind(SqliteCommand cmd, List<Tok> toks)
        {
            var done = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var t in toks)
            {
                if (t.K != TK.Param || t.V.StartsWith("@@") || !done.Add(t.V)) continue;
                if (!pars.ContainsKey(t.V)) throw new TdsException(137, "Must declare the scalar variable \"" + t.V + "\".", 15);
                t.V = parNames[t.V];
                cmd.Parameters.AddWithValue(t.V, ToSqlite(pars[t.V]));
            }
        }

        static object ToSqlite(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is bool b) return b ? 1L : 0L;
            if (v is DateTime dt) return Tds.DateText(dt);
            if (v is Guid g) return g.ToString("D").ToUpperInvariant();
            return v;
        }

        static readonly HashSet<string> Ddl = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "CREATE", "ALTER", "DROP" };

        void Generic(Stmt s, Wr w)
        {
            string verb = s.Verb;
            var db = Cur();
            if (Ddl.Contains(verb))
            {
                if (fmtOnly) { Done(w, -1); return; }
                foreach (var t in s.Toks) if (t.K == TK.Param && pars.ContainsKey(t.V)) t.V = parNames[t.V];
                if (db.Ddl(s.Toks, Param)) { Done(w, -1); return; }
            }
            string sql = TSql.ToSqlite(s.Toks, Param, inTran ? 1 : 0);
            if (Db.NeedsCatalog(sql)) db.RefreshCatalog();
            bool query = verb == "SELECT" || verb == "WITH";
            if (fmtOnly && !query) { Done(w, -1); return; }
            using (var cmd = db.Conn.CreateCommand())
            {
                cmd.CommandText = sql;
                Bind(cmd, s.Toks);
                if (query)
                {
                    var decl = DeclTypes(db, sql);
                    using (var rd = cmd.ExecuteReader())
                        Result(w, rd, decl);
                }
                else
                {
                    int n = cmd.ExecuteNonQuery();
                    Done(w, verb == "INSERT" || verb == "UPDATE" || verb == "DELETE" ? n : -1);
                }
            }
        }

        static string[] DeclTypes(Db db, string sql)
        {
            sqlite3_stmt st;
            string tail;
            if (raw.sqlite3_prepare_v2(db.Conn.Handle, sql, out st, out tail) != raw.SQLITE_OK || st == null) return new string[0];
            try
            {
                int n = raw.sqlite3_column_count(st);
                var r = new string[n];
                for (int i = 0; i < n; i++) r[i] = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                return r;
            }
            finally { raw.sqlite3_finalize(st); }
        }

        void Result(Wr w, SqliteDataReader rd, string[] decl)
        {
            int n = rd.FieldCount;
            var rows = new List<object[]>();
            if (!fmtOnly)
                while (rd.Read())
                {
                    var row = new object[n];
                    rd.GetValues(row);
                    rows.Add(row);
                }
            var cols = new List<Column>();
            for (int i = 0; i < n; i++)
            {
                string name = rd.GetName(i);
                var c = SqlType.Parse(i < decl.Length ? decl[i] : null).ToColumn(name) ?? Infer(name, rows, i);
                if (c.Type == ColType.NVarChar || c.Type == ColType.VarChar || c.Type == ColType.NChar)
                    foreach (var row in rows)
                        if (row[i] is string sv && sv.Length > c.Length)
                        {
                            if (sv.Length > 4000) { c.Type = ColType.NVarCharMax; break; }
                            c.Length = sv.Length;
                        }
                if (c.Type == ColType.Int && rows.Any(row => row[i] is long lv && (lv > int.MaxValue || lv < int.MinValue))) c.Type = ColType.BigInt;
                cols.Add(c);
            }
            Tds.ColMetadata(w, cols);
            foreach (var row in rows) Tds.Row(w, cols, row);
            Done(w, rows.Count);
        }

        static Column Infer(string name, List<object[]> rows, int i)
        {
            var c = new Column { Name = name, Type = ColType.Int };
            foreach (var row in rows)
            {
                var v = row[i];
                if (v is string s) { c.Type = s.Length > 4000 ? ColType.NVarCharMax : ColType.NVarChar; c.Length = 4000; break; }
                if (v is double) c.Type = ColType.Float;
                if (v is byte[]) { c.Type = ColType.VarBinary; c.Length = 8000; break; }
            }
            return c;
        }

        object ArgValue(List<Tok> arg)
        {
            if (arg.Count == 0) return null;
            var t = arg[arg.Count - 1];
            if (t.K == TK.Param) return Param(t.V);
            if (t.K == TK.Num) return double.Parse(t.V, CultureInfo.InvariantCulture);
            if (t.Is("NULL")) return null;
            return t.V;
        }

        void ExecProc(Stmt s, Wr w)
        {
            int i = 1;
            if (i + 2 < s.Toks.Count && s.Toks[i].K == TK.Param && s.Toks[i + 1].IsOp("=")) i += 2; // EXEC @rc = proc
            var name = new List<Tok>();
            while (i < s.Toks.Count && (s.Toks[i].IsName || s.Toks[i].IsOp("."))) name.Add(s.Toks[i++]);
            string proc = name.Where(x => x.IsName).Select(x => x.V).LastOrDefault() ?? "";
            var args = TSql.SplitCommas(s.Toks, i, s.Toks.Count).Select(ArgValue).ToList();
            switch (proc.ToLowerInvariant())
            {
                case "sp_addumpdevice":
                    {
                        string dev = Tds.ToStr(args.ElementAtOrDefault(1)), file = Tds.ToStr(args.ElementAtOrDefault(2));
                        var master = Get("master");
                        if (master.Query("SELECT 1 FROM sysdevices WHERE name=$1", dev).Count > 0)
                            throw new TdsException(15026, "Logical device '" + dev + "' already exists.");
                        master.Query("INSERT INTO sysdevices (name, phyname, cntrltype, status) VALUES ($1,$2,2,16)", dev, file);
                        Tds.Message(w, false, 0, 0, "'Disk' device added.");
                        Done(w, -1);
                        return;
                    }
                case "sp_tablecollations_100":
                case "sp_tablecollations_90":
                case "sp_tablecollations":
                    {
                        string table = TSql.ObjectName(Tds.ToStr(args.ElementAtOrDefault(0)));
                        var cols = new List<Column>
                        {
                            new Column { Name = "colid", Type = ColType.Int },
                            new Column { Name = "name", Type = ColType.NVarChar, Length = 128 },
                            new Column { Name = "tds_collation", Type = ColType.VarBinary, Length = 5 },
                            new Column { Name = "collation", Type = ColType.NVarChar, Length = 128 }
                        };
                        Tds.ColMetadata(w, cols);
                        int id = 0;
                        var rows = Cur().Query("SELECT name FROM pragma_table_info($1)", table);
                        // Every column gets null for tds_collation and collation, whereas SQL
                        // Server reports the collation of each character column.
                        foreach (var r in rows) Tds.Row(w, cols, new object[] { ++id, r[0], null, null });
                        Done(w, rows.Count);
                        return;
                    }
                // Any other procedure gives error 2812, including the system procedures that SQL
                // Server provides.
                default:
                    throw new TdsException(2812, "Could not find stored procedure '" + proc + "'.");
            }
        }

        void Backup(Stmt s, Wr w)
        {
            // BACKUP DATABASE <db> TO <device> | DISK = '<file>' [WITH ...]
            var t = s.Toks;
            if (t.Count < 5 || !t[1].Is("DATABASE") || !t[3].Is("TO")) throw new TdsException(102, "Incorrect syntax near 'BACKUP'.", 15);
            string dbName = t[2].K == TK.Param ? Tds.ToStr(Param(t[2].V)) : t[2].V;
            string real = srv.FindDatabase(dbName);
            if (real == null) throw new TdsException(911, "Database '" + dbName + "' does not exist. Make sure that the name is entered correctly.");
            string file;
            if (t[4].Is("DISK") && t.Count > 6) file = t[6].K == TK.Param ? Tds.ToStr(Param(t[6].V)) : t[6].V;
            else
            {
                string dev = t[4].K == TK.Param ? Tds.ToStr(Param(t[4].V)) : t[4].V;
                var rows = Get("master").Query("SELECT phyname FROM sysdevices WHERE name=$1", dev);
                if (rows.Count == 0) throw new TdsException(3206, "No entry in sysdevices for backup device '" + dev + "'. Update sysdevices and rerun statement.");
                file = (string)rows[0][0];
            }
            file = file.Replace('\\', '/');
            if (!Path.IsPathRooted(file)) file = Path.Combine(srv.Folder, file);
            var dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            // An existing target file is always replaced, as with WITH INIT, and the WITH options
            // are not read, whereas SQL Server by default appends the backup to the existing
            // media.
            if (File.Exists(file)) File.Delete(file);
            using (var src = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = srv.FileOf(real), Pooling = false }.ToString()))
            using (var dst = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString()))
            {
                src.Open(); dst.Open();
                src.BackupDatabase(dst);
            }
            Tds.Message(w, false, 3014, 0, "BACKUP DATABASE successfully processed.");
            Done(w, -1);
        }

        // ------------------------------------------------------------------ bulk load (SqlBulkCopy)

        void Bulk(byte[] data)
        {
            var w = new Wr();
            rpc = false;
            long count = 0;
            bool own = false;
            Db db = null;
            try
            {
                var r = new Rd(data);
                if (r.U8() != 0x81) throw new TdsException(4817, "Bulk load data was expected but not sent.");
                int n = r.U16();
                var names = new List<string>();
                var tis = new List<TypeInfo>();
                for (int i = 0; i < n; i++)
                {
                    r.U32(); r.U16();
                    var ti = Tds.ReadTypeInfo(r);
                    if (ti.T == 0x22 || ti.T == 0x23 || ti.T == 0x63) r.UsVar();
                    tis.Add(ti);
                    names.Add(r.BVar());
                }
                if (bulkTable == null) throw new TdsException(4804, "Bulk load without a preceding INSERT BULK.");
                db = Cur();
                if (!inTran) { db.Exec("BEGIN IMMEDIATE"); own = true; }
                using (var cmd = db.Conn.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO " + TSql.Quote(bulkTable) + " (" + string.Join(",", names.Select(TSql.Quote)) + ") VALUES (" +
                                      string.Join(",", names.Select((x, i) => "$p" + i)) + ")";
                    var ps = names.Select((x, i) => cmd.Parameters.Add("$p" + i, SqliteType.Text)).ToList();
                    while (!r.End)
                    {
                        byte tok = r.U8();
                        if (tok == 0xD1)
                        {
                            for (int i = 0; i < n; i++)
                            {
                                var v = ToSqlite(Tds.ReadValue(r, tis[i], true));
                                ps[i].SqliteType = v is long ? SqliteType.Integer : v is double ? SqliteType.Real : v is byte[] ? SqliteType.Blob : SqliteType.Text;
                                ps[i].Value = v;
                            }
                            cmd.ExecuteNonQuery();
                            count++;
                        }
                        else break; // DONE
                    }
                }
                if (own) db.Exec("COMMIT");
                bulkTable = null;
                Tds.Done(w, 0xFD, Tds.DoneCount, count);
            }
            catch (Exception e)
            {
                if (own) try { db.Exec("ROLLBACK"); } catch (SqliteException) { }
                Error(w, e);
                Tds.Done(w, 0xFD, Tds.DoneError, 0);
            }
            io.Send(Tds.PktReply, w.ToArray());
        }
    }
}
