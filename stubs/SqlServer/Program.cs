// Stand-in for Microsoft SQL Server, for this program's runs and tests only. It is not a database
// server: it is a small TDS listener that Mono's SqlClient can log in to. Text that SQLite can run
// (Microsoft.Data.Sqlite / SQLitePCL) runs on one SQLite file and the real rows, row counts and errors
// go back; any other text (T-SQL that SQLite cannot parse, stored procedures) is answered with one
// empty result set, NULL output parameters and return status 0. One line per request goes to stdout.
//
// Usage: SqlServerStandIn --port N --db <sqlite file> [--schema <T-SQL script>]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    internal static class Program
    {
        static readonly object LogLock = new object();

        internal static void Log(string line)
        {
            lock (LogLock)
            {
                Console.Out.WriteLine(line);
                Console.Out.Flush();
            }
        }

        static int Main(string[] args)
        {
            int port = 0;
            string db = null, schema = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--db": db = args[i + 1]; break;
                    case "--schema": schema = args[i + 1]; break;
                    default: return Usage();
                }
            }
            if (port <= 0 || db == null || args.Length % 2 != 0)
                return Usage();

            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            db = Path.GetFullPath(db);
            using (SqliteConnection conn = SqliteRunner.Open(db))
            {
                SqliteRunner.Exec(conn, "PRAGMA journal_mode=WAL");
                if (schema != null)
                    SchemaLoader.Load(conn, File.ReadAllText(schema));
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("listening on 127.0.0.1:" + port + " db=" + db);
            int spid = 51;
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                TdsSession session = new TdsSession(client, db, spid++);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: SqlServerStandIn --port N --db <sqlite file> [--schema <T-SQL script>]");
            return 2;
        }
    }
}
