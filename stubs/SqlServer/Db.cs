// Stand-in for Microsoft SQL Server: databases kept as SQLite files, the catalog views the
// database tools read (sysobjects, syscolumns, INFORMATION_SCHEMA) and T-SQL DDL.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>One open SQLite connection to one database, with what its catalog functions need.</summary>
    class Db
    {
        public string Name;
        public SqliteConnection Conn;
        public bool InTran;
        readonly Dictionary<string, long> ids = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<long, string> types = new Dictionary<long, string>();
        static readonly ConcurrentDictionary<string, Regex> likeCache = new ConcurrentDictionary<string, Regex>();

        public static readonly string[] Schemas =
        {
            "dbo", "guest", "INFORMATION_SCHEMA", "sys", "db_owner", "db_accessadmin", "db_securityadmin", "db_ddladmin",
            "db_backupoperator", "db_datareader", "db_datawriter", "db_denydatareader", "db_denydatawriter"
        };

        public Db(string name, string file)
        {
            Name = name;
            Conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 60 }.ToString());
            Conn.Open();
            Conn.CreateCollation("CI", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
            Conn.CreateFunction("like", (object p, object v) => Like(p, v, null));
            Conn.CreateFunction("like", (object p, object v, object e) => Like(p, v, e));
            Conn.CreateFunction("upper", (object v) => v == null || v is DBNull ? null : Tds.ToStr(v).ToUpperInvariant());
            Conn.CreateFunction("lower", (object v) => v == null || v is DBNull ? null : Tds.ToStr(v).ToLowerInvariant());
            // A negative length gives an empty string here for both right and left. SQL Server
            // raises an invalid-length error instead.
            Conn.CreateFunction("right", (object v, long n) => v == null || v is DBNull ? null : Right(Tds.ToStr(v), (int)n));
            Conn.CreateFunction("left", (object v, long n) => v == null || v is DBNull ? null : Left(Tds.ToStr(v), (int)n));
            // A negative count gives an empty string here, whereas SQL Server's REPLICATE returns
            // NULL.
            Conn.CreateFunction("replicate", (object v, long n) => v == null || v is DBNull ? null : string.Concat(Enumerable.Repeat(Tds.ToStr(v), (int)Math.Max(0, n))));
            Conn.CreateFunction("object_id", (object n) => ObjectId(n));
            // The object-type argument is ignored here, so a name of another type still gives its
            // id. SQL Server returns NULL when the type does not match.
            Conn.CreateFunction("object_id", (object n, object t) => ObjectId(n));
            Conn.CreateFunction("objectproperty", (object id, object prop) => ObjectProperty(id, prop));
            Exec("PRAGMA journal_mode=WAL; PRAGMA legacy_alter_table=ON; ATTACH DATABASE ':memory:' AS INFORMATION_SCHEMA;" +
                 "CREATE TABLE IF NOT EXISTS __sis_constraints (name TEXT, tbl TEXT, type TEXT, cols TEXT, reftbl TEXT, refcols TEXT);" +
                 "CREATE TABLE IF NOT EXISTS __sis_objects (name TEXT, type TEXT, definition TEXT);");
        }

        public void Exec(string sql)
        {
            using (var c = Conn.CreateCommand()) { c.CommandText = sql; c.ExecuteNonQuery(); }
        }

        public List<object[]> Query(string sql, params object[] args)
        {
            var r = new List<object[]>();
            using (var c = Conn.CreateCommand())
            {
                c.CommandText = sql;
                for (int i = 0; i < args.Length; i++) c.Parameters.AddWithValue("$" + (i + 1), args[i] ?? DBNull.Value);
                using (var rd = c.ExecuteReader())
                    while (rd.Read())
                    {
                        var row = new object[rd.FieldCount];
                        rd.GetValues(row);
                        for (int i = 0; i < row.Length; i++) if (row[i] is DBNull) row[i] = null;
                        r.Add(row);
                    }
            }
            return r;
        }

        static string Right(string s, int n) { n = Math.Max(0, Math.Min(n, s.Length)); return s.Substring(s.Length - n); }
        static string Left(string s, int n) { n = Math.Max(0, Math.Min(n, s.Length)); return s.Substring(0, n); }

        static object Like(object p, object v, object e)
        {
            if (p == null || p is DBNull || v == null || v is DBNull) return null;
            string pat = Tds.ToStr(p);
            string esc = e == null || e is DBNull ? "" : Tds.ToStr(e);
            var rx = likeCache.GetOrAdd(esc + "\u0001" + pat, _ =>
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < pat.Length; i++)
                {
                    char c = pat[i];
                    if (esc.Length > 0 && c == esc[0] && i + 1 < pat.Length) { sb.Append(Regex.Escape(pat[++i].ToString())); continue; }
                    if (c == '%') sb.Append(".*");
                    else if (c == '_') sb.Append('.');
                    else if (c == '[')
                    {
                        int j = pat.IndexOf(']', i + 1);
                        if (j < 0) { sb.Append("\\["); continue; }
                        var inner = pat.Substring(i + 1, j - i - 1);
                        sb.Append('[').Append(inner.StartsWith("^") ? "^" + inner.Substring(1).Replace("\\", "\\\\") : inner.Replace("\\", "\\\\")).Append(']');
                        i = j;
                    }
                    else sb.Append(Regex.Escape(c.ToString()));
                }
                sb.Append(" *$");
                return new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            });
            return rx.IsMatch(Tds.ToStr(v)) ? 1L : 0L;
        }

        public static long Id(string name)
        {
            uint h = 2166136261;
            foreach (char c in name.ToLowerInvariant()) { h ^= c; h *= 16777619; }
            // Ids come only from the lowercased name (a 32-bit FNV-1a hash kept to 30 bits, plus
            // 1). So a name gets the same id in every database and after being dropped and created
            // again, and two names can share an id. SQL Server assigns ids when objects are
            // created.
            return (h & 0x3FFFFFFF) + 1;
        }

        object ObjectId(object n)
        {
            if (n == null || n is DBNull) return null;
            long id;
            return ids.TryGetValue(TSql.ObjectName(Tds.ToStr(n)), out id) ? (object)id : null;
        }

        object ObjectProperty(object id, object prop)
        {
            if (id == null || id is DBNull || prop == null) return null;
            string t;
            if (!types.TryGetValue(Convert.ToInt64(id, CultureInfo.InvariantCulture), out t)) return null;
            switch (Tds.ToStr(prop).ToLowerInvariant())
            {
                case "isusertable": return t == "U" ? 1L : 0L;
                case "isview": return t == "V" ? 1L : 0L;
                case "isprocedure": return t == "P" ? 1L : 0L;
                case "isscalarfunction": return t == "FN" ? 1L : 0L;
                case "istablefunction": return (t == "TF" || t == "IF") ? 1L : 0L;
                case "istable": return (t == "U" || t == "S") ? 1L : 0L;
                case "isprimarykey": return t == "PK" ? 1L : 0L;
                // A property name not listed here gives 0, whereas SQL Server's OBJECTPROPERTY
                // returns NULL for a property it does not recognise.
                default: return 0L;
            }
        }

        // ------------------------------------------------------------------ catalog

        public static bool NeedsCatalog(string sql)
        {
            var l = sql.ToLowerInvariant();
            return l.Contains("sysobjects") || l.Contains("syscolumns") || l.Contains("information_schema") || l.Contains("object_id") || l.Contains("objectproperty");
        }

        /// <summary>Fills the temporary catalog tables from the SQLite schema and the stand-in's own metadata.</summary>
        public void RefreshCatalog()
        {
            // These tables hold a snapshot of the schema as it was at the last RefreshCatalog
            // call; SQL Server's catalog views always show the current schema.
            Exec("CREATE TEMP TABLE IF NOT EXISTS sysobjects (name nvarchar(128) COLLATE CI, id int, xtype char(2) COLLATE CI, uid smallint, parent_obj int, type char(2) COLLATE CI, crdate datetime);" +
                 "CREATE TEMP TABLE IF NOT EXISTS syscolumns (name nvarchar(128) COLLATE CI, id int, xtype tinyint, length smallint, colid smallint, autoval varbinary(8000), prec smallint, scale int, isnullable int);" +
                 "CREATE TABLE IF NOT EXISTS INFORMATION_SCHEMA.SCHEMATA (CATALOG_NAME nvarchar(128) COLLATE CI, SCHEMA_NAME nvarchar(128) COLLATE CI, SCHEMA_OWNER nvarchar(128) COLLATE CI, DEFAULT_CHARACTER_SET_CATALOG varchar(6), DEFAULT_CHARACTER_SET_SCHEMA varchar(3), DEFAULT_CHARACTER_SET_NAME nvarchar(128));" +
                 "CREATE TABLE IF NOT EXISTS INFORMATION_SCHEMA.COLUMNS (TABLE_CATALOG nvarchar(128) COLLATE CI, TABLE_SCHEMA nvarchar(128) COLLATE CI, TABLE_NAME nvarchar(128) COLLATE CI, COLUMN_NAME nvarchar(128) COLLATE CI, ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar(4000), IS_NULLABLE varchar(3), DATA_TYPE nvarchar(128), CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION tinyint, NUMERIC_SCALE int, COLLATION_NAME nvarchar(128));" +
                 "CREATE TABLE IF NOT EXISTS INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE (TABLE_CATALOG nvarchar(128) COLLATE CI, TABLE_SCHEMA nvarchar(128) COLLATE CI, TABLE_NAME nvarchar(128) COLLATE CI, COLUMN_NAME nvarchar(128) COLLATE CI, CONSTRAINT_CATALOG nvarchar(128) COLLATE CI, CONSTRAINT_SCHEMA nvarchar(128) COLLATE CI, CONSTRAINT_NAME nvarchar(128) COLLATE CI);" +
                 "DELETE FROM sysobjects; DELETE FROM syscolumns; DELETE FROM INFORMATION_SCHEMA.SCHEMATA; DELETE FROM INFORMATION_SCHEMA.COLUMNS; DELETE FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE;");
            ids.Clear(); types.Clear();
            // Every object's crdate is the time of this refresh, not the time it was created as in
            // SQL Server.
            string now = Tds.DateText(DateTime.Now);
            bool isMaster = string.Equals(Name, "master", StringComparison.OrdinalIgnoreCase);
            foreach (var s in Schemas)
                Query("INSERT INTO INFORMATION_SCHEMA.SCHEMATA VALUES ($1,$2,$3,NULL,NULL,'iso_1')", Name, s, s == "INFORMATION_SCHEMA" || s == "sys" ? "INFORMATION_SCHEMA" : s);

            var objs = Query("SELECT type, name FROM main.sqlite_master WHERE type IN ('table','view') AND substr(name,1,7) <> 'sqlite_' AND substr(name,1,6) <> '__sis_'");
            foreach (var o in objs)
            {
                string name = (string)o[1];
                string xt = (string)o[0] == "view" ? "V" : (isMaster && name.StartsWith("sys", StringComparison.OrdinalIgnoreCase) ? "S" : "U");
                long id = AddObject(name, xt, xt, 0, now);
                var cols = Query("SELECT name, type, \"notnull\", dflt_value FROM pragma_table_info($1)", name);
                int colid = 0;
                foreach (var c in cols)
                {
                    colid++;
                    var ct = SqlType.Parse((string)c[1]);
                    bool nullable = Convert.ToInt64(c[2]) == 0;
                    string dflt = c[3] as string;
                    if (dflt != null && !dflt.StartsWith("(")) dflt = "(" + dflt + ")";
                    Query("INSERT INTO syscolumns VALUES ($1,$2,$3,$4,$5,NULL,$6,$7,$8)", (string)c[0], id, ct.XType, ct.SysLength, colid, ct.Prec, ct.Scale, nullable ? 1 : 0);
                    Query("INSERT INTO INFORMATION_SCHEMA.COLUMNS VALUES ($1,'dbo',$2,$3,$4,$5,$6,$7,$8,$9,$10,$11)",
                        Name, name, (string)c[0], colid, dflt, nullable ? "YES" : "NO", ct.Base, ct.CharMax, ct.NumPrec, ct.NumScale,
                        ct.IsText ? "SQL_Latin1_General_CP1_CI_AS" : null);
                }
            }
            foreach (var k in Query("SELECT name, tbl, type, cols FROM __sis_constraints"))
            {
                string type = (string)k[2];
                long parent;
                ids.TryGetValue((string)k[1], out parent);
                AddObject((string)k[0], type, type == "PK" || type == "UQ" ? "K" : type, parent, now);
                if (type == "D") continue;
                foreach (var col in ((string)k[3] ?? "").Split(',').Where(x => x.Length > 0))
                    Query("INSERT INTO INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE VALUES ($1,'dbo',$2,$3,$1,'dbo',$4)", Name, (string)k[1], col, (string)k[0]);
            }
            foreach (var f in Query("SELECT name, type FROM __sis_objects"))
                AddObject((string)f[0], (string)f[1], (string)f[1], 0, now);
        }

        long AddObject(string name, string xtype, string type, long parent, string now)
        {
            long id = Id(name);
            ids[name] = id;
            types[id] = xtype;
            Query("INSERT INTO sysobjects VALUES ($1,$2,$3,1,$4,$5,$6)", name, id, xtype, parent, type, now);
            return id;
        }

        // ------------------------------------------------------------------ DDL

        /// <summary>Runs CREATE/ALTER/DROP of tables, views, functions, procedures and indexes. Returns false for other statements.</summary>
        public bool Ddl(List<Tok> input, Func<string, object> param)
        {
            Exec("SAVEPOINT sis_ddl");
            try
            {
                bool done = DdlStatement(input, param);
                Exec("RELEASE sis_ddl");
                return done;
            }
            catch
            {
                Exec("ROLLBACK TO sis_ddl; RELEASE sis_ddl");
                throw;
            }
        }

        bool DdlStatement(List<Tok> input, Func<string, object> param)
        {
            var t = TSql.StripPrefixes(input);
            if (t.Count < 2) return false;
            string verb = t[0].V.ToUpperInvariant(), what = t[1].V.ToUpperInvariant();
            if (verb == "CREATE" && what == "TABLE") { CreateTable(t); return true; }
            if (verb == "CREATE" && what == "VIEW")
            {
                int asAt = t.FindIndex(x => x.Is("AS"));
                var head = t.GetRange(0, asAt);
                var body = t.GetRange(asAt + 1, t.Count - asAt - 1);
                Exec(TSql.Render(head) + " AS " + TSql.ToSqlite(body, param, 0));
                return true;
            }
            if (verb == "CREATE" && (what == "FUNCTION" || what == "PROCEDURE" || what == "PROC" || what == "TRIGGER"))
            {
                string type = what == "FUNCTION" ? "FN" : what == "TRIGGER" ? "TR" : "P";
                if (what == "FUNCTION" && t.Any(x => x.Is("TABLE"))) type = "TF";
                Query("INSERT INTO __sis_objects VALUES ($1,$2,$3)", t[2].V, type, TSql.Render(input));
                return true;
            }
            if (verb == "CREATE" && (what == "INDEX" || what == "UNIQUE" || what == "CLUSTERED" || what == "NONCLUSTERED"))
            {
                var o = new List<Tok>();
                int end = t.Count;
                int on = t.FindIndex(x => x.Is("ON"));
                // CLUSTERED and NONCLUSTERED are removed, and everything after the column list
                // that follows ON is dropped (INCLUDE, WHERE, WITH options, filegroup). SQL Server
                // applies all of these.
                if (on > 0) { int close = TSql.MatchParen(t, on + 2); end = close + 1; }
                for (int i = 0; i < end; i++)
                    if (!t[i].Is("CLUSTERED") && !t[i].Is("NONCLUSTERED")) o.Add(t[i]);
                Exec(TSql.Render(o));
                return true;
            }
            if (verb == "DROP")
            {
                var names = TSql.SplitCommas(t, 2, t.Count).Select(x => x.Last().V).ToList();
                foreach (var n in names)
                {
                    if (what == "TABLE") { Exec("DROP TABLE " + TSql.Quote(n)); Query("DELETE FROM __sis_constraints WHERE tbl=$1", n); }
                    else if (what == "VIEW") Exec("DROP VIEW " + TSql.Quote(n));
                    else if (what == "INDEX") Exec("DROP INDEX " + TSql.Quote(n));
                    else Query("DELETE FROM __sis_objects WHERE name=$1", n);
                }
                return true;
            }
            if (verb == "ALTER" && what == "TABLE") { AlterTable(t, param); return true; }
            if (verb == "ALTER" && (what == "VIEW" || what == "FUNCTION" || what == "PROCEDURE" || what == "PROC"))
            {
                if (what == "VIEW") Exec("DROP VIEW IF EXISTS " + TSql.Quote(t[2].V));
                else Query("DELETE FROM __sis_objects WHERE name=$1", t[2].V);
                var again = new List<Tok>(input);
                again[0] = new Tok { K = TK.Word, V = "CREATE" };
                return DdlStatement(again, param);
            }
            return false;
        }

        class ColDef { public string Name, Type, Default; public bool NotNull; }

        static readonly HashSet<string> TableConstraintWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK" };

        void CreateTable(List<Tok> t)
        {
            string table = t[2].V;
            // Only SQLite's schema is searched, so a procedure or function already stored under
            // the same name does not raise 2714 as it would in SQL Server.
            if (Query("SELECT 1 FROM main.sqlite_master WHERE name=$1 COLLATE NOCASE", table).Count > 0)
                throw new TdsException(2714, "There is already an object named '" + table + "' in the database.");
            int open = t.FindIndex(3, x => x.IsOp("("));
            int close = TSql.MatchParen(t, open);
            var cols = new List<ColDef>();
            foreach (var el in TSql.SplitCommas(t, open + 1, close))
            {
                if (el.Count == 0) continue;
                if (el[0].K == TK.Word && TableConstraintWords.Contains(el[0].V)) { TableConstraint(table, el, null); continue; }
                cols.Add(ParseColumn(table, el));
            }
            Exec("CREATE TABLE " + TSql.Quote(table) + " (" + string.Join(", ", cols.Select(ColSql)) + ")");
            CreateIndexes(table);
        }

        static string ColSql(ColDef c)
        {
            var ct = SqlType.Parse(c.Type);
            return TSql.Quote(c.Name) + " " + c.Type + (ct.IsText || ct.Base == "uniqueidentifier" ? " COLLATE CI" : "") +
                   (c.NotNull ? " NOT NULL" : "") + (c.Default != null ? " DEFAULT " + c.Default : "");
        }

        /// <summary>Reads "name type [constraints]" of a column definition.</summary>
        ColDef ParseColumn(string table, List<Tok> el)
        {
            var c = new ColDef { Name = el[0].V };
            int i = 1;
            var type = new StringBuilder(el[i++].V.ToLowerInvariant());
            if (i < el.Count && el[i].IsOp("("))
            {
                int e = TSql.MatchParen(el, i);
                type.Append('(').Append(string.Join(",", el.GetRange(i + 1, e - i - 1).Where(x => !x.IsOp(",")).Select(x => x.Is("max") ? "-1" : x.V))).Append(')');
                i = e + 1;
            }
            c.Type = type.ToString();
            string cname = null;
            while (i < el.Count)
            {
                var x = el[i];
                if (x.Is("NOT") && i + 1 < el.Count && el[i + 1].Is("NULL")) { c.NotNull = true; i += 2; continue; }
                if (x.Is("NOT") && i + 2 < el.Count && el[i + 1].Is("FOR")) { i += 3; continue; }
                if (x.Is("NULL") || x.Is("ROWGUIDCOL") || x.Is("CLUSTERED") || x.Is("NONCLUSTERED")) { i++; continue; }
                // The declared collation is skipped. ColSql gives every text column the CI
                // collation, which ignores case and trailing spaces, whereas SQL Server keeps the
                // collation declared.
                if (x.Is("COLLATE")) { i += 2; continue; }
                if (x.Is("CONSTRAINT")) { cname = el[i + 1].V; i += 2; continue; }
                if (x.Is("IDENTITY"))
                {
                    i++;
                    if (i < el.Count && el[i].IsOp("(")) i = TSql.MatchParen(el, i) + 1;
                    continue;
                }
                if (x.Is("DEFAULT"))
                {
                    i++;
                    var expr = new List<Tok>();
                    if (el[i].IsOp("(")) { int e = TSql.MatchParen(el, i); expr = el.GetRange(i, e - i + 1); i = e + 1; }
                    else { if (el[i].IsOp("-") || el[i].IsOp("+")) expr.Add(el[i++]); expr.Add(el[i++]); }
                    c.Default = "(" + TSql.ToSqlite(expr, n => null, 0) + ")";
                    // An unnamed DEFAULT gets no constraint record, so it shows in no catalog
                    // view. SQL Server gives it a generated name and lists it.
                    if (cname != null) Query("INSERT INTO __sis_constraints VALUES ($1,$2,'D',$3,NULL,NULL)", cname, table, c.Name);
                    cname = null;
                    continue;
                }
                if (x.Is("PRIMARY") || x.Is("UNIQUE"))
                {
                    bool pk = x.Is("PRIMARY");
                    i += pk ? 2 : 1;
                    // Unnamed keys are named PK_table or UQ_table_column here, whereas SQL Server
                    // generates names with a hashed suffix.
                    AddKey(cname ?? ((pk ? "PK_" : "UQ_") + table + (pk ? "" : "_" + c.Name)), table, pk ? "PK" : "UQ", c.Name);
                    cname = null;
                    continue;
                }
                if (x.Is("REFERENCES"))
                {
                    string rt = el[i + 1].V; i += 2;
                    string rc = null;
                    if (i < el.Count && el[i].IsOp("(")) { int e = TSql.MatchParen(el, i); rc = string.Join(",", el.GetRange(i + 1, e - i - 1).Where(y => y.IsName).Select(y => y.V)); i = e + 1; }
                    // The foreign key is only recorded for the catalog. ColSql declares no
                    // reference in SQLite, so it is not enforced, unlike in SQL Server.
                    Query("INSERT INTO __sis_constraints VALUES ($1,$2,'F',$3,$4,$5)", cname ?? ("FK_" + table + "_" + rt), table, c.Name, rt, rc);
                    cname = null;
                    while (i < el.Count && (el[i].Is("ON") || el[i].Is("DELETE") || el[i].Is("UPDATE") || el[i].Is("CASCADE") || el[i].Is("NO") || el[i].Is("ACTION"))) i++;
                    continue;
                }
                // CHECK constraints are skipped, so they are neither stored nor enforced, unlike
                // in SQL Server.
                if (x.Is("CHECK")) { i++; if (i < el.Count && el[i].IsOp("(")) i = TSql.MatchParen(el, i) + 1; continue; }
                i++;
            }
            return c;
        }

        void AddKey(string name, string table, string type, string cols)
        {
            Query("INSERT INTO __sis_constraints VALUES ($1,$2,$3,$4,NULL,NULL)", name, table, type, cols);
        }

        /// <summary>A table-level constraint: [CONSTRAINT n] PRIMARY KEY/UNIQUE (cols) | FOREIGN KEY (cols) REFERENCES t (cols) | DEFAULT x FOR col | CHECK (...).</summary>
        void TableConstraint(string table, List<Tok> el, List<ColDef> defaultsInto)
        {
            int i = 0;
            string cname = null;
            if (el[0].Is("CONSTRAINT")) { cname = el[1].V; i = 2; }
            var x = el[i];
            Func<int, string> colsAt = at =>
            {
                int e = TSql.MatchParen(el, at);
                return string.Join(",", el.GetRange(at + 1, e - at - 1).Where(y => y.IsName && !y.Is("ASC") && !y.Is("DESC")).Select(y => y.V));
            };
            if (x.Is("PRIMARY") || x.Is("UNIQUE"))
            {
                bool pk = x.Is("PRIMARY");
                int open = el.FindIndex(i, y => y.IsOp("("));
                string cols = colsAt(open);
                AddKey(cname ?? ((pk ? "PK_" : "UQ_") + table), table, pk ? "PK" : "UQ", cols);
            }
            else if (x.Is("FOREIGN"))
            {
                int open = el.FindIndex(i, y => y.IsOp("("));
                string cols = colsAt(open);
                int refAt = el.FindIndex(i, y => y.Is("REFERENCES"));
                string rt = el[refAt + 1].V;
                int ro = el.FindIndex(refAt, y => y.IsOp("("));
                Query("INSERT INTO __sis_constraints VALUES ($1,$2,'F',$3,$4,$5)", cname ?? ("FK_" + table + "_" + rt), table, cols, rt, ro > 0 ? colsAt(ro) : null);
            }
            else if (x.Is("DEFAULT") && defaultsInto != null)
            {
                int forAt = el.FindLastIndex(y => y.Is("FOR"));
                var expr = el.GetRange(i + 1, forAt - i - 1);
                string col = el[forAt + 1].V;
                var cd = defaultsInto.FirstOrDefault(c => string.Equals(c.Name, col, StringComparison.OrdinalIgnoreCase));
                if (cd == null) throw new TdsException(1752, "Column '" + col + "' in table '" + table + "' is invalid for creating a default constraint.");
                cd.Default = "(" + TSql.ToSqlite(expr, n => null, 0) + ")";
                if (cname != null) Query("INSERT INTO __sis_constraints VALUES ($1,$2,'D',$3,NULL,NULL)", cname, table, col);
            }
        }

        void CreateIndexes(string table)
        {
            foreach (var k in Query("SELECT name, cols FROM __sis_constraints WHERE tbl=$1 AND type IN ('PK','UQ')", table))
                Exec("CREATE UNIQUE INDEX IF NOT EXISTS " + TSql.Quote((string)k[0]) + " ON " + TSql.Quote(table) + " (" +
                     string.Join(",", ((string)k[1]).Split(',').Select(TSql.Quote)) + ")");
        }

        List<ColDef> ReadColumns(string table)
        {
            var rows = Query("SELECT name, type, \"notnull\", dflt_value FROM pragma_table_info($1)", table);
            if (rows.Count == 0) throw new TdsException(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
            return rows.Select(r => new ColDef { Name = (string)r[0], Type = (string)r[1], NotNull = Convert.ToInt64(r[2]) != 0, Default = r[3] as string }).ToList();
        }

        /// <summary>SQLite cannot change a column in place: the table is created again and the rows copied.</summary>
        void Rebuild(string table, List<ColDef> oldCols, List<ColDef> newCols)
        {
            var common = newCols.Where(n => oldCols.Any(o => string.Equals(o.Name, n.Name, StringComparison.OrdinalIgnoreCase))).Select(c => TSql.Quote(c.Name)).ToList();
            Exec("CREATE TABLE \"__sis_rebuild\" (" + string.Join(", ", newCols.Select(ColSql)) + ")");
            try
            {
                if (common.Count > 0)
                    Exec("INSERT INTO \"__sis_rebuild\" (" + string.Join(",", common) + ") SELECT " + string.Join(",", common) + " FROM " + TSql.Quote(table));
            }
            catch (SqliteException e) when (e.Message.Contains("NOT NULL constraint failed: __sis_rebuild."))
            {
                string col = e.Message.Substring(e.Message.IndexOf("__sis_rebuild.") + 14).TrimEnd('.', '\'');
                throw new TdsException(515, "Cannot insert the value NULL into column '" + col + "', table '" + Name + ".dbo." + table + "'; column does not allow nulls. UPDATE fails.");
            }
            Exec("DROP TABLE " + TSql.Quote(table) + "; ALTER TABLE \"__sis_rebuild\" RENAME TO " + TSql.Quote(table));
            // keys on dropped columns go with them
            foreach (var k in Query("SELECT name, cols FROM __sis_constraints WHERE tbl=$1 AND type IN ('PK','UQ','F','D')", table))
                if (((string)k[1] ?? "").Split(',').Any(c => !newCols.Any(n => string.Equals(n.Name, c, StringComparison.OrdinalIgnoreCase))))
                    Query("DELETE FROM __sis_constraints WHERE name=$1", (string)k[0]);
            CreateIndexes(table);
        }

        void AlterTable(List<Tok> t, Func<string, object> param)
        {
            string table = t[2].V;
            int i = 3;
            if (i < t.Count && t[i].Is("WITH")) i += 2; // WITH NOCHECK / WITH CHECK
            if (i >= t.Count) return;
            var op = t[i];
            if (op.Is("NOCHECK") || op.Is("CHECK")) return; // [NO]CHECK CONSTRAINT …: no constraint checking to switch
            if (op.Is("ADD"))
            {
                var oldCols = ReadColumns(table);
                var newCols = oldCols.Select(c => new ColDef { Name = c.Name, Type = c.Type, NotNull = c.NotNull, Default = c.Default }).ToList();
                bool changed = false;
                foreach (var el in TSql.SplitCommas(t, i + 1, t.Count))
                {
                    if (el.Count == 0) continue;
                    var e = el[0].Is("COLUMN") ? el.GetRange(1, el.Count - 1) : el;
                    if (e[0].K == TK.Word && TableConstraintWords.Contains(e[0].V) || e[0].Is("DEFAULT"))
                    {
                        bool isDefault = e.Any(y => y.Is("DEFAULT")) && e.Any(y => y.Is("FOR"));
                        TableConstraint(table, e, newCols);
                        changed |= isDefault;
                        CreateIndexes(table);
                        continue;
                    }
                    if (newCols.Any(c => string.Equals(c.Name, e[0].V, StringComparison.OrdinalIgnoreCase)))
                        throw new TdsException(2705, "Column names in each table must be unique. Column name '" + e[0].V + "' in table '" + table + "' is specified more than once.");
                    newCols.Add(ParseColumn(table, e));
                    changed = true;
                }
                if (changed) Rebuild(table, oldCols, newCols);
                return;
            }
            if (op.Is("ALTER") && i + 1 < t.Count && t[i + 1].Is("COLUMN"))
            {
                var oldCols = ReadColumns(table);
                var nc = ParseColumn(table, t.GetRange(i + 2, t.Count - i - 2));
                var newCols = oldCols.Select(c => string.Equals(c.Name, nc.Name, StringComparison.OrdinalIgnoreCase)
                    ? new ColDef { Name = c.Name, Type = nc.Type, NotNull = nc.NotNull, Default = c.Default }
                    : new ColDef { Name = c.Name, Type = c.Type, NotNull = c.NotNull, Default = c.Default }).ToList();
                if (!oldCols.Any(c => string.Equals(c.Name, nc.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new TdsException(4924, "ALTER TABLE ALTER COLUMN failed because column '" + nc.Name + "' does not exist in table '" + table + "'.");
                Rebuild(table, oldCols, newCols);
                return;
            }
            if (op.Is("DROP"))
            {
                bool column = i + 1 < t.Count && t[i + 1].Is("COLUMN");
                var names = TSql.SplitCommas(t, i + (column || (i + 1 < t.Count && t[i + 1].Is("CONSTRAINT")) ? 2 : 1), t.Count).Select(x => x.Last().V).ToList();
                if (column)
                {
                    var oldCols = ReadColumns(table);
                    foreach (var n in names)
                        if (!oldCols.Any(c => string.Equals(c.Name, n, StringComparison.OrdinalIgnoreCase)))
                            throw new TdsException(4924, "ALTER TABLE DROP COLUMN failed because column '" + n + "' does not exist in table '" + table + "'.");
                    var newCols = oldCols.Where(c => !names.Any(n => string.Equals(n, c.Name, StringComparison.OrdinalIgnoreCase))).ToList();
                    Rebuild(table, oldCols, newCols);
                    return;
                }
                foreach (var n in names)
                {
                    var k = Query("SELECT type, cols FROM __sis_constraints WHERE name=$1 AND tbl=$2", n, table);
                    if (k.Count == 0) throw new TdsException(3728, "'" + n + "' is not a constraint.");
                    Query("DELETE FROM __sis_constraints WHERE name=$1 AND tbl=$2", n, table);
                    string type = (string)k[0][0];
                    if (type == "PK" || type == "UQ") Exec("DROP INDEX IF EXISTS " + TSql.Quote(n));
                    else if (type == "D")
                    {
                        var oldCols = ReadColumns(table);
                        var newCols = oldCols.Select(c => new ColDef { Name = c.Name, Type = c.Type, NotNull = c.NotNull,
                            Default = string.Equals(c.Name, (string)k[0][1], StringComparison.OrdinalIgnoreCase) ? null : c.Default }).ToList();
                        Rebuild(table, oldCols, newCols);
                    }
                }
                return;
            }
            throw new TdsException(102, "Incorrect syntax near '" + op.V + "'.", 15);
        }
    }

    /// <summary>A T-SQL type as declared (e.g. "nvarchar(50)") and what the catalog and the wire make of it.</summary>
    class SqlType
    {
        public string Base = "";
        public int Len = -2; // -2: not given, -1: max
        public int XType, SysLength, Prec, Scale;
        public object CharMax, NumPrec, NumScale;
        public bool IsText;

        public static SqlType Parse(string decl)
        {
            var t = new SqlType();
            if (string.IsNullOrEmpty(decl)) return t;
            var s = decl.ToLowerInvariant().Replace("[", "").Replace("]", "").Replace(" ", "");
            int p = s.IndexOf('(');
            t.Base = p < 0 ? s : s.Substring(0, p);
            if (p >= 0)
            {
                var args = s.Substring(p + 1).TrimEnd(')').Split(',');
                int v;
                if (args[0] == "max") t.Len = -1;
                else if (int.TryParse(args[0], out v)) t.Len = v;
                if (args.Length > 1 && int.TryParse(args[1], out v)) t.Scale = v;
            }
            int n = t.Len == -2 ? 1 : t.Len;
            switch (t.Base)
            {
                case "int": case "integer": t.XType = 56; t.SysLength = 4; t.Prec = 10; t.NumPrec = 10; t.NumScale = 0; break;
                case "bigint": t.XType = 127; t.SysLength = 8; t.Prec = 19; t.NumPrec = 19; t.NumScale = 0; break;
                case "smallint": t.XType = 52; t.SysLength = 2; t.Prec = 5; t.NumPrec = 5; t.NumScale = 0; break;
                case "tinyint": t.XType = 48; t.SysLength = 1; t.Prec = 3; t.NumPrec = 3; t.NumScale = 0; break;
                case "bit": t.XType = 104; t.SysLength = 1; t.Prec = 1; break;
                case "real": t.XType = 59; t.SysLength = 4; t.Prec = 24; t.NumPrec = 24; break;
                case "float":
                    if (t.Len > 0 && t.Len <= 24) { t.Base = "real"; t.XType = 59; t.SysLength = 4; t.Prec = 24; t.NumPrec = 24; }
                    else { t.XType = 62; t.SysLength = 8; t.Prec = 53; t.NumPrec = 53; }
                    break;
                case "datetime": t.XType = 61; t.SysLength = 8; t.Prec = 23; t.Scale = 3; break;
                case "smalldatetime": t.XType = 58; t.SysLength = 4; t.Prec = 16; break;
                case "uniqueidentifier": t.XType = 36; t.SysLength = 16; break;
                case "money": t.XType = 60; t.SysLength = 8; t.Prec = 19; t.Scale = 4; t.NumPrec = 19; t.NumScale = 4; break;
                case "decimal": case "numeric":
                    t.XType = t.Base == "decimal" ? 106 : 108; t.Prec = t.Len > 0 ? t.Len : 18; t.SysLength = t.Prec <= 9 ? 5 : t.Prec <= 19 ? 9 : t.Prec <= 28 ? 13 : 17;
                    t.NumPrec = t.Prec; t.NumScale = t.Scale; break;
                case "nvarchar": case "sysname":
                    t.IsText = true; t.XType = 231;
                    if (t.Base == "sysname") n = 128;
                    t.SysLength = n == -1 ? -1 : 2 * n; t.Prec = n; t.CharMax = n; break;
                case "nchar": t.IsText = true; t.XType = 239; t.SysLength = 2 * n; t.Prec = n; t.CharMax = n; break;
                case "varchar": t.IsText = true; t.XType = 167; t.SysLength = n; t.Prec = n; t.CharMax = n; break;
                case "char": t.IsText = true; t.XType = 175; t.SysLength = n; t.Prec = n; t.CharMax = n; break;
                case "ntext": t.IsText = true; t.XType = 99; t.SysLength = 16; t.CharMax = 1073741823; break;
                case "text": t.IsText = true; t.XType = 35; t.SysLength = 16; t.CharMax = 2147483647; break;
                case "varbinary": case "binary": case "image": t.XType = t.Base == "image" ? 34 : t.Base == "binary" ? 173 : 165; t.SysLength = t.Base == "image" ? 16 : n; break;
            }
            return t;
        }

        /// <summary>The wire type for a result column of this declared type; null when the type is unknown.</summary>
        public Column ToColumn(string name)
        {
            var c = new Column { Name = name };
            switch (Base)
            {
                case "int": case "integer": case "smallint": case "tinyint": c.Type = ColType.Int; break;
                case "bigint": c.Type = ColType.BigInt; break;
                case "bit": c.Type = ColType.Bit; break;
                case "real": c.Type = ColType.Real; break;
                // These types go on the wire as floats, so a client reads a double. SQL Server
                // sends decimal, numeric and money as their own types, which a client reads as
                // decimal.
                case "float": case "decimal": case "numeric": case "money": c.Type = ColType.Float; break;
                case "datetime": case "smalldatetime": case "date": c.Type = ColType.DateTime; break;
                case "uniqueidentifier": c.Type = ColType.Guid; break;
                case "nvarchar": case "sysname": c.Type = Len == -1 ? ColType.NVarCharMax : ColType.NVarChar; c.Length = Base == "sysname" ? 128 : Len > 0 ? Len : 1; break;
                case "nchar": c.Type = ColType.NChar; c.Length = Len > 0 ? Len : 1; break;
                // char columns are sent as varchar, and varchar(max) as the Unicode max type. SQL
                // Server sends each as its declared non-Unicode type.
                case "varchar": case "char": c.Type = Len == -1 ? ColType.NVarCharMax : ColType.VarChar; c.Length = Len > 0 ? Len : 1; break;
                case "ntext": case "text": case "xml": c.Type = ColType.NVarCharMax; break;
                case "varbinary": case "binary": c.Type = ColType.VarBinary; c.Length = Len > 0 ? Len : 8000; break;
                default: return null;
            }
            return c;
        }
    }
}
