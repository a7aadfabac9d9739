// Part of the SQL Server stand-in (see Program.cs): one client connection, on its own thread, with
// its own SQLite connection. Answers PRELOGIN (no encryption), LOGIN7, SQL batches, RPC requests
// (sp_executesql, sp_prepexec/sp_execute, stored procedures by name), transaction manager requests
// and attention; honours the reset-connection status bits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    internal sealed class TdsSession
    {
        readonly TcpClient client;
        readonly string dbPath;
        readonly int spid;
        NetworkStream stream;
        int packetSize = 4096, newPacketSize;
        SqliteRunner runner;
        readonly Dictionary<int, string> prepared = new Dictionary<int, string>();
        int nextHandle = 1;

        internal TdsSession(TcpClient client, string dbPath, int spid)
        {
            this.client = client;
            this.dbPath = dbPath;
            this.spid = spid;
        }

        void Log(string kind, string text) => Program.Log("[" + spid + "] " + kind + " " + text);

        internal void Run()
        {
            try
            {
                using (client)
                {
                    stream = client.GetStream();
                    while (ReadMessage(out byte type, out byte status, out byte[] data))
                    {
                        TdsWriter w = new TdsWriter();
                        string reset = "";
                        if ((status & 0x18) != 0 && runner != null)
                        {
                            // RESETCONNECTION (0x08) rolls back an open transaction; 0x10 keeps it.
                            if ((status & 0x08) != 0)
                                runner.RollbackIfOpen();
                            w.EnvChange(18, "", "");
                            reset = " (reset connection)";
                        }
                        try
                        {
                            switch (type)
                            {
                                case Tds.PreLogin: PreLogin(w); break;
                                case Tds.Login7: Login(w, data); break;
                                case Tds.SqlBatch: Batch(w, data, reset); break;
                                case Tds.Rpc: Rpc(w, data, reset); break;
                                case Tds.TransactionManager: Transaction(w, data, reset); break;
                                case Tds.Attention:
                                    Log("ATTENTION", "-> answered DONE_ATTN");
                                    w.Done(Tds.TokDone, Tds.DoneAttn, 0, 0);
                                    break;
                                default:
                                    Log("UNKNOWN", "packet type 0x" + type.ToString("X2") + " -> connection closed");
                                    return;
                            }
                        }
                        catch (Exception e) when (!(e is IOException) && runner != null)
                        {
                            // A request the stand-in cannot read (e.g. a table-valued parameter): a TDS error.
                            Log("FAILED", "request type 0x" + type.ToString("X2") + ": " + e.Message + " -> answered with an error");
                            w = new TdsWriter();
                            w.Error(50000, 16, "SQL Server stand-in: " + e.Message);
                            w.Done(Tds.TokDone, Tds.DoneError, 0, 0);
                        }
                        if (runner != null && runner.Interrupted)
                        {
                            // A long statement was stopped because an attention came in: acknowledge it.
                            runner.Interrupted = false;
                            if (!ReadMessage(out type, out status, out data))
                                return;
                            Log(type == Tds.Attention ? "ATTENTION" : "UNEXPECTED 0x" + type.ToString("X2"), "-> statement interrupted, answered DONE_ATTN");
                            w.Done(Tds.TokDone, Tds.DoneAttn, 0, 0);
                        }
                        w.EndReply();
                        Send(Tds.Reply, w.ToArray());
                        if (newPacketSize > 0)
                        {
                            packetSize = newPacketSize;
                            newPacketSize = 0;
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e)
            {
                Log("FAILED", e.GetType().Name + ": " + e.Message + " -> connection closed");
            }
            finally
            {
                runner?.Dispose();
            }
        }

        bool ReadMessage(out byte type, out byte status, out byte[] data)
        {
            type = 0;
            status = 0;
            data = null;
            MemoryStream ms = new MemoryStream();
            bool first = true;
            while (true)
            {
                byte[] header = ReadExact(8);
                if (header == null)
                    return false;
                if (first)
                {
                    type = header[0];
                    status = header[1];
                    first = false;
                }
                int length = (header[2] << 8) | header[3];
                byte[] body = ReadExact(length - 8);
                if (body == null)
                    return false;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    break;
            }
            data = ms.ToArray();
            return true;
        }

        byte[] ReadExact(int n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = stream.Read(buf, got, n - got);
                if (r <= 0)
                    return null;
                got += r;
            }
            return buf;
        }

        void Send(byte type, byte[] data)
        {
            int max = packetSize - 8;
            int offset = 0;
            byte packetId = 1;
            do
            {
                int n = Math.Min(max, data.Length - offset);
                bool last = offset + n >= data.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[4] = (byte)(spid >> 8);
                packet[5] = (byte)spid;
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
            stream.Flush();
        }

        void PreLogin(TdsWriter w)
        {
            Log("PRELOGIN", "-> answered ENCRYPT_NOT_SUP");
            // Option headers (token, offset, length; big-endian), then their data.
            byte[][] options =
            {
                new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, // VERSION 11.0.2100
                new byte[] { 0x02 },                    // ENCRYPTION: ENCRYPT_NOT_SUP
                new byte[] { 0x00 },                    // INSTOPT: instance matches
                new byte[] { 0x00 },                    // MARS off
            };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                w.Byte(tokens[i]);
                w.Byte(offset >> 8);
                w.Byte(offset);
                w.Byte(options[i].Length >> 8);
                w.Byte(options[i].Length);
                offset += options[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] o in options)
                w.Bytes(o);
        }

        void Login(TdsWriter w, byte[] d)
        {
            string Field(int at)
            {
                int ib = d[at] | (d[at + 1] << 8);
                int cch = d[at + 2] | (d[at + 3] << 8);
                return Encoding.Unicode.GetString(d, ib, cch * 2);
            }
            uint tdsVersion = BitConverter.ToUInt32(d, 4);
            int requested = BitConverter.ToInt32(d, 8);
            bool featureExt = (d[27] & 0x10) != 0;
            string user = Field(40), database = Field(68);
            if (database.Length == 0)
                database = "master";

            runner = new SqliteRunner(dbPath, () => client.Client.Poll(0, SelectMode.SelectRead));
            Log("LOGIN7", "tds=0x" + tdsVersion.ToString("X8") + " user=" + user + " db=" + database +
                " packet=" + requested + " -> LOGINACK");

            w.EnvChange(1, database, "master");
            w.EnvChangeBinary(7, Tds.Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");

            const string program = "SqlServerStandIn";
            w.Byte(0xAD);
            w.UShort(1 + 4 + 1 + 2 * program.Length + 4);
            w.Byte(1);                                   // SQL_TSQL
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            w.BVarChar(program);
            w.Bytes(new byte[] { 11, 0, 0x08, 0x34 });   // 11.0.2100

            int size = requested >= 512 && requested <= 32767 ? requested : 4096;
            w.EnvChange(4, size.ToString(CultureInfo.InvariantCulture), "4096");
            if (featureExt)
            {
                w.Byte(0xAE); // FEATUREEXTACK: no feature acknowledged
                w.Byte(0xFF);
            }
            w.Done(Tds.TokDone, 0, 0, 0);
            // The reply to the login still goes out in 4096-byte packets.
            newPacketSize = size;
        }

        void Batch(TdsWriter w, byte[] d, string reset)
        {
            TdsReader r = new TdsReader(d);
            r.SkipAllHeaders();
            string text = Encoding.Unicode.GetString(d, r.Pos, d.Length - r.Pos);
            string outcome = runner.RunBatch(w, text, null, false, out _);
            Log("SQL", Short(text) + reset + " -> " + outcome);
        }

        void Transaction(TdsWriter w, byte[] d, string reset)
        {
            TdsReader r = new TdsReader(d);
            r.SkipAllHeaders();
            int request = r.UShort();
            string name = "", outcome;
            switch (request)
            {
                case 5: // TM_BEGIN_XACT: isolation level, name
                    r.Byte();
                    name = r.BVarChar();
                    outcome = runner.Begin(w, name);
                    Log("TM", "begin " + name + reset + " -> " + outcome);
                    break;
                case 7: // TM_COMMIT_XACT / TM_ROLLBACK_XACT: name, flags [, isolation level, name]
                case 8:
                    name = r.BVarChar();
                    int flags = r.AtEnd ? 0 : r.Byte();
                    outcome = request == 7 ? runner.Commit(w) : runner.Rollback(w, name);
                    if ((flags & 0x01) != 0 && !r.AtEnd)
                    {
                        r.Byte();
                        outcome += "; " + runner.Begin(w, r.BVarChar());
                    }
                    Log("TM", (request == 7 ? "commit " : "rollback ") + name + reset + " -> " + outcome);
                    break;
                case 9: // TM_SAVE_XACT: name
                    name = r.BVarChar();
                    outcome = runner.Save(w, name);
                    Log("TM", "save " + name + reset + " -> " + outcome);
                    break;
                default:
                    Log("TM", "request " + request + reset + " -> answered DONE only");
                    break;
            }
            w.Done(Tds.TokDone, 0, 0, 0);
        }

        void Rpc(TdsWriter w, byte[] d, string reset)
        {
            TdsReader r = new TdsReader(d);
            r.SkipAllHeaders();
            while (!r.AtEnd)
            {
                int nameLen = r.UShort();
                int procId = 0;
                string proc;
                if (nameLen == 0xFFFF)
                {
                    procId = r.UShort();
                    proc = ProcName(procId);
                }
                else
                {
                    proc = r.Chars(nameLen);
                }
                r.UShort(); // option flags
                List<RpcParam> ps = new List<RpcParam>();
                while (!r.AtEnd && r.Peek() != 0x80 && r.Peek() != 0xFF && r.Peek() != 0xFE)
                    ps.Add(RpcParam.Read(r));
                bool more = !r.AtEnd;
                if (more)
                    r.Byte();
                OneRpc(w, proc, ps, reset);
                reset = "";
                w.Done(Tds.TokDoneProc, more ? Tds.DoneMore : 0, 0, 0);
            }
        }

        static string ProcName(int id)
        {
            switch (id)
            {
                case 10: return "sp_executesql";
                case 11: return "sp_prepare";
                case 12: return "sp_execute";
                case 13: return "sp_prepexec";
                case 15: return "sp_unprepare";
                default: return "proc#" + id;
            }
        }

        void OneRpc(TdsWriter w, string proc, List<RpcParam> ps, string reset)
        {
            string bare = proc.Substring(proc.LastIndexOf('.') + 1).Trim('[', ']').ToLowerInvariant();
            string text = null, outcome;
            int first = 0;          // index of the first parameter of the statement
            int handleParam = -1;   // sp_prepare/sp_prepexec: output @handle
            int handle = 0;
            switch (bare)
            {
                case "sp_executesql":
                    text = ps.Count > 0 ? ps[0].Value as string : null;
                    first = 2;
                    break;
                case "sp_prepexec":
                case "sp_prepare":
                    handleParam = 0;
                    text = ps.Count > 2 ? ps[2].Value as string : null;
                    handle = nextHandle++;
                    prepared[handle] = text;
                    first = 3;
                    break;
                case "sp_execute":
                    if (ps.Count > 0 && ps[0].Value is long h)
                        prepared.TryGetValue((int)h, out text);
                    first = 1;
                    break;
                case "sp_unprepare":
                    if (ps.Count > 0 && ps[0].Value is long u)
                        prepared.Remove((int)u);
                    Log("RPC", "sp_unprepare" + reset + " -> done");
                    w.ReturnStatus(0);
                    return;
            }

            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            List<string> shown = new List<string>();
            for (int i = first; i < ps.Count; i++)
            {
                values[ps[i].Name.TrimStart('@')] = ps[i].Value;
                shown.Add(ps[i].Show());
            }
            string args = shown.Count > 0 ? " [" + string.Join(", ", shown) + "]" : "";

            bool ran;
            if (bare == "sp_prepare")
            {
                outcome = "prepared";
                ran = true;
            }
            else if (text != null)
            {
                outcome = runner.RunBatch(w, text, values, true, out ran);
            }
            else
            {
                outcome = runner.AnswerEmpty(w, true, "stored procedure");
                ran = false;
            }
            Log("RPC", (text != null ? bare + " " + Short(text) : proc) + args + reset + " -> " + outcome);

            w.ReturnStatus(0);
            for (int i = 0; i < ps.Count; i++)
            {
                RpcParam p = ps[i];
                if (!p.IsOutput)
                    continue;
                if (i == handleParam)
                {
                    byte[] v = new byte[5];
                    v[0] = 4;
                    BitConverter.GetBytes(handle).CopyTo(v, 1);
                    w.ReturnValue(p, i, v);
                }
                else
                {
                    // SQLite cannot assign parameters: text that ran leaves them as they came in.
                    w.ReturnValue(p, i, ran ? p.ValueRaw : null);
                }
            }
        }

        internal static string Short(string text)
        {
            StringBuilder sb = new StringBuilder();
            bool space = false;
            foreach (char c in text)
            {
                if (char.IsWhiteSpace(c))
                {
                    space = sb.Length > 0;
                    continue;
                }
                if (space)
                    sb.Append(' ');
                space = false;
                sb.Append(c);
                if (sb.Length >= 100)
                    return sb + "...";
            }
            return sb.ToString();
        }
    }
}
