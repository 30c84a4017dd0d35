// Stand-in for Microsoft SQL Server: reads the T-SQL the project sends (tokens, statements)
// and rewrites plain statements into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    enum TK { Word, Quoted, Str, Num, Param, Op }

    class Tok
    {
        public TK K;
        public string V;      // words/ops as written; identifiers without brackets; string contents unescaped
        public bool Is(string word) { return (K == TK.Word) && string.Equals(V, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsOp(string op) { return K == TK.Op && V == op; }
        public bool IsName { get { return K == TK.Word || K == TK.Quoted; } }
        public override string ToString() { return V; }
    }

    enum SK { Generic, Use, If, Block, Exec, Backup, CreateDatabase, Set, Nop }

    class Stmt
    {
        public SK Kind;
        public List<Tok> Toks = new List<Tok>();
        public List<Tok> Cond;
        public Stmt Then, Else;
        public List<Stmt> Body;
        public string Verb { get { return Toks.Count > 0 && Toks[0].K == TK.Word ? Toks[0].V.ToUpperInvariant() : ""; } }
    }

    static class TSql
    {
        public static List<Tok> Tokenize(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? n : e + 2; continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    i++;
                    var sb = new StringBuilder();
                    while (i < n)
                    {
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok { K = TK.Str, V = sb.ToString() });
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    i++;
                    var sb = new StringBuilder();
                    while (i < n)
                    {
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok { K = TK.Quoted, V = sb.ToString() });
                    continue;
                }
                if (c == '@')
                {
                    int st = i; i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    r.Add(new Tok { K = TK.Param, V = s.Substring(st, i - st) });
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    r.Add(new Tok { K = TK.Num, V = s.Substring(st, i - st) });
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    int st = i;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    r.Add(new Tok { K = TK.Word, V = s.Substring(st, i - st) });
                    continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||")
                {
                    r.Add(new Tok { K = TK.Op, V = two }); i += 2; continue;
                }
                r.Add(new Tok { K = TK.Op, V = c.ToString() });
                i++;
            }
            return r;
        }

        static readonly HashSet<string> StmtWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "USE", "IF", "ELSE", "EXEC", "EXECUTE",
            "BACKUP", "SET", "DECLARE", "PRINT", "BEGIN", "END", "TRUNCATE", "GO"
        };

        public static List<Stmt> Parse(List<Tok> t)
        {
            var list = new List<Stmt>();
            int p = 0;
            while (p < t.Count)
            {
                if (t[p].IsOp(";")) { p++; continue; }
                list.Add(ParseOne(t, ref p));
            }
            return list;
        }

        static bool StartsStatement(List<Tok> t, int p)
        {
            return t[p].K == TK.Word && StmtWords.Contains(t[p].V);
        }

        static Stmt ParseOne(List<Tok> t, ref int p)
        {
            while (p < t.Count && t[p].IsOp(";")) p++;
            if (p >= t.Count) return new Stmt { Kind = SK.Nop };
            var first = t[p];
            if (first.Is("GO")) { p++; return new Stmt { Kind = SK.Nop }; }
            if (first.Is("USE"))
            {
                var s = new Stmt { Kind = SK.Use };
                s.Toks.Add(t[p++]);
                if (p < t.Count) s.Toks.Add(t[p++]);
                return s;
            }
            if (first.Is("IF"))
            {
                p++;
                var s = new Stmt { Kind = SK.If, Cond = new List<Tok>() };
                int depth = 0;
                while (p < t.Count)
                {
                    if (t[p].IsOp("(")) depth++;
                    else if (t[p].IsOp(")")) depth--;
                    else if (depth == 0 && StartsStatement(t, p)) break;
                    s.Cond.Add(t[p++]);
                }
                s.Then = ParseOne(t, ref p);
                int q = p;
                while (q < t.Count && t[q].IsOp(";")) q++;
                if (q < t.Count && t[q].Is("ELSE")) { p = q + 1; s.Else = ParseOne(t, ref p); }
                return s;
            }
            if (first.Is("BEGIN") && !(p + 1 < t.Count && (t[p + 1].Is("TRAN") || t[p + 1].Is("TRANSACTION"))))
            {
                p++;
                var s = new Stmt { Kind = SK.Block, Body = new List<Stmt>() };
                while (p < t.Count && !t[p].Is("END"))
                {
                    if (t[p].IsOp(";")) { p++; continue; }
                    s.Body.Add(ParseOne(t, ref p));
                }
                if (p < t.Count) p++;
                return s;
            }
            if (first.Is("SET"))
            {
                var s = new Stmt { Kind = SK.Set };
                s.Toks.Add(t[p++]);
                while (p < t.Count && !t[p].IsOp(";"))
                {
                    var x = t[p];
                    if (StartsStatement(t, p)) break;
                    s.Toks.Add(x); p++;
                    if (x.Is("ON") || x.Is("OFF") || x.Is("COMMITTED") || x.Is("UNCOMMITTED") || x.Is("SERIALIZABLE") || x.Is("SNAPSHOT")) break;
                    if (x.Is("REPEATABLE") && p < t.Count) { s.Toks.Add(t[p++]); break; }
                }
                return s;
            }
            var st = new Stmt { Kind = SK.Generic };
            if (first.Is("EXEC") || first.Is("EXECUTE")) st.Kind = SK.Exec;
            else if (first.Is("BACKUP")) st.Kind = SK.Backup;
            else if (first.Is("CREATE") && p + 1 < t.Count && t[p + 1].Is("DATABASE")) st.Kind = SK.CreateDatabase;
            bool toEnd = first.Is("CREATE") && p + 1 < t.Count &&
                (t[p + 1].Is("VIEW") || t[p + 1].Is("FUNCTION") || t[p + 1].Is("PROCEDURE") || t[p + 1].Is("PROC") || t[p + 1].Is("TRIGGER"));
            string verb = first.V.ToUpperInvariant();
            st.Toks.Add(t[p++]);
            int d = 0;
            bool seenValues = false;
            while (p < t.Count)
            {
                var x = t[p];
                if (!toEnd)
                {
                    if (d == 0 && x.IsOp(";")) break;
                    if (d == 0 && StartsStatement(t, p))
                    {
                        var prev = st.Toks[st.Toks.Count - 1];
                        bool cont = false;
                        if (prev.Is("ON")) cont = true; // ON DELETE / ON UPDATE
                        else if (x.Is("SELECT") && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) cont = true;
                        else if (x.Is("SELECT") && verb == "INSERT" && !seenValues) cont = true;
                        else if (x.Is("SET") && verb == "UPDATE") cont = true;
                        else if ((x.Is("DROP") || x.Is("ALTER") || x.Is("SET")) && verb == "ALTER") cont = true;
                        if (!cont) break;
                    }
                }
                if (x.IsOp("(")) d++;
                else if (x.IsOp(")")) d--;
                else if (x.Is("VALUES")) seenValues = true;
                st.Toks.Add(x); p++;
                if (verb == "INSERT" && seenValues && d == 0 && x.IsOp(")")) break;
            }
            return st;
        }

        // ---------------------------------------------------------------------------------------
        // Rewriting a statement for SQLite
        // ---------------------------------------------------------------------------------------

        static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "SERIALIZABLE", "NOLOCK", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "READCOMMITTED", "READUNCOMMITTED", "REPEATABLEREAD", "TABLOCK", "TABLOCKX", "XLOCK", "PAGLOCK", "READPAST" };

        static readonly HashSet<string> StringFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "REPLICATE", "LEFT", "RIGHT", "SUBSTRING", "LTRIM", "RTRIM", "UPPER", "LOWER", "REPLACE", "STR" };

        /// <summary>Removes database/schema prefixes (dbo., db.dbo., db..) before object names.</summary>
        public static List<Tok> StripPrefixes(List<Tok> t)
        {
            var r = new List<Tok>();
            // Only database prefixes and the dbo schema are dropped, so every object lands in one
            // namespace; a name under another schema, such as sales.t, keeps its prefix, while SQL
            // Server would resolve both the database and the schema.
            for (int i = 0; i < t.Count; i++)
            {
                // name . . name  → name
                if (t[i].IsName && i + 2 < t.Count && t[i + 1].IsOp(".") && t[i + 2].IsOp(".") && (i == 0 || !t[i - 1].IsOp(".")))
                { i += 2; continue; }
                // db . dbo . name → name
                if (t[i].IsName && i + 3 < t.Count && t[i + 1].IsOp(".") && IsDbo(t[i + 2]) && t[i + 3].IsOp(".") && (i == 0 || !t[i - 1].IsOp(".")))
                { i += 3; continue; }
                // dbo . name → name
                if (IsDbo(t[i]) && i + 1 < t.Count && t[i + 1].IsOp(".") && (i == 0 || !t[i - 1].IsOp(".")))
                { i += 1; continue; }
                r.Add(t[i]);
            }
            return r;
        }

        static bool IsDbo(Tok t) { return t.IsName && string.Equals(t.V, "dbo", StringComparison.OrdinalIgnoreCase); }

        /// <summary>Rewrites an expression or statement into SQLite text.</summary>
        public static string ToSqlite(List<Tok> input, Func<string, object> param, int trancount)
        {
            var t = StripPrefixes(input);
            var o = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                // table hints WITH ( SERIALIZABLE )
                if (x.Is("WITH") && i + 2 < t.Count && t[i + 1].IsOp("(") && t[i + 2].K == TK.Word && Hints.Contains(t[i + 2].V))
                {
                    int j = i + 1;
                    while (j < t.Count && !t[j].IsOp(")")) j++;
                    i = j; continue;
                }
                // DELETE table WHERE → DELETE FROM table WHERE
                if (x.Is("DELETE") && i + 1 < t.Count && !t[i + 1].Is("FROM"))
                {
                    o.Add(x); o.Add(new Tok { K = TK.Word, V = "FROM" }); continue;
                }
                // Only case sensitivity is kept: a name containing _CS or BIN maps to BINARY and
                // any other to CI, so the accent, kana and width settings that SQL Server applies
                // are ignored.
                if (x.Is("COLLATE") && i + 1 < t.Count)
                {
                    o.Add(x); o.Add(new Tok { K = TK.Word, V = CollationFor(t[i + 1].V) }); i++; continue;
                }
                // Of the @@ system functions only @@trancount is supported; any other, such as
                // @@ROWCOUNT, raises error 137 as if it were an undeclared variable, while SQL
                // Server returns its value.
                if (x.K == TK.Param && x.V.StartsWith("@@"))
                {
                    if (string.Equals(x.V, "@@trancount", StringComparison.OrdinalIgnoreCase)) { o.Add(new Tok { K = TK.Num, V = trancount.ToString() }); continue; }
                    throw new TdsException(137, "Must declare the scalar variable \"" + x.V + "\".", 15);
                }
                // SQL Server chooses between adding and joining strings by the operand types,
                // whereas this stub guesses from string literals, parameter values and the listed
                // string functions, so two string columns joined with + keep the + operator.
                if (x.IsOp("+") && o.Count > 0 && i + 1 < t.Count && (IsStringOperand(o, o.Count - 1, param, true) || IsStringOperand(t, i + 1, param, false)))
                {
                    o.Add(new Tok { K = TK.Op, V = "||" }); continue;
                }
                o.Add(x);
            }
            return Render(o);
        }

        public static string CollationFor(string name)
        {
            var u = name.ToUpperInvariant();
            return (u.Contains("_CS") || u.Contains("BIN")) ? "BINARY" : "CI";
        }

        static bool IsStringOperand(List<Tok> t, int i, Func<string, object> param, bool left)
        {
            var x = t[i];
            if (x.K == TK.Str) return true;
            if (x.K == TK.Param) { var v = param(x.V); return v is string; }
            if (left && x.IsOp(")"))
            {
                int d = 0, j = i;
                for (; j >= 0; j--) { if (t[j].IsOp(")")) d++; else if (t[j].IsOp("(") && --d == 0) break; }
                if (j > 0 && t[j - 1].K == TK.Word) return StringFuncs.Contains(t[j - 1].V);
                if (j >= 0 && j + 1 < i) return IsStringOperand(t, j + 1, param, false);
                return false;
            }
            if (!left && x.K == TK.Word && i + 1 < t.Count && t[i + 1].IsOp("(")) return StringFuncs.Contains(x.V);
            if (!left && x.IsOp("(") && i + 1 < t.Count) return IsStringOperand(t, i + 1, param, false);
            return false;
        }

        public static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        public static string Render(List<Tok> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (i > 0 && !x.IsOp(".") && !t[i - 1].IsOp(".") && !x.IsOp(")") && !x.IsOp(",") && !t[i - 1].IsOp("(")) sb.Append(' ');
                switch (x.K)
                {
                    case TK.Quoted: sb.Append(Quote(x.V)); break;
                    case TK.Str: sb.Append('\'').Append(x.V.Replace("'", "''")).Append('\''); break;
                    default: sb.Append(x.V); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>Last part of a (possibly bracketed, multi-part) object name given as text.</summary>
        public static string ObjectName(string text)
        {
            var toks = Tokenize(text ?? "");
            var names = toks.Where(x => x.IsName).ToList();
            return names.Count == 0 ? (text ?? "") : names[names.Count - 1].V;
        }

        /// <summary>Splits tokens at top-level commas.</summary>
        public static List<List<Tok>> SplitCommas(List<Tok> t, int from, int to)
        {
            var r = new List<List<Tok>>();
            var cur = new List<Tok>();
            int d = 0;
            for (int i = from; i < to; i++)
            {
                if (t[i].IsOp("(")) d++;
                else if (t[i].IsOp(")")) d--;
                if (d == 0 && t[i].IsOp(",")) { r.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t[i]);
            }
            if (cur.Count > 0) r.Add(cur);
            return r;
        }

        public static int MatchParen(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) d++;
                else if (t[i].IsOp(")") && --d == 0) return i;
            }
            return t.Count - 1;
        }
    }
}
