using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Xunit;

namespace PrilaRo.Tests;

/// <summary>
/// Starts the program as the README's start does, on free loopback ports: the SQL Server stand-in,
/// mono-fastcgi-server4 and nginx, over a copy of the site root whose Web.config points at the
/// stand-in. One site for all tests; they run one after another, since the program keeps one
/// signed-in session for the whole application.
/// </summary>
public sealed class SiteFixture : IDisposable
{
    readonly List<Process> processes = new();
    public string Top { get; }
    public string Run { get; }
    public int SqlPort { get; }
    public Uri BaseUri { get; }

    public SiteFixture()
    {
        Top = FindTop();
        Run = Directory.CreateTempSubdirectory("prilaro-tests-").FullName;
        int port = FreePort(), fcgi = FreePort();
        SqlPort = FreePort();
        BaseUri = new Uri($"http://127.0.0.1:{port}/");
        var start = new ProcessStartInfo(Path.Combine(Top, "start"), $"{port} {fcgi} {SqlPort} {Run}")
        { RedirectStandardOutput = true, RedirectStandardError = true };
        var p = Process.Start(start)!;
        processes.Add(p);
        p.BeginOutputReadLine();
        p.BeginErrorReadLine();
        WaitUntilServed();
    }

    void WaitUntilServed()
    {
        using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        var until = DateTime.UtcNow.AddSeconds(120);
        while (DateTime.UtcNow < until)
        {
            try
            {
                var r = http.GetAsync(new Uri(BaseUri, "relogin.aspx")).Result;
                if ((int)r.StatusCode < 500 && r.StatusCode != HttpStatusCode.BadGateway) return;
            }
            catch (AggregateException) { }
            Thread.Sleep(500);
        }
        throw new TimeoutException("the site did not answer: " + Log("fastcgi.log"));
    }

    /// <summary>A log of the run folder (fastcgi.log, sqlserver.log, nginx-error.log).</summary>
    public string Log(string name)
    {
        var path = Path.Combine(Run, name);
        return File.Exists(path) ? File.ReadAllText(path) : "";
    }

    public Browser NewBrowser() => new Browser(BaseUri);

    /// <summary>The lines the SQL Server stand-in has printed so far, one a request it received.</summary>
    public string[] SqlRequests() => Log("sqlserver.log").Split('\n', StringSplitOptions.RemoveEmptyEntries);

    /// <summary>The stand-in's requests made since the count taken before.</summary>
    public string[] RequestsSince(int before) => SqlRequests().Skip(before).ToArray();

    /// <summary>A text no other test types, so that the stand-in's log shows this test's request.</summary>
    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..8];

    /// <summary>Types a user into the users table, as the README says to create the first user.</summary>
    public void CreateUser(string code, string password, string rights = "")
    {
        Sql("insert into SNS_User (UserCode, UserName, UserPass, Rights) values ($code, $code, $pass, $rights)",
            ("$code", code), ("$pass", password), ("$rights", rights));
    }

    /// <summary>Runs SQL on the stand-in's database file, beside the program.</summary>
    public object Sql(string sql, params (string Name, object Value)[] parameters)
    {
        using var db = new SqliteConnection($"Data Source={Path.Combine(Run, "prilaro.db")}");
        db.Open();
        using var command = db.CreateCommand();
        command.CommandText = sql;
        foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
        return command.ExecuteScalar();
    }

    int users;

    /// <summary>A new user with these right codes, signed in through relogin.aspx.</summary>
    public Browser SignIn(string rights = "")
    {
        string code = "user" + Interlocked.Increment(ref users);
        CreateUser(code, "pw-" + code, rights);
        return SignInAs(code, "pw-" + code);
    }

    /// <summary>A user already in the users table, signed in through relogin.aspx.</summary>
    public Browser SignInAs(string code, string password)
    {
        var browser = NewBrowser();
        browser.Get("relogin.aspx");
        browser.Post("relogin.aspx", new Dictionary<string, string>
        {
            ["edtUserCode"] = code, ["edtUserPass"] = password, ["btnLogin"] = "登录",
        });
        if (!browser.Location.AbsolutePath.EndsWith("/AdminMain.aspx"))
            throw new InvalidOperationException("sign-in failed: " + browser.Body);
        return browser;
    }

    static string FindTop()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (dir != null && !File.Exists(Path.Combine(dir.FullName, "start"))) dir = dir.Parent;
        return dir?.FullName ?? throw new InvalidOperationException("repository top not found");
    }

    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    public void Dispose()
    {
        foreach (var p in processes)
        {
            try { p.Kill(entireProcessTree: true); p.WaitForExit(5000); } catch (InvalidOperationException) { }
        }
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture> { }

/// <summary>One visitor: keeps its cookies, and the hidden fields of the last page it got.</summary>
public sealed class Browser
{
    readonly HttpClient http;
    public string Body { get; private set; } = "";
    public HttpStatusCode Status { get; private set; }
    public Uri Location { get; private set; }

    public Browser(Uri baseUri)
    {
        http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true })
        { BaseAddress = baseUri, Timeout = TimeSpan.FromSeconds(60) };
    }

    public string Get(string path)
    {
        return Take(http.GetAsync(path).Result);
    }

    /// <summary>Posts the form of the last page back, with these fields set (the page's own hidden fields carried).</summary>
    public string Post(string path, IDictionary<string, string> fields)
    {
        var form = HiddenFields(Body);
        foreach (var f in fields) form[f.Key] = f.Value;
        return Take(http.PostAsync(path, new FormUrlEncodedContent(form)).Result);
    }

    /// <summary>Raises a control's post-back event (a LinkButton, a Pager link) on the last page, as its script does.</summary>
    public string PostBack(string path, string target, string argument = "", IDictionary<string, string> fields = null)
    {
        var form = new Dictionary<string, string>(fields ?? new Dictionary<string, string>())
        {
            ["__EVENTTARGET"] = target, ["__EVENTARGUMENT"] = argument,
        };
        return Post(path, form);
    }

    string Take(HttpResponseMessage r)
    {
        Status = r.StatusCode;
        Location = r.RequestMessage!.RequestUri!;
        Body = r.Content.ReadAsStringAsync().Result;
        return Body;
    }

    /// <summary>Form fields from name and value pairs.</summary>
    public static Dictionary<string, string> Fields(params (string Name, string Value)[] fields) =>
        fields.ToDictionary(f => f.Name, f => f.Value);

    public static Dictionary<string, string> HiddenFields(string html)
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(html, "<input[^>]*type=\"hidden\"[^>]*>", RegexOptions.IgnoreCase))
        {
            var name = Regex.Match(m.Value, "name=\"([^\"]*)\"");
            var value = Regex.Match(m.Value, "value=\"([^\"]*)\"");
            if (name.Success) fields[name.Groups[1].Value] = WebUtility.HtmlDecode(value.Success ? value.Groups[1].Value : "");
        }
        return fields;
    }
}
