// Part of the SQL Server stand-in (see Program.cs): runs the T-SQL schema script at start.
// Batches are separated by lines holding only GO; statements in a batch by ';'. Each statement runs
// on SQLite as it is, except for these T-SQL clauses that SQLite cannot take as they are:
//   - a column "<type> IDENTITY(seed, step) [PRIMARY KEY]" becomes "INTEGER PRIMARY KEY AUTOINCREMENT"
//     (SQLite generates keys only for an INTEGER PRIMARY KEY column; seed and step are not kept), and a
//     table-level PRIMARY KEY on that one column is dropped;
//   - the length "(max)" of a type is dropped (SQLite takes only numbers there);
//   - the words CLUSTERED / NONCLUSTERED in CREATE statements are dropped.
// Starting twice on one file is safe: a CREATE of something that exists is skipped, and so is an
// INSERT into a table that this start did not create (seed rows go in once).
// Statements that SQLite cannot prepare (procedures, other T-SQL) are skipped and listed.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    internal static class SchemaLoader
    {
        const RegexOptions Opts = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly Regex CreateTable = new Regex(@"^\s*CREATE\s+TABLE\s+([^\s(]+)\s*\(", Opts);
        static readonly Regex InsertInto = new Regex(@"^\s*INSERT\s+(?:INTO\s+)?([^\s(]+)", Opts);
        static readonly Regex Identity = new Regex(@"^(\s*\S+)\s+\w+(?:\s*\(\s*\d+\s*\))?\s+IDENTITY\b(?:\s*\(\s*-?\d+\s*,\s*-?\d+\s*\))?(.*)$", Opts);
        static readonly Regex ColumnKey = new Regex(@"\bPRIMARY\s+KEY\b(?:\s+(?:NON)?CLUSTERED\b)?", Opts);
        static readonly Regex TableKey = new Regex(@"^\s*(?:CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY\b(?:\s+(?:NON)?CLUSTERED\b)?\s*\(\s*([^,()\s]+)(?:\s+(?:ASC|DESC))?\s*\)\s*$", Opts);
        static readonly Regex MaxLength = new Regex(@"\(\s*max\s*\)", Opts);
        static readonly Regex Clustered = new Regex(@"\b(?:NON)?CLUSTERED\b", Opts);
        static readonly Regex LeadingComments = new Regex(@"^(?:\s+|--[^\n]*\n?|/\*.*?\*/)*", Opts);

        internal static void Load(SqliteConnection conn, string script)
        {
            sqlite3 db = conn.Handle;
            HashSet<string> created = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            int ran = 0, skipped = 0, failed = 0;
            foreach (string batch in Regex.Split(script, @"^[ \t]*GO[ \t]*\r?$", RegexOptions.IgnoreCase | RegexOptions.Multiline))
            {
                foreach (string statement in Statements(batch))
                {
                    string sql = LeadingComments.Replace(statement, "");
                    Match create = CreateTable.Match(sql);
                    if (create.Success)
                        sql = AdaptCreateTable(sql, create);
                    if (Regex.IsMatch(sql, @"^\s*CREATE\b", Opts))
                        sql = Clustered.Replace(sql, "");

                    Match insert = InsertInto.Match(sql);
                    if (insert.Success && !created.Contains(Bare(insert.Groups[1].Value)))
                    {
                        skipped++;
                        continue;
                    }

                    int rc = raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt stmt, out string _);
                    if (rc != raw.SQLITE_OK)
                    {
                        string msg = raw.sqlite3_errmsg(db).utf8_to_string();
                        skipped++;
                        if (!msg.Contains("already exists"))
                            Program.Log("schema: skipped (SQLite: " + msg + "): " + TdsSession.Short(statement));
                        stmt?.Dispose();
                        continue;
                    }
                    using (stmt)
                    {
                        if (stmt == null || stmt.IsInvalid)
                            continue;
                        while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW) { }
                        if (rc != raw.SQLITE_DONE)
                        {
                            failed++;
                            Program.Log("schema: failed (SQLite: " + raw.sqlite3_errmsg(db).utf8_to_string() + "): " + TdsSession.Short(statement));
                            continue;
                        }
                    }
                    ran++;
                    if (create.Success)
                        created.Add(Bare(create.Groups[1].Value));
                }
            }
            Program.Log("schema: " + ran + " statements ran, " + skipped + " skipped, " + failed + " failed");
        }

        static string Bare(string name) => name.Trim('[', ']', '"', '`');

        // Splits a batch at the ';' that end complete SQLite statements (strings, comments and
        // trigger bodies are taken care of by sqlite3_complete).
        static IEnumerable<string> Statements(string batch)
        {
            int start = 0;
            for (int i = 0; i < batch.Length; i++)
            {
                if (batch[i] != ';')
                    continue;
                string piece = batch.Substring(start, i - start + 1);
                if (raw.sqlite3_complete(piece) != 0)
                {
                    if (piece.Trim().Length > 1)
                        yield return piece;
                    start = i + 1;
                }
            }
            if (batch.Substring(start).Trim().Length > 0)
                yield return batch.Substring(start);
        }

        static string AdaptCreateTable(string sql, Match create)
        {
            int open = create.Index + create.Length - 1;
            int close = open, depth = 0;
            List<string> items = new List<string>();
            StringBuilder item = new StringBuilder();
            char quote = '\0';
            for (int i = open; i < sql.Length; i++)
            {
                char c = sql[i];
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                }
                else if (c == '\'' || c == '"')
                    quote = c;
                else if (c == '[')
                    quote = ']';
                else if (c == '(')
                    depth++;
                else if (c == ')' && --depth == 0)
                {
                    close = i;
                    break;
                }
                if (i == open)
                    continue;
                if (c == ',' && depth == 1 && quote == '\0')
                {
                    items.Add(item.ToString());
                    item.Clear();
                }
                else
                {
                    item.Append(c);
                }
            }
            if (close == open)
                return sql;
            items.Add(item.ToString());

            string identity = null;
            for (int i = 0; i < items.Count; i++)
            {
                items[i] = MaxLength.Replace(items[i], "");
                Match m = Identity.Match(items[i]);
                if (m.Success)
                {
                    identity = Bare(m.Groups[1].Value.Trim());
                    items[i] = m.Groups[1].Value + " INTEGER PRIMARY KEY AUTOINCREMENT" + ColumnKey.Replace(m.Groups[2].Value, "");
                }
            }
            if (identity != null)
                items.RemoveAll(it => TableKey.Match(it) is Match k && k.Success && string.Equals(Bare(k.Groups[1].Value), identity, StringComparison.OrdinalIgnoreCase));
            return sql.Substring(0, open + 1) + string.Join(",", items) + sql.Substring(close);
        }
    }
}
