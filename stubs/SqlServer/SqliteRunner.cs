// Part of the SQL Server stand-in (see Program.cs): runs request text on the SQLite file and writes
// the results as TDS tokens. Statements are prepared and stepped through SQLitePCL (the engine under
// Microsoft.Data.Sqlite) so that a statement SQLite cannot prepare (answered empty) is told apart from
// a runtime error of runnable SQL (sent as a TDS error), and each statement gets its own result.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    internal sealed class SqliteRunner : IDisposable
    {
        readonly SqliteConnection conn;
        readonly sqlite3 db;
        bool inTransaction;
        string transactionName = "";
        long descriptor;

        // Set when a statement was interrupted because the client sent something (an attention) or went away.
        internal bool Interrupted;

        readonly Func<bool> clientWaiting;

        internal SqliteRunner(string path, Func<bool> clientWaiting)
        {
            conn = Open(path);
            db = conn.Handle;
            this.clientWaiting = clientWaiting;
            raw.sqlite3_progress_handler(db, 10000, Progress, null);
        }

        int Progress(object _)
        {
            if (!clientWaiting())
                return 0;
            Interrupted = true;
            return 1;
        }

        public void Dispose() => conn.Dispose();

        internal static SqliteConnection Open(string path)
        {
            SqliteConnection c = new SqliteConnection("Data Source=" + path + ";Pooling=False");
            c.Open();
            raw.sqlite3_busy_timeout(c.Handle, 15000);
            Exec(c, "PRAGMA foreign_keys=ON");
            AddFunctions(c);
            return c;
        }

        internal static void Exec(SqliteConnection c, string sql)
        {
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        // SQL Server built-in scalar functions that SQLite lacks, so that plain T-SQL using them runs.
        static void AddFunctions(SqliteConnection c)
        {
            sqlite3 h = c.Handle;
            c.CreateFunction("getdate", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture), false);
            c.CreateFunction("getutcdate", () => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture), false);
            c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            c.CreateFunction("scope_identity", () => raw.sqlite3_last_insert_rowid(h) == 0 ? null : (object)raw.sqlite3_last_insert_rowid(h), false);
            c.CreateFunction("len", (object s) => IsNull(s) ? null : (object)(long)Text(s).TrimEnd(' ').Length, true);
            c.CreateFunction("charindex", (object find, object s) => CharIndex(find, s, null), true);
            c.CreateFunction("charindex", (object find, object s, object start) => CharIndex(find, s, start), true);
            c.CreateFunction("left", (object s, object n) => IsNull(s) || IsNull(n) ? null
                : Text(s).Substring(0, (int)Math.Min(Math.Max(0, Convert.ToInt64(n)), Text(s).Length)), true);
            c.CreateFunction("right", (object s, object n) => IsNull(s) || IsNull(n) ? null
                : Text(s).Substring(Text(s).Length - (int)Math.Min(Math.Max(0, Convert.ToInt64(n)), Text(s).Length)), true);
            c.CreateFunction("year", (object d) => DatePart(d, 0), true);
            c.CreateFunction("month", (object d) => DatePart(d, 1), true);
            c.CreateFunction("day", (object d) => DatePart(d, 2), true);
        }

        static bool IsNull(object v) => v == null || v is DBNull;
        static string Text(object v) => Convert.ToString(v, CultureInfo.InvariantCulture);

        static object CharIndex(object find, object s, object start)
        {
            if (IsNull(find) || IsNull(s))
                return null;
            int from = IsNull(start) ? 0 : (int)Math.Max(0, Convert.ToInt64(start) - 1);
            string t = Text(s);
            if (from > t.Length)
                return 0L;
            return (long)(t.IndexOf(Text(find), from, StringComparison.OrdinalIgnoreCase) + 1);
        }

        static object DatePart(object d, int part)
        {
            if (IsNull(d) || !TryDate(d, out DateTime t))
                return null;
            return (long)(part == 0 ? t.Year : part == 1 ? t.Month : t.Day);
        }

        // ---- transactions -------------------------------------------------------------------

        string ExecRaw(string sql)
        {
            int rc = raw.sqlite3_exec(db, sql);
            return rc == raw.SQLITE_OK ? null : raw.sqlite3_errmsg(db).utf8_to_string();
        }

        internal string Begin(TdsWriter w, string name)
        {
            string err = ExecRaw("BEGIN");
            if (err == null)
                transactionName = name ?? "";
            return Finish(w, err, false);
        }

        internal string Commit(TdsWriter w) => Finish(w, ExecRaw("COMMIT"), false);

        internal string Rollback(TdsWriter w, string name)
        {
            if (!string.IsNullOrEmpty(name) && name != transactionName)
                return Finish(w, ExecRaw("ROLLBACK TO \"" + name.Replace("\"", "\"\"") + "\""), true);
            return Finish(w, ExecRaw("ROLLBACK"), true);
        }

        internal string Save(TdsWriter w, string name) =>
            Finish(w, ExecRaw("SAVEPOINT \"" + name.Replace("\"", "\"\"") + "\""), false);

        string Finish(TdsWriter w, string err, bool rollback)
        {
            if (err != null)
                w.Error(50000, 16, err);
            CheckTransaction(w, rollback || err != null);
            return err == null ? "ran on SQLite" : "ran on SQLite, error: " + err;
        }

        internal void RollbackIfOpen()
        {
            if (raw.sqlite3_get_autocommit(db) == 0)
                ExecRaw("ROLLBACK");
            inTransaction = false;
        }

        // Begin/commit/rollback ENVCHANGEs (8-byte descriptor) whenever SQLite's transaction state changed.
        void CheckTransaction(TdsWriter w, bool rollback)
        {
            bool now = raw.sqlite3_get_autocommit(db) == 0;
            if (now == inTransaction)
                return;
            inTransaction = now;
            if (now)
            {
                descriptor++;
                w.EnvChangeBinary(8, BitConverter.GetBytes(descriptor), new byte[0]);
            }
            else
            {
                w.EnvChangeBinary(rollback ? 10 : 9, new byte[0], BitConverter.GetBytes(descriptor));
            }
        }

        // ---- batches ------------------------------------------------------------------------

        // One empty result set and a zero row count.
        internal string AnswerEmpty(TdsWriter w, bool inProc, string why)
        {
            w.Byte(0x81);
            w.UShort(1);
            w.Int(0);
            w.UShort(0x0001);
            w.Byte(0xE7);
            w.UShort(8000);
            w.Bytes(Tds.Collation);
            w.BVarChar("");
            w.Done(inProc ? Tds.TokDoneInProc : Tds.TokDone, Tds.DoneMore | Tds.DoneCount, 0, 0);
            return "answered empty (" + why + ")";
        }

        internal string RunBatch(TdsWriter w, string text, Dictionary<string, object> values, bool inProc, out bool ran)
        {
            ran = false;
            byte done = inProc ? Tds.TokDoneInProc : Tds.TokDone;
            List<sqlite3_stmt> stmts = new List<sqlite3_stmt>();
            List<string> texts = new List<string>();
            try
            {
                // All statements must prepare, or the whole text is answered empty.
                string rest = text;
                while (rest.Trim().Length > 0)
                {
                    int rc = raw.sqlite3_prepare_v2(db, rest, out sqlite3_stmt stmt, out string tail);
                    if (rc != raw.SQLITE_OK)
                    {
                        stmt?.Dispose();
                        return AnswerEmpty(w, inProc, "SQLite: " + raw.sqlite3_errmsg(db).utf8_to_string());
                    }
                    if (stmt == null || stmt.IsInvalid)
                        break;
                    stmts.Add(stmt);
                    texts.Add(rest.Substring(0, rest.Length - tail.Length));
                    if (tail.Length >= rest.Length)
                        break;
                    rest = tail;
                }
                ran = true;
                if (stmts.Count == 0)
                {
                    w.Done(done, 0, 0, 0);
                    return "ran on SQLite (no statement)";
                }

                int results = 0;
                for (int i = 0; i < stmts.Count; i++)
                {
                    sqlite3_stmt stmt = stmts[i];
                    Bind(stmt, values);
                    int ncol = raw.sqlite3_column_count(stmt);
                    List<object[]> rows = new List<object[]>();
                    string error = null;
                    while (true)
                    {
                        int rc = raw.sqlite3_step(stmt);
                        if (rc == raw.SQLITE_ROW)
                        {
                            object[] row = new object[ncol];
                            for (int c = 0; c < ncol; c++)
                                row[c] = ColumnValue(stmt, c);
                            rows.Add(row);
                            continue;
                        }
                        if (rc != raw.SQLITE_DONE)
                            error = raw.sqlite3_errmsg(db).utf8_to_string();
                        break;
                    }
                    if (error != null)
                    {
                        w.Error(50000, 16, error);
                        CheckTransaction(w, true);
                        w.Done(done, Tds.DoneMore | Tds.DoneError, 0, 0);
                        return "ran on SQLite, error: " + error;
                    }
                    CheckTransaction(w, FirstWord(texts[i]) == "ROLLBACK");
                    if (ncol > 0)
                    {
                        WriteResult(w, stmt, ncol, rows);
                        w.Done(done, Tds.DoneMore | Tds.DoneCount, Tds.CmdSelect, rows.Count);
                        results++;
                    }
                    else
                    {
                        int cmd = DmlCommand(texts[i]);
                        if (cmd != 0)
                            w.Done(done, Tds.DoneMore | Tds.DoneCount, cmd, raw.sqlite3_changes(db));
                        else
                            w.Done(done, Tds.DoneMore, 0, 0);
                    }
                }
                return "ran on SQLite (" + stmts.Count + " statement" + (stmts.Count > 1 ? "s" : "") + ", " + results + " result set" + (results != 1 ? "s" : "") + ")";
            }
            finally
            {
                foreach (sqlite3_stmt s in stmts)
                    s.Dispose();
            }
        }

        static string FirstWord(string sql)
        {
            int i = 0;
            while (i < sql.Length)
            {
                if (char.IsWhiteSpace(sql[i]) || sql[i] == ';' || sql[i] == '(')
                    i++;
                else if (sql[i] == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                    i = sql.IndexOf('\n', i) < 0 ? sql.Length : sql.IndexOf('\n', i);
                else if (sql[i] == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                    i = sql.IndexOf("*/", i + 2, StringComparison.Ordinal) < 0 ? sql.Length : sql.IndexOf("*/", i + 2, StringComparison.Ordinal) + 2;
                else
                    break;
            }
            int start = i;
            while (i < sql.Length && char.IsLetter(sql[i]))
                i++;
            return sql.Substring(start, i - start).ToUpperInvariant();
        }

        static int DmlCommand(string sql)
        {
            switch (FirstWord(sql))
            {
                case "INSERT": case "REPLACE": return Tds.CmdInsert;
                case "UPDATE": return Tds.CmdUpdate;
                case "DELETE": return Tds.CmdDelete;
                case "WITH": return Tds.CmdUpdate;
                default: return 0;
            }
        }

        void Bind(sqlite3_stmt stmt, Dictionary<string, object> values)
        {
            int n = raw.sqlite3_bind_parameter_count(stmt);
            for (int i = 1; i <= n; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                object v = null;
                if (values != null && name != null && name.Length > 1)
                    values.TryGetValue(name.Substring(1), out v);
                switch (v)
                {
                    case null: raw.sqlite3_bind_null(stmt, i); break;
                    case long l: raw.sqlite3_bind_int64(stmt, i, l); break;
                    case double d: raw.sqlite3_bind_double(stmt, i, d); break;
                    case decimal m: raw.sqlite3_bind_double(stmt, i, (double)m); break;
                    case string s: raw.sqlite3_bind_text(stmt, i, s); break;
                    case byte[] b: raw.sqlite3_bind_blob(stmt, i, b); break;
                    case DateTime t: raw.sqlite3_bind_text(stmt, i, t.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)); break;
                    case DateTimeOffset o: raw.sqlite3_bind_text(stmt, i, o.ToString("yyyy-MM-dd HH:mm:ss.fff zzz", CultureInfo.InvariantCulture)); break;
                    case TimeSpan ts: raw.sqlite3_bind_text(stmt, i, ts.ToString("hh\\:mm\\:ss\\.fffffff", CultureInfo.InvariantCulture)); break;
                    case Guid g: raw.sqlite3_bind_text(stmt, i, g.ToString().ToUpperInvariant()); break;
                    default: raw.sqlite3_bind_text(stmt, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
                }
            }
        }

        static object ColumnValue(sqlite3_stmt stmt, int c)
        {
            switch (raw.sqlite3_column_type(stmt, c))
            {
                case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(stmt, c);
                case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(stmt, c);
                case raw.SQLITE_TEXT: return raw.sqlite3_column_text(stmt, c).utf8_to_string();
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(stmt, c).ToArray();
                default: return null;
            }
        }

        // ---- result sets --------------------------------------------------------------------

        enum Kind { Int1, Int2, Int4, Int8, Bit, Float, Money, Decimal, DateTime, Guid, NVarChar, VarBinary }

        sealed class Column
        {
            internal string Name;
            internal Kind Kind;
            internal byte Precision = 18, Scale;
            internal bool Max;
        }

        void WriteResult(TdsWriter w, sqlite3_stmt stmt, int ncol, List<object[]> rows)
        {
            Column[] cols = new Column[ncol];
            for (int c = 0; c < ncol; c++)
            {
                Column col = new Column { Name = raw.sqlite3_column_name(stmt, c).utf8_to_string() ?? "" };
                if (col.Name.Length > 128) // SQLite names an expression by its text; SQL Server names are at most 128 long
                    col.Name = col.Name.Substring(0, 128);
                string decl = raw.sqlite3_column_decltype(stmt, c).utf8_to_string();
                bool fromDecl = decl != null && DeclaredKind(decl, col);
                object[] converted = new object[rows.Count];
                if (!fromDecl || !ConvertAll(rows, c, col, converted))
                {
                    col.Kind = RuntimeKind(rows, c);
                    col.Precision = 18;
                    col.Scale = 0;
                    ConvertAll(rows, c, col, converted);
                }
                for (int r = 0; r < rows.Count; r++)
                    rows[r][c] = converted[r];
                foreach (object[] row in rows)
                {
                    if (row[c] is string s && s.Length > 4000 || row[c] is byte[] b && b.Length > 8000)
                        col.Max = true;
                }
                cols[c] = col;
            }

            w.Byte(0x81);
            w.UShort(ncol);
            foreach (Column col in cols)
            {
                w.Int(0);
                w.UShort(0x0001 | 0x0008); // nullable, updateability unknown
                WriteTypeInfo(w, col);
                w.BVarChar(col.Name);
            }
            foreach (object[] row in rows)
            {
                w.Byte(0xD1);
                for (int c = 0; c < ncol; c++)
                    WriteValue(w, cols[c], row[c]);
            }
        }

        static bool DeclaredKind(string decl, Column col)
        {
            string t = decl.Trim().ToLowerInvariant();
            string args = "";
            int p = t.IndexOf('(');
            if (p >= 0)
            {
                int q = t.IndexOf(')', p);
                args = t.Substring(p + 1, (q < 0 ? t.Length : q) - p - 1);
                t = t.Substring(0, p).Trim();
            }
            switch (t)
            {
                case "int": case "integer": col.Kind = Kind.Int4; return true;
                case "bigint": col.Kind = Kind.Int8; return true;
                case "smallint": col.Kind = Kind.Int2; return true;
                case "tinyint": col.Kind = Kind.Int1; return true;
                case "bit": col.Kind = Kind.Bit; return true;
                case "float": case "real": case "double": col.Kind = Kind.Float; return true;
                case "money": case "smallmoney": col.Kind = Kind.Money; return true;
                case "decimal": case "numeric":
                    col.Kind = Kind.Decimal;
                    string[] parts = args.Split(',');
                    if (byte.TryParse(parts[0].Trim(), out byte prec) && prec >= 1 && prec <= 38)
                        col.Precision = prec;
                    if (parts.Length > 1 && byte.TryParse(parts[1].Trim(), out byte scale) && scale <= col.Precision)
                        col.Scale = scale;
                    return true;
                case "datetime": case "datetime2": case "smalldatetime": case "date":
                    col.Kind = Kind.DateTime; return true;
                case "uniqueidentifier": col.Kind = Kind.Guid; return true;
                case "nvarchar": case "varchar": case "nchar": case "char": case "text": case "ntext":
                case "sysname": case "xml":
                    col.Kind = Kind.NVarChar; return true;
                case "varbinary": case "binary": case "image": case "blob":
                    col.Kind = Kind.VarBinary; return true;
                default: return false;
            }
        }

        static Kind RuntimeKind(List<object[]> rows, int c)
        {
            bool text = false, blob = false, real = false, integer = false, big = false;
            foreach (object[] row in rows)
            {
                switch (row[c])
                {
                    case string _: text = true; break;
                    case byte[] _: blob = true; break;
                    case double _: real = true; break;
                    case long l: integer = true; big |= l < int.MinValue || l > int.MaxValue; break;
                }
            }
            if (text || blob && (real || integer))
                return Kind.NVarChar;
            if (blob)
                return Kind.VarBinary;
            if (real)
                return Kind.Float;
            if (integer)
                return big ? Kind.Int8 : Kind.Int4;
            return Kind.NVarChar;
        }

        static bool ConvertAll(List<object[]> rows, int c, Column col, object[] into)
        {
            for (int r = 0; r < rows.Count; r++)
            {
                object v = rows[r][c];
                if (v == null)
                {
                    into[r] = null;
                    continue;
                }
                if (!TryConvert(v, col, out into[r]))
                    return false;
            }
            return true;
        }

        static bool TryConvert(object v, Column col, out object result)
        {
            result = null;
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (col.Kind)
            {
                case Kind.Int1: case Kind.Int2: case Kind.Int4: case Kind.Int8:
                    {
                        long l;
                        if (v is long x) l = x;
                        else if (v is double d && d == Math.Floor(d) && d >= long.MinValue && d <= long.MaxValue) l = (long)d;
                        else if (!(v is string s && long.TryParse(s.Trim(), NumberStyles.Integer, inv, out l))) return false;
                        long min = col.Kind == Kind.Int1 ? 0 : col.Kind == Kind.Int2 ? short.MinValue : col.Kind == Kind.Int4 ? int.MinValue : long.MinValue;
                        long max = col.Kind == Kind.Int1 ? 255 : col.Kind == Kind.Int2 ? short.MaxValue : col.Kind == Kind.Int4 ? int.MaxValue : long.MaxValue;
                        if (l < min || l > max) return false;
                        result = l;
                        return true;
                    }
                case Kind.Bit:
                    if (v is long bl) { result = bl != 0; return true; }
                    if (v is double bd) { result = bd != 0; return true; }
                    if (v is string bs)
                    {
                        bs = bs.Trim().ToLowerInvariant();
                        if (bs == "1" || bs == "true") { result = true; return true; }
                        if (bs == "0" || bs == "false") { result = false; return true; }
                    }
                    return false;
                case Kind.Float:
                    if (v is long fl) { result = (double)fl; return true; }
                    if (v is double fd) { result = fd; return true; }
                    if (v is string fs && double.TryParse(fs.Trim(), NumberStyles.Float, inv, out double f)) { result = f; return true; }
                    return false;
                case Kind.Money: case Kind.Decimal:
                    {
                        decimal m;
                        try
                        {
                            if (v is long ml) m = ml;
                            else if (v is double md) m = (decimal)md;
                            else if (!(v is string ms && decimal.TryParse(ms.Trim(), NumberStyles.Float, inv, out m))) return false;
                        }
                        catch (OverflowException)
                        {
                            return false;
                        }
                        int scale = col.Kind == Kind.Money ? 4 : col.Scale;
                        m = Math.Round(m, scale, MidpointRounding.AwayFromZero);
                        if (col.Kind == Kind.Money && Math.Abs(m) > 922337203685477.5807m)
                            return false;
                        if (col.Kind == Kind.Decimal && col.Precision - scale < 29 && Math.Abs(m) >= Pow10(col.Precision - scale))
                            return false;
                        result = m;
                        return true;
                    }
                case Kind.DateTime:
                    if (TryDate(v, out DateTime t) && t.Year >= 1753) { result = t; return true; }
                    return false;
                case Kind.Guid:
                    if (v is string gs && Guid.TryParse(gs, out Guid g)) { result = g; return true; }
                    if (v is byte[] gb && gb.Length == 16) { result = new Guid(gb); return true; }
                    return false;
                case Kind.VarBinary:
                    if (v is byte[]) { result = v; return true; }
                    return false;
                default:
                    if (v is double nd) result = nd.ToString("R", inv);
                    else if (v is byte[] nb) result = "0x" + Convert.ToHexString(nb);
                    else result = Convert.ToString(v, inv);
                    return true;
            }
        }

        static decimal Pow10(int n)
        {
            decimal r = 1;
            for (int i = 0; i < n; i++)
                r *= 10;
            return r;
        }

        static bool TryDate(object v, out DateTime t)
        {
            t = default;
            return v is string s && DateTime.TryParse(s.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out t);
        }

        static int DecimalLength(byte precision) => precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17;

        static void WriteTypeInfo(TdsWriter w, Column col)
        {
            switch (col.Kind)
            {
                case Kind.Int1: w.Byte(0x26); w.Byte(1); break;
                case Kind.Int2: w.Byte(0x26); w.Byte(2); break;
                case Kind.Int4: w.Byte(0x26); w.Byte(4); break;
                case Kind.Int8: w.Byte(0x26); w.Byte(8); break;
                case Kind.Bit: w.Byte(0x68); w.Byte(1); break;
                case Kind.Float: w.Byte(0x6D); w.Byte(8); break;
                case Kind.Money: w.Byte(0x6E); w.Byte(8); break;
                case Kind.Decimal: w.Byte(0x6A); w.Byte(DecimalLength(col.Precision)); w.Byte(col.Precision); w.Byte(col.Scale); break;
                case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
                case Kind.Guid: w.Byte(0x24); w.Byte(16); break;
                case Kind.NVarChar: w.Byte(0xE7); w.UShort(col.Max ? 0xFFFF : 8000); w.Bytes(Tds.Collation); break;
                default: w.Byte(0xA5); w.UShort(col.Max ? 0xFFFF : 8000); break;
            }
        }

        static void WriteValue(TdsWriter w, Column col, object v)
        {
            if (col.Kind == Kind.NVarChar || col.Kind == Kind.VarBinary)
            {
                byte[] data = v == null ? null : v is string s ? Encoding.Unicode.GetBytes(s) : (byte[])v;
                if (!col.Max)
                {
                    w.UShort(data == null ? 0xFFFF : data.Length);
                }
                else
                {
                    w.Long(data == null ? -1 : data.Length);
                    if (data == null)
                        return;
                    if (data.Length > 0)
                        w.Int(data.Length);
                }
                if (data != null)
                    w.Bytes(data);
                if (col.Max)
                    w.Int(0);
                return;
            }
            if (v == null)
            {
                w.Byte(0);
                return;
            }
            switch (col.Kind)
            {
                case Kind.Int1: w.Byte(1); w.Byte((int)(long)v); break;
                case Kind.Int2: w.Byte(2); w.UShort((int)(long)v); break;
                case Kind.Int4: w.Byte(4); w.Int((int)(long)v); break;
                case Kind.Int8: w.Byte(8); w.Long((long)v); break;
                case Kind.Bit: w.Byte(1); w.Byte((bool)v ? 1 : 0); break;
                case Kind.Float: w.Byte(8); w.Bytes(BitConverter.GetBytes((double)v)); break;
                case Kind.Money:
                    {
                        long m = (long)((decimal)v * 10000m);
                        w.Byte(8);
                        w.Int((int)(m >> 32));
                        w.Int((int)m);
                        break;
                    }
                case Kind.Decimal:
                    {
                        decimal d = (decimal)v;
                        BigInteger unscaled = new BigInteger(Math.Abs(d) * Pow10(col.Scale));
                        int len = DecimalLength(col.Precision);
                        byte[] mag = new byte[len - 1];
                        byte[] bytes = unscaled.ToByteArray();
                        Array.Copy(bytes, mag, Math.Min(bytes.Length, mag.Length));
                        w.Byte(len);
                        w.Byte(d < 0 ? 0 : 1);
                        w.Bytes(mag);
                        break;
                    }
                case Kind.DateTime:
                    {
                        DateTime t = (DateTime)v;
                        int days = (t.Date - Tds.SqlEpoch).Days;
                        long ticks = (long)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks >= 300L * 86400)
                        {
                            days++;
                            ticks = 0;
                        }
                        w.Byte(8);
                        w.Int(days);
                        w.Int((int)ticks);
                        break;
                    }
                case Kind.Guid: w.Byte(16); w.Bytes(((Guid)v).ToByteArray()); break;
            }
        }
    }
}
