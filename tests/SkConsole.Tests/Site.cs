/*
 * Starts the console with its start.sh script on free loopback ports and gives tests two ways to
 * reach it: an HTTP client that behaves like a browser, and direct database queries. xUnit builds
 * one Site for the "site" collection. Its constructor waits until the script prints a URL, then
 * requests one page before any test runs, and Dispose stops the process and deletes its run
 * directory. Browser keeps cookies and the last page, path and status. It rebuilds each page's
 * form fields so that clicks and postbacks are posted the way a browser would post them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace SkConsole.Tests
{
    /// <summary>The program started as the README says (start.sh), on free loopback ports.</summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// Found once per test process by walking up from the output directory.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// Each Site picks its own HTTP port, and the run directory is named after it.
        /// </summary>
        public readonly int HttpPort = FreePort();
        /// <summary>The database port: test.sh chooses it and writes it in the tests' config, where the console's own classes read it.</summary>
        public readonly int SqlPort = int.Parse(new SqlConnectionStringBuilder(
            ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString).DataSource.Split(',')[1]);
        /// <summary>
        /// A per-run directory handed to start.sh as SK_RUN and deleted again in Dispose.
        /// </summary>
        public readonly string RunDir;
        /// <summary>
        /// The bash process running start.sh. Dispose signals it by its ID.
        /// </summary>
        private readonly Process process;

        /// <summary>
        /// Blocks until start.sh reports it is serving. It throws if the script's output ends
        /// first.
        /// </summary>
        public Site()
        {
            RunDir = Path.Combine(Path.GetTempPath(), "sk-test-" + HttpPort);
            // The script path is quoted so that a root containing spaces stays one argument to
            // bash.
            var info = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "start.sh") + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            info.EnvironmentVariables["SK_HTTP_PORT"] = HttpPort.ToString();
            // The FastCGI port is picked fresh here and is not kept, because only the script needs
            // it.
            info.EnvironmentVariables["SK_FCGI_PORT"] = FreePort().ToString();
            // The database port comes from the tests' config, so the site and the test code reach
            // the same server.
            info.EnvironmentVariables["SK_SQL_PORT"] = SqlPort.ToString();
            info.EnvironmentVariables["SK_RUN"] = RunDir;
            process = Process.Start(info);
            // Error output is read asynchronously and copied to the test's error stream.
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine(e.Data); };
            process.BeginErrorReadLine();
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains("http://")) { }
            if (line == null) throw new Exception("start.sh ended without serving the site");
            new Browser(this).Get("/Default.aspx"); // the first request compiles the site
            // the console's own classes, called in this process, reach the same database
        }

        /// <summary>
        /// Points at the same database port as SqlPort, with a fixed catalog and credentials, and
        /// with encryption turned off.
        /// </summary>
        public string ConnectionString
        {
            get { return "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=sk;User ID=sk;Password=sk;Encrypt=false"; }
        }

        /// <summary>Runs a statement on the database; returns the first column of the first row.</summary>
        public object Sql(string sql, params object[] nameValues)
        {
            // Opens a new connection for each call. Arguments come in name/value pairs, for
            // example ("@id", 5) binds @id to 5. A statement with no result set returns null.
            using (var conn = new SqlConnection(ConnectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// A scalar of null, as when no row matches, becomes 0 through Convert.ToInt32. A numeric
        /// scalar is converted as it is.
        /// </summary>
        public int Count(string sql, params object[] nameValues) { return Convert.ToInt32(Sql(sql, nameValues)); }

        /// <summary>A browser logged in as the first administrator (empty password).</summary>
        public Browser LoggedIn()
        {
            // The login form only exists once the page has been loaded, because Click reads its
            // field names and button value from Page.
            var browser = new Browser(this);
            browser.Get("/Default.aspx");
            browser.Click("ButtonLogin", "TextBoxUserName", "admin", "TextBoxPassword", "");
            return browser;
        }

        /// <summary>
        /// All requests go to the loopback address on this site's HTTP port.
        /// </summary>
        public string Url(string path) { return "http://127.0.0.1:" + HttpPort + path; }

        /// <summary>
        /// Sends SIGTERM through kill and waits up to 20 seconds for bash to end, then removes the
        /// run directory. Any failure is swallowed so that disposal itself never throws.
        /// </summary>
        public void Dispose()
        {
            try { Process.Start("kill", "-TERM " + process.Id).WaitForExit(); process.WaitForExit(20000); } catch (Exception) { }
            try { Directory.Delete(RunDir, true); } catch (Exception) { }
        }

        /// <summary>
        /// Binding port 0 makes the system choose a free loopback port. The listener is stopped at
        /// once, so only the number is kept.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Climbs from the test output directory until a directory holding start.sh is found. The
        /// trailing '/' is trimmed so that GetDirectoryName returns the parent, not the same
        /// directory.
        /// </summary>
        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "start.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    /// <summary>
    /// Groups the test classes marked [Collection("site")]. xUnit builds one shared Site for them
    /// and runs their tests one after another.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    /// <summary>A browser: keeps cookies, and posts a page's form back with its hidden fields.</summary>
    public class Browser
    {
        /// <summary>
        /// Gives the browser its base URL through Site.Url.
        /// </summary>
        private readonly Site site;
        /// <summary>
        /// Shared by every request of this browser, so a login persists across Get, Post and
        /// redirects.
        /// </summary>
        private readonly CookieContainer cookies = new CookieContainer();
        /// <summary>
        /// Page and Path hold the last response body and the path requested on the final hop, and
        /// Post reads both.
        /// </summary>
        public string Page = "", Path = "";
        public HttpStatusCode Status;
        /// <summary>
        /// Sent as the Accept-Language header on every request.
        /// </summary>
        public string Language = "en-US";

        public Browser(Site site) { this.site = site; }

        /// <summary>
        /// A null body makes Send issue a GET.
        /// </summary>
        public string Get(string path) { return Send(path, null); }

        /// <summary>Posts the current page's form: its fields, then the given ones (names end with "$" + name; null value removes).</summary>
        public string Post(params string[] nameValues)
        {
            // Starts from the fields the current page would submit, then applies the given pairs.
            // Each short name is resolved to its full name first, and a later pair overrides an
            // earlier one for the same key. For example, ("CheckBox_X", null) removes a checked
            // box so that it posts as unchecked.
            var fields = Fields();
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                string key = FieldName(nameValues[i]);
                if (nameValues[i + 1] == null) fields.Remove(key); else fields[key] = nameValues[i + 1];
            }
            var body = new StringBuilder();
            foreach (var field in fields)
                body.Append(body.Length > 0 ? "&" : "").Append(WebUtility.UrlEncode(field.Key)).Append('=').Append(WebUtility.UrlEncode(field.Value));
            // The form's action is HTML-decoded. A relative action is joined to the current page's
            // directory after stripping leading dots and slashes. For example, Path
            // "/Users/Default.aspx" and action "./Default.aspx" give "/Users/Default.aspx".
            string action = WebUtility.HtmlDecode(Regex.Match(Page, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            string dir = Path.Substring(0, Path.LastIndexOf('/') + 1);
            return Send(action.StartsWith("/") ? action : dir + action.TrimStart('.', '/'), body.ToString());
        }

        /// <summary>Clicks a button (by the end of its name).</summary>
        public string Click(string button, params string[] nameValues)
        {
            // Fields() leaves out submit buttons, so the clicked button's full name and its value
            // attribute are appended last. That tells the server which button fired. FieldName
            // throws if no field ends with "$" plus the button name.
            var list = new List<string>(nameValues) { FieldName(button), Regex.Match(Page, "name=\"([^\"]*\\$" + Regex.Escape(button) + ")\"[^>]*value=\"([^\"]*)\"").Groups[2].Value };
            return Post(list.ToArray());
        }

        /// <summary>Raises a postback event, as a button or link calling __doPostBack does (target: the end of its name).</summary>
        public string PostBack(string target, string argument, params string[] nameValues)
        {
            // The page writes __doPostBack('…') with &#39; for the quotes, so the pattern looks
            // for that encoding. If nothing matches, the target is used as given, which covers a
            // full name already taken from ButtonNamed.
            var m = Regex.Match(Page, "__doPostBack\\(&#39;([^&]*" + Regex.Escape(target) + ")&#39;");
            var list = new List<string>(nameValues) { "__EVENTTARGET", m.Success ? m.Groups[1].Value : target, "__EVENTARGUMENT", argument };
            return Post(list.ToArray());
        }

        /// <summary>The full name of a field inside a grid's row (the edited row's text box, for instance).</summary>
        public string GridField(string name)
        {
            // Matches a field whose full name has a "$GridView…" segment and ends with "$" plus
            // the given name. On no match it returns "".
            return Regex.Match(Page, "name=\"([^\"]*\\$GridView[^\"]*\\$" + Regex.Escape(name) + ")\"").Groups[1].Value;
        }

        /// <summary>The name of the input button showing this text (in a grid's edited row, for instance).</summary>
        public string ButtonNamed(string text)
        {
            // Needs the name attribute directly followed by the value attribute, as in name="x"
            // value="Update".
            return Regex.Match(Page, "name=\"([^\"]*)\" value=\"" + Regex.Escape(text) + "\"").Groups[1].Value;
        }

        /// <summary>
        /// Names beginning with "__", and names already present exactly on the page, are kept as
        /// they are. Otherwise the first name ending in "$" plus the short name is used, and the
        /// exception carries the whole page when none exists.
        /// </summary>
        public string FieldName(string name)
        {
            if (name.StartsWith("__") || Page.Contains("name=\"" + name + "\"")) return name;
            var m = Regex.Match(Page, "name=\"([^\"]*\\$" + Regex.Escape(name) + ")\"");
            if (!m.Success) throw new Exception("no field " + name + " on " + Path + ":\n" + Page);
            return m.Groups[1].Value;
        }

        /// <summary>
        /// Collects what a browser would submit. Unnamed inputs and buttons are skipped, and
        /// checkboxes and radios only count when checked, with a checkbox that has no value sending
        /// "on". A select sends its selected option, or failing that its first option. A textarea
        /// drops its leading line break. Values are HTML-decoded.
        /// </summary>
        public Dictionary<string, string> Fields()
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Page, "<input [^>]*>"))
            {
                string tag = m.Value, type = Attr(tag, "type"), name = Attr(tag, "name");
                if (name == null || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && !tag.Contains("checked=\"checked\"")) continue;
                fields[name] = WebUtility.HtmlDecode(Attr(tag, "value") ?? (type == "checkbox" ? "on" : ""));
            }
            foreach (Match m in Regex.Matches(Page, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var option = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!option.Success) option = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
                if (option.Success) fields[m.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
            }
            foreach (Match m in Regex.Matches(Page, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            return fields;
        }

        /// <summary>
        /// The leading whitespace keeps the pattern from matching the tail of a longer attribute
        /// name. For example, "type" does not match inside "datatype". It returns null when the
        /// attribute is missing.
        /// </summary>
        private static string Attr(string tag, string name)
        {
            var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>
        /// Follows at most five redirects by hand, so every hop uses this browser's cookies and
        /// updates Path. After a redirect the body is dropped and the next hop is a GET. Error
        /// statuses are read from the WebException's response, so tests can still see Page and
        /// Status.
        /// </summary>
        private string Send(string path, string body)
        {
            for (int hops = 0; hops < 5; hops++)
            {
                var request = (HttpWebRequest)WebRequest.Create(site.Url(path));
                request.CookieContainer = cookies;
                request.AllowAutoRedirect = false;
                request.Timeout = 180000;
                request.Headers["Accept-Language"] = Language;
                if (body != null)
                {
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    using (var stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
                }
                HttpWebResponse response;
                try { response = (HttpWebResponse)request.GetResponse(); }
                catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
                using (response)
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    Status = response.StatusCode;
                    Page = reader.ReadToEnd();
                    Path = path;
                    string location = response.Headers["Location"];
                    // Any status outside 300–399, or a redirect with no Location header, ends the
                    // loop with the current page.
                    if ((int)Status < 300 || (int)Status >= 400 || location == null) return Page;
                    // A relative Location is resolved against the URL just requested, and only its
                    // path and query are kept for the next hop.
                    Uri target = new Uri(new Uri(site.Url(path)), location);
                    path = target.PathAndQuery;
                    body = null;
                }
            }
            // Reached only when all five hops were redirects, and it returns the last redirect's
            // body.
            return Page;
        }
    }
}
