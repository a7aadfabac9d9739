// Part of the SQL Server stand-in (see Program.cs): TDS 7.4 byte reading and writing, token
// writers, and the RPC parameter types that SqlClient sends.
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    internal static class Tds
    {
        // Chinese_PRC_CI_AS (LCID 0x0804, code page 936): SqlClient encodes varchar parameters in the
        // code page of this collation, and the program's text is Chinese.
        internal static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        internal static readonly Encoding AnsiEncoding = Encoding.GetEncoding(936);

        internal const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06,
            TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;

        internal const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
        internal const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        internal const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

        internal static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);
    }

    internal sealed class TdsReader
    {
        readonly byte[] b;
        internal int Pos;

        internal TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }

        internal bool AtEnd => Pos >= b.Length;
        internal byte Peek() => b[Pos];
        internal byte Byte() => b[Pos++];
        internal int UShort() { int v = b[Pos] | (b[Pos + 1] << 8); Pos += 2; return v; }
        internal int Int() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        internal long Long() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }

        internal byte[] Bytes(int n)
        {
            byte[] r = new byte[n];
            Buffer.BlockCopy(b, Pos, r, 0, n);
            Pos += n;
            return r;
        }

        internal byte[] Slice(int from) => new ArraySegment<byte>(b, from, Pos - from).ToArray();
        internal string Chars(int n) => Encoding.Unicode.GetString(Bytes(n * 2));
        internal string BVarChar() => Chars(Byte());
        internal string USVarChar() => Chars(UShort());

        // ALL_HEADERS in front of SQL batch, RPC and transaction manager requests (TDS 7.2 and later).
        internal void SkipAllHeaders()
        {
            if (b.Length - Pos >= 4)
            {
                int total = BitConverter.ToInt32(b, Pos);
                if (total >= 4 && total <= b.Length - Pos)
                    Pos += total;
            }
        }
    }

    internal sealed class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        long lastDoneStatus = -1;

        internal void Byte(int v) => ms.WriteByte((byte)v);
        internal void UShort(int v) { Byte(v); Byte(v >> 8); }
        internal void Int(int v) => ms.Write(BitConverter.GetBytes(v), 0, 4);
        internal void Long(long v) => ms.Write(BitConverter.GetBytes(v), 0, 8);
        internal void Bytes(byte[] v) => ms.Write(v, 0, v.Length);
        internal void BVarChar(string s) { s = s ?? ""; Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        internal void USVarChar(string s) { s = s ?? ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        internal byte[] ToArray() => ms.ToArray();

        internal void EnvChange(int type, string newValue, string oldValue)
        {
            Byte(0xE3);
            UShort(3 + 2 * newValue.Length + 2 * oldValue.Length);
            Byte(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        internal void EnvChangeBinary(int type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3);
            UShort(3 + newValue.Length + oldValue.Length);
            Byte(type);
            Byte(newValue.Length);
            Bytes(newValue);
            Byte(oldValue.Length);
            Bytes(oldValue);
        }

        internal void Done(byte token, int status, int curCmd, long count)
        {
            Byte(token);
            lastDoneStatus = ms.Position;
            UShort(status);
            UShort(curCmd);
            Long(count);
        }

        // The last DONE of a reply must not carry DONE_MORE.
        internal void EndReply()
        {
            if (lastDoneStatus < 0)
                return;
            byte[] buf = ms.GetBuffer();
            buf[lastDoneStatus] &= unchecked((byte)~Tds.DoneMore);
        }

        internal void Error(int number, int cls, string message)
        {
            const string server = "SqlServerStandIn";
            Byte(0xAA);
            UShort(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
            Int(number);
            Byte(1);
            Byte(cls);
            USVarChar(message);
            BVarChar(server);
            BVarChar("");
            Int(1);
        }

        internal void ReturnStatus(int value) { Byte(0x79); Int(value); }

        // RETURNVALUE of an output parameter: its own TYPE_INFO, and the given value bytes (or NULL).
        internal void ReturnValue(RpcParam p, int ordinal, byte[] value)
        {
            Byte(0xAC);
            UShort(ordinal);
            BVarChar(p.Name);
            Byte(0x01);
            Int(0);
            UShort(0x0001);
            Bytes(p.TypeInfoRaw);
            Bytes(value ?? p.Type.NullValue());
        }
    }

    // TYPE_INFO of an RPC parameter.
    internal sealed class TypeInfo
    {
        internal byte Type;
        internal int MaxLen;
        internal byte Scale;
        internal int LenKind; // 0 fixed, 1 byte, 2 ushort, 4 long, 8 PLP

        static int FixedLength(byte t)
        {
            switch (t)
            {
                case 0x1F: return 0;
                case 0x30: case 0x32: return 1;
                case 0x34: return 2;
                case 0x38: case 0x3A: case 0x3B: case 0x7A: return 4;
                case 0x3C: case 0x3D: case 0x3E: case 0x7F: return 8;
                default: return -1;
            }
        }

        internal static TypeInfo Read(TdsReader r)
        {
            TypeInfo t = new TypeInfo { Type = r.Byte() };
            if (FixedLength(t.Type) >= 0)
            {
                t.MaxLen = FixedLength(t.Type);
                return t;
            }
            switch (t.Type)
            {
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                    t.LenKind = 1; t.MaxLen = r.Byte(); break;
                case 0x6A: case 0x6C:
                    t.LenKind = 1; t.MaxLen = r.Byte(); r.Byte(); t.Scale = r.Byte(); break;
                case 0x28:
                    t.LenKind = 1; break;
                case 0x29: case 0x2A: case 0x2B:
                    t.LenKind = 1; t.Scale = r.Byte(); break;
                case 0xA5: case 0xAD:
                    t.MaxLen = r.UShort(); t.LenKind = t.MaxLen == 0xFFFF ? 8 : 2; break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    t.MaxLen = r.UShort(); r.Bytes(5); t.LenKind = t.MaxLen == 0xFFFF ? 8 : 2; break;
                case 0x22:
                    t.MaxLen = r.Int(); t.LenKind = 4; break;
                case 0x23: case 0x63:
                    t.MaxLen = r.Int(); r.Bytes(5); t.LenKind = 4; break;
                case 0xF1:
                    if (r.Byte() != 0) { r.BVarChar(); r.BVarChar(); r.USVarChar(); }
                    t.LenKind = 8; break;
                default:
                    throw new NotSupportedException("parameter type 0x" + t.Type.ToString("X2") + " is not supported by the stand-in");
            }
            return t;
        }

        internal byte[] NullValue()
        {
            switch (LenKind)
            {
                case 1: return new byte[] { 0 };
                case 2: return new byte[] { 0xFF, 0xFF };
                case 4: return new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };
                case 8: return new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                default: return new byte[MaxLen];
            }
        }

        // The value, as an object that SQLite can take: long, double, decimal, string, byte[],
        // DateTime, DateTimeOffset, TimeSpan, Guid or null.
        internal object ReadValue(TdsReader r)
        {
            byte[] data;
            switch (LenKind)
            {
                case 0:
                    data = r.Bytes(MaxLen);
                    break;
                case 1:
                    int n = r.Byte();
                    if (n == 0)
                        return null;
                    data = r.Bytes(n);
                    break;
                case 2:
                    int len = r.UShort();
                    if (len == 0xFFFF)
                        return null;
                    data = r.Bytes(len);
                    break;
                case 4:
                    int llen = r.Int();
                    if (llen == -1)
                        return null;
                    data = r.Bytes(llen);
                    break;
                default:
                    data = ReadPlp(r);
                    if (data == null)
                        return null;
                    break;
            }
            return Decode(data);
        }

        static byte[] ReadPlp(TdsReader r)
        {
            long total = r.Long();
            if (total == -1)
                return null;
            MemoryStream ms = new MemoryStream();
            while (true)
            {
                int chunk = r.Int();
                if (chunk == 0)
                    break;
                byte[] part = r.Bytes(chunk);
                ms.Write(part, 0, part.Length);
            }
            return ms.ToArray();
        }

        object Decode(byte[] d)
        {
            switch (Type)
            {
                case 0x1F: return null;
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                    switch (d.Length)
                    {
                        case 1: return (long)d[0];
                        case 2: return (long)BitConverter.ToInt16(d, 0);
                        case 4: return (long)BitConverter.ToInt32(d, 0);
                        default: return BitConverter.ToInt64(d, 0);
                    }
                case 0x32: case 0x68: return d[0] != 0 ? 1L : 0L;
                case 0x3B: case 0x3E: case 0x6D:
                    return d.Length == 4 ? (double)BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    if (d.Length == 4)
                        return BitConverter.ToInt32(d, 0) / 10000m;
                    return (((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4)) / 10000m;
                case 0x3A: case 0x3D: case 0x6F:
                    if (d.Length == 4)
                        return Tds.SqlEpoch.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2));
                    return Tds.SqlEpoch.AddDays(BitConverter.ToInt32(d, 0))
                        .AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) / 0.3));
                case 0x24: return new Guid(d);
                case 0x6A: case 0x6C:
                    {
                        byte[] mag = new byte[d.Length];
                        Buffer.BlockCopy(d, 1, mag, 0, d.Length - 1);
                        BigInteger v = new BigInteger(mag);
                        if (d[0] == 0)
                            v = -v;
                        return (decimal)v / (decimal)BigInteger.Pow(10, Scale);
                    }
                case 0x28: return Date(d, 0);
                case 0x29: return new TimeSpan(Time(d, d.Length));
                case 0x2A: return Date(d, d.Length - 3).AddTicks(Time(d, d.Length - 3));
                case 0x2B:
                    {
                        DateTime utc = Date(d, d.Length - 5).AddTicks(Time(d, d.Length - 5));
                        TimeSpan offset = TimeSpan.FromMinutes(BitConverter.ToInt16(d, d.Length - 2));
                        return new DateTimeOffset(utc + offset, offset);
                    }
                case 0xA7: case 0xAF: case 0x23: return Tds.AnsiEncoding.GetString(d);
                case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(d);
                case 0xF1: return Encoding.Unicode.GetString(d).TrimStart('\uFEFF');
                default: return d;
            }
        }

        static DateTime Date(byte[] d, int at) => DateTime.MinValue.AddDays(d[at] | (d[at + 1] << 8) | (d[at + 2] << 16));

        long Time(byte[] d, int len)
        {
            long v = 0;
            for (int i = len - 1; i >= 0; i--)
                v = (v << 8) | d[i];
            for (int s = Scale; s < 7; s++)
                v *= 10;
            return v;
        }
    }

    internal sealed class RpcParam
    {
        internal string Name;
        internal byte Status;
        internal TypeInfo Type;
        internal byte[] TypeInfoRaw;
        internal byte[] ValueRaw;
        internal object Value;

        internal bool IsOutput => (Status & 0x01) != 0;

        internal static RpcParam Read(TdsReader r)
        {
            RpcParam p = new RpcParam { Name = r.BVarChar(), Status = r.Byte() };
            int start = r.Pos;
            p.Type = TypeInfo.Read(r);
            p.TypeInfoRaw = r.Slice(start);
            start = r.Pos;
            p.Value = p.Type.ReadValue(r);
            p.ValueRaw = r.Slice(start);
            return p;
        }

        internal string Show()
        {
            if (Value == null)
                return Name + "=NULL";
            string s = Value is byte[] ? "0x.." : Convert.ToString(Value, CultureInfo.InvariantCulture);
            return Name + "=" + (s.Length > 20 ? s.Substring(0, 20) + ".." : s);
        }
    }
}
