/*
 * Site finds the repository by walking up from the test binaries to the folder that holds start.
 * It copies src and start into a temp root, removes the database file from the copy, runs start,
 * polls About.aspx until it answers, and then seeds data through sqlite3. xUnit shares one Site
 * across the "site" collection, and Dispose kills the server and deletes the root. Each Browser is
 * one user: it keeps cookies and the last page, so a later Click can post that page back.
 */
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// Starts the site with ./start on its own port, over a copy of src/ with a fresh database holding tests/data.sql.
public sealed class Site : IDisposable
{
    /// <summary>
    /// The port comes from the process id, so runs from different processes usually differ. For
    /// example, process 12345 gets port 18345.
    /// </summary>
    public readonly int Port = 18000 + Environment.ProcessId % 1000;
    private readonly string root = Path.Combine(Path.GetTempPath(), "norrito-" + Guid.NewGuid().ToString("N"));
    private readonly Process server;

    public Site()
    {
        string repo = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "start"))) repo = Path.GetDirectoryName(repo);
        Directory.CreateDirectory(root);
        Run("cp", "-r", Path.Combine(repo, "src"), Path.Combine(repo, "start"), root);
        // The copy's database is removed before the site starts, so sqlite3 later writes to
        // whatever database file the running site works with at that path.
        File.Delete(Path.Combine(root, "src/App_Data/NorriTo.db"));
        var start = new ProcessStartInfo(Path.Combine(root, "start")) { RedirectStandardOutput = true, RedirectStandardError = true };
        start.Environment["PORT"] = Port.ToString();
        // TMPDIR is set to root so the server's temp files land inside the directory that Dispose
        // deletes.
        start.Environment["TMPDIR"] = root;
        server = Process.Start(start);
        // Both streams are read in the background and thrown away. This stops the server from
        // blocking when a pipe fills up.
        server.BeginOutputReadLine();
        server.BeginErrorReadLine();
        using var client = new HttpClient { Timeout = TimeSpan.FromMinutes(5) };
        // The loop tries at most 101 times, half a second apart. A refused connection shows up as
        // an AggregateException from Result and is ignored, and a non-success status also retries.
        // On the last try the loop kills the server and fails.
        for (int i = 0; ; i++)
        {
            try
            {
                if (client.GetAsync($"http://127.0.0.1:{Port}/About.aspx").Result.IsSuccessStatusCode) break;
            }
            catch (AggregateException) { }
            if (i == 100)
            {
                server.Kill(true);
                Assert.Fail("the site did not start");
            }
            Thread.Sleep(500);
        }
        Sql(File.ReadAllText(Path.Combine(repo, "tests/data.sql")));
    }

    /// <summary>
    /// This returns sqlite3's standard output, so tests can query the database as well as change
    /// it.
    /// </summary>
    public string Sql(string sql) => Run("sqlite3", Path.Combine(root, "src/App_Data/NorriTo.db"), sql);

    private static string Run(string file, params string[] args)
    {
        // The output is read to the end before WaitForExit so a full pipe cannot deadlock the
        // child. Any nonzero exit fails the calling test.
        using var p = Process.Start(new ProcessStartInfo(file, args) { RedirectStandardOutput = true });
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        Assert.Equal(0, p.ExitCode);
        return output;
    }

    public void Dispose()
    {
        // Passing true kills the whole process tree, which also stops any processes start
        // launched.
        server.Kill(true);
        Directory.Delete(root, true);
    }
}

/// <summary>
/// Classes marked with this collection share one Site instance, and xUnit runs them one at a time.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// One user's browser: cookies, redirects and postbacks.
public sealed class Browser(Site site)
{
    /// <summary>
    /// Each Browser has its own cookie container, so browsers do not share sessions.
    /// </summary>
    private readonly CookieContainer cookies = new();
    private HttpClient client;
    private Uri url;
    public string Html { get; private set; }
    public string Path => url.PathAndQuery;

    public void SetCookie(string name, string value) => cookies.Add(new Cookie(name, value, "/", "127.0.0.1"));

    public async Task<string> Open(string path) => await Load(await Client.GetAsync(path));

    // Posts the page back through the button or link button whose ID ends the given one, with TextBoxes set by ID.
    public async Task<string> Click(string control, params string[] fields)
    {
        // The regex picks up hidden inputs only when the attributes come in the order type, name,
        // id, value. Their HTML-decoded values are posted back with the form.
        var form = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // fields are pairs of ID and value, matched to full names. For example, SignIn passes
        // UserName then "student".
        for (int i = 0; i < fields.Length; i += 2) form[Name(fields[i])] = fields[i + 1];
        string name = Name(control);
        // If the name appears as a form field, the control is a button and is posted with its ID
        // as its value. Otherwise it is treated as a link button and its name goes into
        // __EVENTTARGET.
        if (Html.Contains($"name=\"{name}\"")) form[name] = control;
        else form["__EVENTTARGET"] = name;
        return await Load(await Client.PostAsync(url, new FormUrlEncodedContent(form)));
    }

    /// <summary>
    /// SignIn fills the login controls on the page already loaded, so a page with those controls
    /// must be open first.
    /// </summary>
    public Task<string> SignIn(string password = "norrito") => Click("LoginButton", "UserName", "student", "Password", password);

    /// <summary>
    /// The client is created on first use and keeps the browser's cookies. Its BaseAddress lets
    /// Open take relative paths.
    /// </summary>
    private HttpClient Client => client ??= new HttpClient(new HttpClientHandler { CookieContainer = cookies })
    {
        BaseAddress = new Uri($"http://127.0.0.1:{site.Port}/")
    };

    private string Name(string id)
    {
        // This finds the first quoted name ending in "$" plus the ID. The quotes may be plain or
        // &#39;, as inside postback script. The ID goes into the pattern unescaped.
        Match match = Regex.Match(Html, "(?:\"|&#39;)([^\"&]*\\$" + id + ")(?:\"|&#39;)");
        Assert.True(match.Success, id + " is not on " + Path);
        return match.Groups[1].Value;
    }

    private async Task<string> Load(HttpResponseMessage response)
    {
        Html = await response.Content.ReadAsStringAsync();
        // The URL comes from the final request after redirects, so Path and the next postback use
        // the page the browser landed on.
        url = response.RequestMessage.RequestUri;
        // Html and url are set before this assert, so a failed request still reports its path and
        // body.
        Assert.True(response.IsSuccessStatusCode, Path + ": " + Html);
        return Html;
    }
}
