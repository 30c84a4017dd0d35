// Stand-in for Microsoft SQL Server: the TDS wire format (packets, tokens and data types)
// as far as System.Data.SqlClient needs it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Frames TDS messages into packets and back, writes reply tokens (done, info and error
    /// messages, environment changes, column metadata, rows) and decodes incoming type info and
    /// values for RPC parameters and bulk loads. TdsConn moves whole messages, Wr builds the reply
    /// bodies that Tds fills, and Rd walks request bodies for ReadTypeInfo and ReadValue.
    /// </summary>
    enum ColType { Int, BigInt, Bit, Real, Float, DateTime, Guid, NVarChar, NChar, VarChar, NVarCharMax, VarBinary }

    class Column
    {
        public string Name;
        public ColType Type;
        public int Length; // characters (strings) or bytes (binary)
    }

    class TypeInfo
    {
        public byte T;
        public int MaxLen;
        public byte Scale;
        public bool Plp;
    }

    class TdsException : Exception
    {
        public int Number;
        public byte Class;
        public TdsException(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
    }

    /// <summary>Packet level: reads whole messages and sends replies split into packets.</summary>
    class TdsConn
    {
        readonly Stream s;
        public int PacketSize = 4096;
        public TdsConn(Stream stream) { s = stream; }

        byte[] ReadExact(int n)
        {
            var b = new byte[n];
            int off = 0;
            while (off < n)
            {
                int k = s.Read(b, off, n - off);
                if (k <= 0) return null;
                off += k;
            }
            return b;
        }

        public bool ReadMessage(out byte type, out byte[] data, out byte status)
        {
            var ms = new MemoryStream();
            type = 0; status = 0; data = null;
            while (true)
            {
                var h = ReadExact(8);
                if (h == null) return false;
                type = h[0];
                status |= h[1];
                int len = (h[2] << 8) | h[3];
                if (len < 8) return false;
                var body = ReadExact(len - 8);
                if (body == null) return false;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) break;
            }
            data = ms.ToArray();
            return true;
        }

        public void Send(byte type, byte[] payload)
        {
            int max = Math.Max(512, PacketSize) - 8;
            int off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                var pkt = new byte[n + 8];
                pkt[0] = type;
                pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8);
                pkt[3] = (byte)((n + 8) & 0xFF);
                // Every packet carries the same fixed SPID in bytes 4 and 5, while SQL Server
                // sends the real session id of each connection.
                pkt[4] = 0; pkt[5] = 0x33;
                pkt[6] = id++;
                Buffer.BlockCopy(payload, off, pkt, 8, n);
                s.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < payload.Length);
            s.Flush();
        }
    }

    class Rd
    {
        public readonly byte[] B;
        public int P;
        public Rd(byte[] b, int p = 0) { B = b; P = p; }
        public bool End { get { return P >= B.Length; } }
        public byte U8() { return B[P++]; }
        public ushort U16() { var v = BitConverter.ToUInt16(B, P); P += 2; return v; }
        public int I32() { var v = BitConverter.ToInt32(B, P); P += 4; return v; }
        public uint U32() { var v = BitConverter.ToUInt32(B, P); P += 4; return v; }
        public long I64() { var v = BitConverter.ToInt64(B, P); P += 8; return v; }
        public ulong U64() { var v = BitConverter.ToUInt64(B, P); P += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(B, P, r, 0, n); P += n; return r; }
        public string Ucs2(int chars) { var v = Encoding.Unicode.GetString(B, P, chars * 2); P += chars * 2; return v; }
        public string BVar() { return Ucs2(U8()); }
        public string UsVar() { return Ucs2(U16()); }
        /// <summary>Skips ALL_HEADERS (TDS 7.2 and later) at the start of a request.</summary>
        public void SkipAllHeaders()
        {
            if (B.Length - P >= 4)
            {
                int total = BitConverter.ToInt32(B, P);
                if (total >= 4 && total <= B.Length - P) P += total;
            }
        }
    }

    class Wr
    {
        readonly MemoryStream m = new MemoryStream();
        public int Length { get { return (int)m.Length; } }
        public void U8(int v) { m.WriteByte((byte)v); }
        public void U16(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public void I32(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void U32(uint v) { Bytes(BitConverter.GetBytes(v)); }
        public void I64(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void U64(ulong v) { Bytes(BitConverter.GetBytes(v)); }
        public void Bytes(byte[] b) { m.Write(b, 0, b.Length); }
        public void BVar(string s) { s = s ?? ""; U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVar(string s) { s = s ?? ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() { return m.ToArray(); }
    }

    static class Tds
    {
        public const byte PktSql = 1, PktRpc = 3, PktReply = 4, PktAttention = 6, PktBulk = 7, PktTm = 14, PktLogin7 = 16, PktPrelogin = 18;
        public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        // SQL_Latin1_General_CP1_CI_AS
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public static Encoding Ansi;
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        static Tds()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Ansi = Encoding.GetEncoding(1252);
        }

        // ---- tokens ----
        public static void Done(Wr w, byte token, int status, long count)
        {
            // The CurCmd field is always written as 0, while SQL Server fills in the code of the
            // command that finished.
            w.U8(token); w.U16(status); w.U16(0); w.I64(count);
        }

        public static void Message(Wr w, bool error, int number, byte cls, string msg)
        {
            var b = new Wr();
            // State and line number are always sent as 1 and the procedure name as empty, while
            // SQL Server reports the real state, line and procedure of the message.
            b.I32(number); b.U8(1); b.U8(cls); b.UsVar(msg); b.BVar(Program.InstanceServerName); b.BVar(""); b.I32(1);
            var body = b.ToArray();
            w.U8(error ? 0xAA : 0xAB); w.U16(body.Length); w.Bytes(body);
        }

        public static void EnvString(Wr w, int type, string newV, string oldV)
        {
            var b = new Wr();
            b.U8(type); b.BVar(newV); b.BVar(oldV);
            var body = b.ToArray();
            w.U8(0xE3); w.U16(body.Length); w.Bytes(body);
        }

        public static void EnvBytes(Wr w, int type, byte[] newV, byte[] oldV)
        {
            var b = new Wr();
            b.U8(type);
            b.U8(newV.Length); b.Bytes(newV);
            b.U8(oldV.Length); b.Bytes(oldV);
            var body = b.ToArray();
            w.U8(0xE3); w.U16(body.Length); w.Bytes(body);
        }

        public static void ColMetadata(Wr w, List<Column> cols)
        {
            w.U8(0x81); w.U16(cols.Count);
            foreach (var c in cols)
            {
                // Every column goes out with user type 0 and flagged as nullable and updatable,
                // whatever the real column allows; SQL Server reports the actual nullability.
                w.U32(0);
                w.U16(0x0001 | 0x0004); // nullable, read/write
                switch (c.Type)
                {
                    case ColType.Int: w.U8(0x26); w.U8(4); break;
                    case ColType.BigInt: w.U8(0x26); w.U8(8); break;
                    case ColType.Bit: w.U8(0x68); w.U8(1); break;
                    case ColType.Real: w.U8(0x6D); w.U8(4); break;
                    case ColType.Float: w.U8(0x6D); w.U8(8); break;
                    case ColType.DateTime: w.U8(0x6F); w.U8(8); break;
                    case ColType.Guid: w.U8(0x24); w.U8(16); break;
                    case ColType.NVarChar: w.U8(0xE7); w.U16(c.Length * 2); w.Bytes(Collation); break;
                    case ColType.NChar: w.U8(0xEF); w.U16(c.Length * 2); w.Bytes(Collation); break;
                    case ColType.VarChar: w.U8(0xA7); w.U16(c.Length); w.Bytes(Collation); break;
                    case ColType.NVarCharMax: w.U8(0xE7); w.U16(0xFFFF); w.Bytes(Collation); break;
                    case ColType.VarBinary: w.U8(0xA5); w.U16(c.Length); break;
                }
                w.BVar(c.Name);
            }
        }

        public static void Row(Wr w, List<Column> cols, object[] vals)
        {
            w.U8(0xD1);
            for (int i = 0; i < cols.Count; i++) WriteValue(w, cols[i], vals[i]);
        }

        static void WriteValue(Wr w, Column c, object v)
        {
            bool isNull = v == null || v is DBNull;
            var inv = CultureInfo.InvariantCulture;
            switch (c.Type)
            {
                case ColType.Int:
                    if (isNull) w.U8(0); else { w.U8(4); w.I32(Convert.ToInt32(v, inv)); }
                    break;
                case ColType.BigInt:
                    if (isNull) w.U8(0); else { w.U8(8); w.I64(Convert.ToInt64(v, inv)); }
                    break;
                case ColType.Bit:
                    if (isNull) w.U8(0); else { w.U8(1); w.U8(ToBool(v) ? 1 : 0); }
                    break;
                case ColType.Real:
                    if (isNull) w.U8(0); else { w.U8(4); w.Bytes(BitConverter.GetBytes(Convert.ToSingle(v, inv))); }
                    break;
                case ColType.Float:
                    if (isNull) w.U8(0); else { w.U8(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, inv))); }
                    break;
                case ColType.DateTime:
                    if (isNull) { w.U8(0); break; }
                    {
                        var dt = ToDateTime(v);
                        int days = (int)(dt.Date - Base1900).TotalDays;
                        long t = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (t >= 300L * 86400) { days++; t = 0; }
                        w.U8(8); w.I32(days); w.U32((uint)t);
                    }
                    break;
                case ColType.Guid:
                    if (isNull) w.U8(0); else { w.U8(16); w.Bytes(ToGuid(v).ToByteArray()); }
                    break;
                case ColType.NVarChar:
                case ColType.NChar:
                    if (isNull) { w.U16(0xFFFF); break; }
                    {
                        var s = ToStr(v);
                        if (c.Type == ColType.NChar && s.Length < c.Length) s = s.PadRight(c.Length);
                        var b = Encoding.Unicode.GetBytes(s);
                        w.U16(b.Length); w.Bytes(b);
                    }
                    break;
                case ColType.VarChar:
                    if (isNull) { w.U16(0xFFFF); break; }
                    {
                        var b = Ansi.GetBytes(ToStr(v));
                        w.U16(b.Length); w.Bytes(b);
                    }
                    break;
                case ColType.NVarCharMax:
                    if (isNull) { w.U64(0xFFFFFFFFFFFFFFFF); break; }
                    {
                        var b = Encoding.Unicode.GetBytes(ToStr(v));
                        w.U64((ulong)b.Length);
                        if (b.Length > 0) { w.U32((uint)b.Length); w.Bytes(b); }
                        w.U32(0);
                    }
                    break;
                case ColType.VarBinary:
                    if (isNull) { w.U16(0xFFFF); break; }
                    {
                        var b = v as byte[] ?? new byte[0];
                        w.U16(b.Length); w.Bytes(b);
                    }
                    break;
            }
        }

        public static bool ToBool(object v)
        {
            if (v is string s) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
            return Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0;
        }

        public static string ToStr(object v)
        {
            if (v is byte[] b) return Encoding.UTF8.GetString(b);
            if (v is double d) return d.ToString("R", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public static DateTime ToDateTime(object v)
        {
            if (v is DateTime dt) return dt;
            if (v is string s) return DateTime.Parse(s, CultureInfo.InvariantCulture);
            // numbers: days since 1900-01-01, as SQL Server converts them
            return Base1900.AddDays(Convert.ToDouble(v, CultureInfo.InvariantCulture));
        }

        public static Guid ToGuid(object v)
        {
            if (v is Guid g) return g;
            if (v is byte[] b && b.Length == 16) return new Guid(b);
            return Guid.Parse(ToStr(v));
        }

        /// <summary>The format a datetime is kept in inside SQLite (sorts as text).</summary>
        public static string DateText(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        // ---- incoming types (RPC parameters and bulk load rows) ----
        public static TypeInfo ReadTypeInfo(Rd r)
        {
            var ti = new TypeInfo { T = r.U8() };
            switch (ti.T)
            {
                case 0x1F: ti.MaxLen = 0; break;
                case 0x30: case 0x32: ti.MaxLen = 1; break;
                case 0x34: ti.MaxLen = 2; break;
                case 0x38: case 0x3A: case 0x3B: case 0x7A: ti.MaxLen = 4; break;
                case 0x3C: case 0x3D: case 0x3E: case 0x7F: ti.MaxLen = 8; break;
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: ti.MaxLen = r.U8(); break;
                case 0x6A: case 0x6C: ti.MaxLen = r.U8(); r.U8(); ti.Scale = r.U8(); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: ti.Scale = r.U8(); break;
                case 0xA5: case 0xAD: ti.MaxLen = r.U16(); ti.Plp = ti.MaxLen == 0xFFFF; break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: ti.MaxLen = r.U16(); r.Bytes(5); ti.Plp = ti.MaxLen == 0xFFFF; break;
                case 0x22: ti.MaxLen = r.I32(); break;
                case 0x23: case 0x63: ti.MaxLen = r.I32(); r.Bytes(5); break;
                case 0xF1:
                    if (r.U8() != 0) { r.BVar(); r.BVar(); r.UsVar(); }
                    ti.Plp = true; break;
                // Types with no case here, such as sql_variant and CLR user-defined types, raise
                // an error in this stub, while SQL Server accepts them as parameters.
                default: throw new TdsException(8009, "The stand-in does not support TDS type 0x" + ti.T.ToString("X2") + ".");
            }
            return ti;
        }

        /// <summary>Reads one value; returns null for NULL, else long, double, string, DateTime, Guid, bool or byte[].</summary>
        public static object ReadValue(Rd r, TypeInfo ti, bool bulkText = false)
        {
            switch (ti.T)
            {
                case 0x1F: return null;
                case 0x30: return (long)r.U8();
                case 0x32: return r.U8() != 0;
                case 0x34: { long v = BitConverter.ToInt16(r.B, r.P); r.P += 2; return v; }
                case 0x38: return (long)r.I32();
                case 0x7F: return r.I64();
                case 0x3B: { var v = BitConverter.ToSingle(r.B, r.P); r.P += 4; return (double)v; }
                case 0x3E: { var v = BitConverter.ToDouble(r.B, r.P); r.P += 8; return v; }
                case 0x3D: return ReadDateTime(r, 8);
                case 0x3A: return ReadDateTime(r, 4);
                case 0x3C: return ReadMoney(r, 8);
                case 0x7A: return ReadMoney(r, 4);
            }
            if (ti.T == 0x24 || ti.T == 0x26 || ti.T == 0x68 || ti.T == 0x6D || ti.T == 0x6E || ti.T == 0x6F)
            {
                int n = r.U8();
                if (n == 0) return null;
                switch (ti.T)
                {
                    case 0x24: return new Guid(r.Bytes(16));
                    case 0x26:
                        if (n == 1) return (long)r.U8();
                        if (n == 2) { long v = BitConverter.ToInt16(r.B, r.P); r.P += 2; return v; }
                        if (n == 4) return (long)r.I32();
                        return r.I64();
                    case 0x68: return r.U8() != 0;
                    case 0x6D:
                        if (n == 4) { var v = BitConverter.ToSingle(r.B, r.P); r.P += 4; return (double)v; }
                        { var v = BitConverter.ToDouble(r.B, r.P); r.P += 8; return v; }
                    case 0x6E: return ReadMoney(r, n);
                    default: return ReadDateTime(r, n);
                }
            }
            // Decimal and numeric values, like money above, come back as double, so they lose the
            // exact decimal precision that SQL Server keeps.
            if (ti.T == 0x6A || ti.T == 0x6C)
            {
                int n = r.U8();
                if (n == 0) return null;
                int sign = r.U8();
                var mag = r.Bytes(n - 1);
                decimal d = 0, mul = 1;
                foreach (var b in mag) { d += b * mul; mul *= 256; }
                for (int i = 0; i < ti.Scale; i++) d /= 10;
                return (double)(sign == 0 ? -d : d);
            }
            if (ti.T == 0x28 || ti.T == 0x29 || ti.T == 0x2A || ti.T == 0x2B)
            {
                int n = r.U8();
                if (n == 0) return null;
                var b = r.Bytes(n);
                var dt = DateTime.MinValue;
                int timeLen = ti.T == 0x28 ? 0 : (ti.Scale <= 2 ? 3 : ti.Scale <= 4 ? 4 : 5);
                // For datetimeoffset the two trailing offset bytes are never read, so the result
                // is the stored UTC date and time with no offset.
                if (ti.T != 0x29)
                {
                    int days = b[timeLen] | (b[timeLen + 1] << 8) | (b[timeLen + 2] << 16);
                    dt = new DateTime(1, 1, 1).AddDays(days);
                }
                if (timeLen > 0)
                {
                    long t = 0;
                    for (int i = timeLen - 1; i >= 0; i--) t = (t << 8) | b[i];
                    for (int i = ti.Scale; i < 7; i++) t *= 10;
                    dt = dt.AddTicks(t);
                }
                return dt;
            }
            byte[] data;
            if (ti.Plp)
            {
                ulong total = r.U64();
                if (total == 0xFFFFFFFFFFFFFFFF) return null;
                var ms = new MemoryStream();
                while (true)
                {
                    uint len = r.U32();
                    if (len == 0) break;
                    ms.Write(r.B, r.P, (int)len); r.P += (int)len;
                }
                data = ms.ToArray();
            }
            else if (ti.T == 0x22 || ti.T == 0x23 || ti.T == 0x63)
            {
                if (bulkText)
                {
                    int tp = r.U8();
                    if (tp == 0) return null;
                    r.Bytes(tp); r.Bytes(8);
                }
                int len = r.I32();
                if (len == -1) return null;
                data = r.Bytes(len);
            }
            else
            {
                int len = r.U16();
                if (len == 0xFFFF) return null;
                data = r.Bytes(len);
            }
            switch (ti.T)
            {
                case 0xE7: case 0xEF: case 0x63: case 0xF1: return Encoding.Unicode.GetString(data);
                case 0xA7: case 0xAF: case 0x23: return Ansi.GetString(data);
                default: return data;
            }
        }

        static DateTime ReadDateTime(Rd r, int n)
        {
            if (n == 4)
            {
                int d = r.U16(); int m = r.U16();
                return Base1900.AddDays(d).AddMinutes(m);
            }
            int days = r.I32(); uint t = r.U32();
            return Base1900.AddDays(days).AddTicks((long)Math.Round(t * (double)TimeSpan.TicksPerSecond / 300.0));
        }

        static double ReadMoney(Rd r, int n)
        {
            if (n == 4) return r.I32() / 10000.0;
            long hi = r.I32(); long lo = r.U32();
            return ((hi << 32) | lo) / 10000.0;
        }
    }
}
