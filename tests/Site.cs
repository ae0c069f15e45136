using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

// One copy of site/ with a fresh db.mdb, served by run.sh on a free port for all the tests.
public class Site : IDisposable
{
    public static readonly string Root = Path.GetDirectoryName(Path.GetDirectoryName(Source()));
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
    public readonly string Base;
    private readonly Process server;

    public Site()
    {
        Run("cp", "-a", Path.Combine(Root, "site"), Dir);
        File.Delete(Path.Combine(Dir, "App_Data/db.mdb"));
        Sql(File.ReadAllText(Path.Combine(Dir, "App_Data/db.sql")));
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Base = "http://127.0.0.1:" + port;
        var start = new ProcessStartInfo(Path.Combine(Root, "run.sh"), Dir) { UseShellExecute = false };
        start.Environment["PORT"] = port.ToString();
        start.Environment["FCGI_PORT"] = (port + 1).ToString();
        server = Process.Start(start);
        using var http = new HttpClient();
        for (int i = 0; i < 120; i++)
        {
            try { if (http.GetAsync(Base + "/Admin/login.aspx").Result.IsSuccessStatusCode) return; } catch { }
            System.Threading.Thread.Sleep(500);
        }
        throw new Exception("the site did not start");
    }

    private static string Source([System.Runtime.CompilerServices.CallerFilePath] string path = "") => path;

    public static string Run(string file, params string[] args) => Input(file, "", args);

    public static string Input(string file, string input, params string[] args)
    {
        var start = new ProcessStartInfo(file) { RedirectStandardOutput = true, RedirectStandardInput = true, UseShellExecute = false };
        foreach (var a in args) start.ArgumentList.Add(a);
        using var p = Process.Start(start);
        p.StandardInput.Write(input);
        p.StandardInput.Close();
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    // Runs SQL on the site's db.mdb with the sqlite3 command and returns what it prints.
    public string Sql(string sql) => Input("sqlite3", sql, Path.Combine(Dir, "App_Data/db.mdb")).Trim();

    // Inserts a row and returns its id.
    public int Insert(string sql) => int.Parse(Sql(sql + "; select last_insert_rowid();"));

    // A browser logged in to the admin.
    public Web Admin()
    {
        var web = new Web(this);
        web.Login();
        return web;
    }

    public void Dispose()
    {
        server.Kill(true);
        Directory.Delete(Dir, true);
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// A browser enough for Web Forms: keeps cookies, follows redirects, and posts a page's form back
// with its fields as shown, the given ones changed.
public class Web
{
    private readonly Site site;
    private readonly HttpClient http;
    public string Page = "";
    public byte[] Body;
    public Uri Url;
    public HttpResponseMessage Response;

    public Web(Site site)
    {
        this.site = site;
        http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
    }

    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(site.Base), path)));

    public byte[] Bytes(string path) => http.GetByteArrayAsync(new Uri(new Uri(site.Base), path)).Result;

    private string Send(HttpRequestMessage request)
    {
        Response = http.SendAsync(request).Result;
        Url = Response.RequestMessage.RequestUri;
        Body = Response.Content.ReadAsByteArrayAsync().Result;
        return Page = System.Text.Encoding.UTF8.GetString(Body);
    }

    // The form's fields as a browser would post them: inputs, checked boxes, selected options, textareas.
    public Dictionary<string, string> Fields()
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Page, "<input[^>]*>"))
        {
            string type = Attr(m.Value, "type") ?? "text", name = Attr(m.Value, "name");
            if (name == null || type == "submit" || type == "image" || type == "button" || type == "file") continue;
            if ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked")) continue;
            fields[name] = Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "");
        }
        foreach (Match m in Regex.Matches(Page, "<select[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(m.Groups[1].Value, "<option[^>]*>");
            var chosen = options.FirstOrDefault(o => o.Value.Contains("selected")) ?? options.FirstOrDefault();
            if (chosen != null) fields[Attr(m.Value, "name")] = Attr(chosen.Value, "value");
        }
        foreach (Match m in Regex.Matches(Page, "<textarea[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            fields[Attr(m.Value, "name")] = WebUtility.HtmlDecode(m.Groups[1].Value);
        return fields;
    }

    private static string Attr(string tag, string name)
    {
        var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    // Posts the form back; a null value leaves that field out (an unticked box). Files: name -> (file name, bytes).
    public string Post(Dictionary<string, string> changes, Dictionary<string, (string, byte[])> files = null)
    {
        var fields = Fields();
        foreach (var c in changes)
            if (c.Value == null) fields.Remove(c.Key); else fields[c.Key] = c.Value;
        var action = new Uri(Url, Attr(Regex.Match(Page, "<form[^>]*>").Value, "action"));
        var content = new MultipartFormDataContent();
        foreach (var f in fields) content.Add(new StringContent(f.Value), f.Key);
        files ??= new();
        foreach (Match m in Regex.Matches(Page, "<input[^>]*type=\"file\"[^>]*>"))
            files.TryAdd(Attr(m.Value, "name"), ("\"\"", new byte[0]));  // an empty file input, as a browser posts it
        foreach (var f in files)
        {
            // The content type a browser sends for the file's extension.
            var part = new ByteArrayContent(f.Value.Item2);
            part.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(Path.GetExtension(f.Value.Item1) switch
            {
                ".jpg" or ".jpeg" => "image/jpeg", ".gif" => "image/gif", ".png" => "image/png", _ => "application/octet-stream"
            });
            content.Add(part, f.Key, f.Value.Item1);
        }
        return Send(new HttpRequestMessage(HttpMethod.Post, action) { Content = content });
    }

    public string Click(string button) => Post(new() { [button] = "x" });

    // A LinkButton or pager link: the __doPostBack target of the link whose text matches.
    public string PostBack(string target, string argument = "") =>
        Post(new() { ["__EVENTTARGET"] = target, ["__EVENTARGUMENT"] = argument });

    // The first table row of the page that holds text.
    public string Row(string text) =>
        Regex.Matches(Page, "<tr.*?</tr>", RegexOptions.Singleline).First(r => r.Value.Contains(text)).Value;

    // The __doPostBack target in the row that holds text.
    public string Target(string rowText, string linkText)
    {
        return Regex.Match(Row(rowText), "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)[^>]*>" + linkText).Groups[1].Value;
    }

    // Logs in through login.aspx, reading the captcha with tesseract and trying again on a miss.
    public string Login(string user = "admin", string password = "admin123")
    {
        for (int i = 0; i < 10; i++)
        {
            Get("/Admin/login.aspx");
            string png = Path.GetTempFileName();
            File.WriteAllBytes(png, Bytes("/Admin/Code.aspx"));
            string code = Site.Run("tesseract", png, "stdout", "--psm", "7", "-c", "tessedit_char_whitelist=0123456789").Trim();
            File.Delete(png);
            Post(new() { ["TextBox1"] = user, ["TextBox2"] = password, ["TextBox3"] = code, ["ImageButton1.x"] = "1", ["ImageButton1.y"] = "1" });
            if (!Page.Contains("验证码错误")) return Page;
        }
        throw new Exception("the captcha was not read");
    }
}
