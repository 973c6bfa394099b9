using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DatabaseManager;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebAccessCNC.Tests
{
    /// <summary>
    /// The web app WebAccessCNC as the README starts it (stubs/iis/start.sh: nginx + mono-fastcgi-server4, Autofac = melratix)
    /// on a free loopback port, over the test process's SCADA node stand-in; stopped when the tests end.
    /// </summary>
    public class WebSite : IDisposable
    {
        /// <summary>
        /// Values written into the database; the tests later look for them in pages and build
        /// queries from them.
        /// </summary>
        public const string Proj = "WebProj";
        public const string Node = "WebNode";
        public const string DeviceName = "Mill7";
        public const string Manufacturer = "ZENRONEX";
        public const int Comport = 5;

        /// <summary>
        /// The bash process running start.sh; Dispose sends it TERM.
        /// </summary>
        readonly Process process;
        /// <summary>
        /// Temporary folder named after the port, handed to start.sh and deleted on Dispose.
        /// </summary>
        readonly string run;
        /// <summary>
        /// The first of two adjacent free loopback ports; every request goes to this one.
        /// </summary>
        public readonly int Port;
        /// <summary>
        /// Id the database gave the added device; it stays 0 when the site is started in any mode
        /// other than melratix.
        /// </summary>
        public readonly int DeviceId;

        /// <summary>
        /// xUnit builds class fixtures through this parameterless constructor, so the default site
        /// runs in melratix mode.
        /// </summary>
        public WebSite() : this("melratix")
        {
        }

        protected WebSite(string autofac)
        {
            // Reading Folder runs the node setup once and sets the ODBC and registry variables,
            // which must happen before the database is opened below.
            string node = ScadaNode.Folder;
            if (autofac == "melratix")
                DeviceId = AddMelraTixDevice();

            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test assembly's folder until stubs/iis/start.sh is found.
            while (!File.Exists(Path.Combine(root, "stubs", "iis", "start.sh")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));

            Port = FreePortPair();
            // Putting the port in the folder name keeps the folders of two sites apart.
            run = Path.Combine(Path.GetTempPath(), "webaccesscnc-test-" + Port);
            var psi = new ProcessStartInfo("bash", string.Format("\"{0}\" {1} {2} \"{3}\"",
                Path.Combine(root, "stubs", "iis", "start.sh"), autofac, Port, run))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // start.sh finds the SCADA node folder through SCADA_NODE.
            psi.EnvironmentVariables["SCADA_NODE"] = node;
            process = Process.Start(psi);
            // The handlers discard every line, but reading both streams keeps the child from
            // stalling on a full pipe.
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            // the first request starts the application and compiles the views
            var deadline = DateTime.UtcNow.AddMinutes(3);
            // Polls every 500 ms for up to three minutes. A connection error is swallowed only
            // while time remains and the process is alive, and an answer other than 200 also keeps
            // the loop going.
            while (true)
            {
                try
                {
                    if (Get("/resources/index", new CookieContainer()).Status == 200)
                        break;
                }
                catch (WebException) when (DateTime.UtcNow < deadline && !process.HasExited)
                {
                }
                // Ends the wait once the deadline has passed or start.sh has exited, even if the
                // last answer was not an exception.
                if (DateTime.UtcNow >= deadline || process.HasExited)
                    throw new InvalidOperationException("the web app did not start");
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Inserts a project, node, comport, device and DeviceA row in that order. After each
        /// insert it reads the row back by name or number, so its generated id can key the next
        /// insert. It returns the device's id, and the connection is closed even when an insert
        /// throws.
        /// </summary>
        static int AddMelraTixDevice()
        {
            var dao = new BwCfgDao(new OdbcSqlManager(ScadaNode.ConnectionString));
            dao.Open();
            try
            {
                var p = new ProjectVo();
                dao.InsertProject(new ProjectVo { ProjName = Proj, ProjDesc = "", ProjPort = 80 });
                dao.GetProjectData(Proj, ref p);
                dao.InsertNode(new NodeVo { ProjIdbw = p.ProjIdbw, NodeName = Node, PortNbr2 = 14592, expand = true });
                var n = new NodeVo();
                dao.GetNodeData(p.ProjIdbw, Node, ref n);
                // Comport 5 over TCPIP; Query and the overview links carry this number.
                dao.InsertComport(new ComportVo { ProjIdbw = p.ProjIdbw, ProjNodeIdbw = n.ProjNodeIdbw, InterfaceName = "TCPIP", ComportNbr = Comport, Description = "gateway" });
                var c = new ComportVo();
                dao.GetComportData(n.ProjNodeIdbw, Comport, ref c);
                // the MelraTix gateway port is a closed loopback port: the device is listed without live data
                dao.InsertDevice(new DeviceVo { ProjIdbw = p.ProjIdbw, ProjNodeIdbw = n.ProjNodeIdbw, ComportIdbw = c.ComportIdbw, ComportNbr = Comport, UnitNumber = 1, DeviceName = DeviceName, DeviceType = "MelraTix", DeviceText1 = "127.0.0.1:9", DeviceText2 = "conn/write" });
                var d = new DeviceVo();
                dao.GetDeviceData(c.ComportIdbw, DeviceName, ref d);
                // Holds the device name and Manufacturer, which the device page test later expects
                // to see.
                dao.InsertDeviceA(new DeviceAVo { ProjNodeIdbw = n.ProjNodeIdbw, ComportIdbw = c.ComportIdbw, DeviceIdbw = d.DeviceIdbw, ComportNbr = Comport, UnitNumber = 1, DeviceText3 = DeviceName, DeviceText4 = Manufacturer });
                return d.DeviceIdbw;
            }
            finally
            {
                dao.Close();
            }
        }

        /// <summary>
        /// Asks the OS for any free loopback port, releases it, and checks that the next port can
        /// also be bound. If the OS picks 40000, then 40001 must be free too, and 40000 is
        /// returned. It tries 20 times before giving up.
        /// </summary>
        static int FreePortPair()
        {
            for (int i = 0; i < 20; i++)
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                try
                {
                    var next = new TcpListener(IPAddress.Loopback, port + 1);
                    next.Start();
                    next.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
            throw new InvalidOperationException("no free port pair");
        }

        /// <summary>
        /// Query naming the added project, node and comport with user admin; the menu pages take
        /// it.
        /// </summary>
        public string Query { get { return "proj=" + Proj + "&node=" + Node + "&user=admin&comport=" + Comport; } }

        /// <summary>
        /// Sends one request and returns status, Location and body. Redirects are not followed, so
        /// a 302 and its Location stay visible. A body is sent as UTF-8 JSON.
        /// </summary>
        public Response Get(string path, CookieContainer cookies, string method = "GET", string body = null)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + Port + path);
            request.Method = method;
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = false;
            request.Accept = "application/json, text/html";
            // Allows 120 s, since the first request to a page may compile views.
            request.Timeout = 120000;
            if (body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                request.ContentType = "application/json";
                using (var stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // An error status arrives as a WebException that carries a response; it is
                // unwrapped so callers read 4xx and 5xx like any other answer. Failures with no
                // response still throw.
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
                return new Response { Status = (int)response.StatusCode, Location = response.Headers["Location"], Body = reader.ReadToEnd() };
        }

        /// <summary>
        /// Sends TERM with the kill command, waits up to 30 s, then kills the process directly. An
        /// IOException while deleting the run folder is ignored.
        /// </summary>
        public void Dispose()
        {
            if (!process.HasExited)
            {
                using (var kill = Process.Start("kill", "-TERM " + process.Id))
                    kill.WaitForExit();
                if (!process.WaitForExit(30000))
                    process.Kill();
            }
            process.Dispose();
            try
            {
                Directory.Delete(run, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>The api routes of a page's sections.</summary>
        public static IEnumerable<string> Sections(string page)
        {
            // Returns each data-api attribute value in page order; data-api="api/servo/spindle/3"
            // gives api/servo/spindle/3.
            return System.Text.RegularExpressions.Regex.Matches(page, "data-api=\"([^\"]*)\"").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value);
        }

        public class Response
        {
            public int Status;
            public string Location;
            public string Body;
        }
    }

    [Collection(ScadaNode.Collection)]
    public class WebAppTests : IClassFixture<WebSite>
    {
        readonly WebSite site;

        /// <summary>
        /// xUnit creates one WebSite for the whole class and disposes it after the last test.
        /// </summary>
        public WebAppTests(WebSite site)
        {
            this.site = site;
        }

        [Fact]
        public void RoutesAndContainerResolveEveryController()
        {
            var cookies = new CookieContainer();
            var doc = JObject.Parse(site.Get("/swagger/docs/v1", cookies).Body);
            var assembly = typeof(WebAccessCNC.Controllers.MenuController).Assembly;

            // Walks the base types and compares full names, so an MVC controller is found without
            // referencing the MVC Controller type.
            Func<Type, bool> isMvc = t => { for (; t != null; t = t.BaseType) if (t.FullName == "System.Web.Mvc.Controller") return true; return false; };
            // Types whose names start with Base are left out; the count of 14 must change whenever
            // a controller is added or removed.
            var controllers = assembly.GetTypes().Where(t => !t.Name.StartsWith("Base") && (isMvc(t) || typeof(System.Web.Http.ApiController).IsAssignableFrom(t))).ToList();
            Assert.Equal(14, controllers.Count);

            foreach (Type type in controllers)
            {
                // Strips the Controller suffix, so MenuController becomes Menu.
                string name = type.Name.Substring(0, type.Name.Length - "Controller".Length);
                WebSite.Response r;
                if (isMvc(type))
                {
                    // Menu is reached through overview with the site query; every other MVC
                    // controller is reached through index.
                    string action = name == "Menu" ? "overview?" + site.Query : "index";
                    r = site.Get("/" + name.ToLowerInvariant() + "/" + action, cookies);
                    Assert.True(r.Status == 200, type.Name + ": " + r.Status);
                }
                else
                {
                    // one operation of the controller, as the API document lists it (a null body for a POST, so that
                    // nothing is discovered or imported)
                    var op = ((JObject)doc["paths"]).Properties()
                        .SelectMany(p => ((JObject)p.Value).Properties().Select(m => new { Path = p.Name, Method = m.Name, Op = m.Value }))
                        .Where(o => (string)o.Op["tags"][0] == name)
                        .OrderBy(o => o.Method == "get" ? 0 : 1).ThenBy(o => o.Path.Length).First();
                    // Fills the route parameters with the added device's id and small
                    // placeholders, so /api/plc/status/{id}/{addr}/{start}/{end} becomes
                    // /api/plc/status/<id>/M/0/1.
                    string path = op.Path.Replace("{id}", site.DeviceId.ToString()).Replace("{source}", "memory")
                        .Replace("{addr}", "M").Replace("{start}", "0").Replace("{end}", "1").Replace("{no}", "1");
                    r = site.Get(path, cookies, op.Method.ToUpperInvariant(), op.Method == "get" ? null : "null");
                    // Any status but 404 passes; this only checks that the route was matched.
                    Assert.True(r.Status != 404, type.Name + " " + path + ": 404");
                }
                // The body must not carry the error text of a controller that could not be created
                // or of a service the container lacks.
                Assert.DoesNotContain("create a controller", r.Body);
                Assert.DoesNotContain("No registered service", r.Body);
            }
        }

        [Fact]
        public void OverviewListsTheNodesDevicesFromTheDatabase()
        {
            var r = site.Get("/menu/overview?" + site.Query, new CookieContainer());

            Assert.Equal(200, r.Status);
            // The device appears as link text in the overview table.
            Assert.Contains(">" + WebSite.DeviceName + "</a>", r.Body);
            // each device links to its pages with the query the view provider reads
            Assert.Contains("/menu/info/" + WebSite.DeviceName.ToLowerInvariant() + "?comport=" + WebSite.Comport + "&amp;proj=" + WebSite.Proj, r.Body);
            // The overview also links to the PLC parameter page.
            Assert.Contains("/menu/plcparameter/", r.Body);
        }

        [Fact]
        public void DevicePageShowsTheDeviceAndAnUnknownDeviceShowsError()
        {
            var known = site.Get("/menu/servo/" + WebSite.DeviceName + "?" + site.Query, new CookieContainer());
            Assert.Contains("<title>Servo - WebAccessCNC</title>", known.Body);
            Assert.Contains("<dd id=\"device-name\">" + WebSite.DeviceName + "</dd>", known.Body);
            Assert.Contains("<dd id=\"device-id\">" + site.DeviceId + "</dd>", known.Body);
            Assert.Contains("<dd id=\"device-manufacturer\">" + WebSite.Manufacturer + "</dd>", known.Body);
            Assert.Contains("<dd id=\"project-name\">" + WebSite.Proj + "</dd>", known.Body);
            Assert.Contains("data-api=\"api/servo/spindle/" + site.DeviceId + "\"", known.Body);
            // The program page must offer exactly the memory, local and ftp sections, in that
            // order.
            Assert.Equal(new[] { "memory", "local", "ftp" }.Select(s => "api/program/" + s + "/" + site.DeviceId),
                WebSite.Sections(site.Get("/menu/program/" + WebSite.DeviceName + "?" + site.Query, new CookieContainer()).Body));

            // An unknown device still answers 200, but with the error page.
            var unknown = site.Get("/menu/info/NoSuchMachine?" + site.Query, new CookieContainer());
            Assert.Equal(200, unknown.Status);
            Assert.Contains("<title>Error - WebAccessCNC</title>", unknown.Body);
        }

        [Fact]
        public void SetCultureKeepsTheCookieForTheNextRequestAndRefusesForeignReturnUrls()
        {
            var cookies = new CookieContainer();
            var set = site.Get("/menu/setculture?culture=ja-JP&returnUrl=" + Uri.EscapeDataString("/resources/index"), cookies);
            Assert.Equal(302, set.Status);
            Assert.Equal("/resources/index", set.Location);
            // The culture is stored in the _culture cookie for the site's root.
            Assert.Equal("ja-JP", cookies.GetCookies(new Uri("http://127.0.0.1:" + site.Port + "/"))["_culture"].Value);

            Assert.Contains("<html lang=\"ja-JP\">", site.Get("/resources/index", cookies).Body);
            // A request without the cookie falls back to en-US.
            Assert.Contains("<html lang=\"en-US\">", site.Get("/resources/index", new CookieContainer()).Body);

            var foreign = site.Get("/menu/setculture?culture=xx-XX&returnUrl=" + Uri.EscapeDataString("http://example.org/"), cookies);
            // A return URL to another host is replaced by the site root.
            Assert.Equal("/", foreign.Location);
            Assert.Contains("<title>Overview - WebAccessCNC</title>", site.Get("/", cookies).Body);
            // After the xx-XX attempt the same cookies give en-US again.
            Assert.Contains("<html lang=\"en-US\">", site.Get("/resources/index", cookies).Body);
        }

        [Fact]
        public void SwaggerDocumentListsEveryApiRoute()
        {
            var doc = JObject.Parse(site.Get("/swagger/docs/v1", new CookieContainer()).Body);
            // Collects every Route template of every ApiController, with a leading slash, without
            // duplicates and in ordinal order.
            var templates = typeof(WebAccessCNC.Controllers.MenuController).Assembly.GetTypes()
                .Where(t => typeof(System.Web.Http.ApiController).IsAssignableFrom(t))
                .SelectMany(t => t.GetMethods())
                .SelectMany(m => m.GetCustomAttributes(typeof(System.Web.Http.RouteAttribute), false).Cast<System.Web.Http.RouteAttribute>())
                .Select(a => "/" + a.Template).Distinct().OrderBy(s => s, StringComparer.Ordinal).ToList();

            Assert.Equal("2.0", (string)doc["swagger"]);
            // The Swagger paths must match the route templates exactly, with none extra and none
            // missing.
            Assert.Equal(templates, ((JObject)doc["paths"]).Properties().Select(p => p.Name).OrderBy(s => s, StringComparer.Ordinal).ToList());
            // Route values are path parameters, and the offset POST takes its data in the body.
            Assert.Equal("path", (string)doc["paths"]["/api/info/all/{id}"]["get"]["parameters"][0]["in"]);
            Assert.Equal("body", (string)doc["paths"]["/api/parameter/offset/{id}"]["post"]["parameters"][1]["in"]);

            var page = site.Get("/swagger", new CookieContainer()).Body;
            // The Swagger UI page shows the PLC status route.
            Assert.Contains("/api/plc/status/{id}/{addr}/{start}/{end}", page);
        }

        [Fact]
        public void ExplorerImportsEachTypesDevicesUnderTheImportListOfThatType()
        {
            var page = site.Get("/explorer/index?proj=P&node=N", new CookieContainer()).Body;
            // Maps each option's discover route to its data-list value, the name of the import
            // list the page fills.
            var options = System.Text.RegularExpressions.Regex.Matches(page, "<option value=\"([^\"]*)\" data-list=\"([^\"]*)\">")
                .Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => "api/setting/discover/" + m.Groups[1].Value, m => m.Groups[2].Value);
            var discover = typeof(WebAccessCNC.Controllers.WebAPI.SettingController).GetMethods()
                .SelectMany(m => m.GetCustomAttributes(typeof(System.Web.Http.RouteAttribute), false).Cast<System.Web.Http.RouteAttribute>().Select(a => new { a.Template, m.ReturnType }))
                .Where(r => r.Template.StartsWith("api/setting/discover/")).ToList();

            // Every discover route must have exactly one option. The DeviceInfoList type of each
            // route's answer must equal the type of the ImportDBInput property named by that
            // route's data-list.
            Assert.Equal(discover.Select(r => r.Template).OrderBy(t => t), options.Keys.OrderBy(t => t));
            // the page copies a discover answer's DeviceInfoList into the ImportDBInput list of the same device type
            foreach (var route in discover)
                Assert.True(route.ReturnType.GetProperty("DeviceInfoList").PropertyType == typeof(ImportDBInput).GetProperty(options[route.Template])?.PropertyType, route.Template);
        }

        [Fact]
        public void ApiRouteReachesServicesWithTheSessionsWebAccess()
        {
            var cookies = new CookieContainer();
            // This overview request sets up the cookie session that the next API call uses.
            site.Get("/menu/overview?" + site.Query, cookies);

            var list = JObject.Parse(site.Get("/api/info/statusbar", cookies).Body);
            // The status bar lists the one added device for this session.
            Assert.Equal(new[] { site.DeviceId }, list["StatusBarList"].Select(b => (int)b["DeviceId"]).ToArray());

            // another session has no devices
            var other = JObject.Parse(site.Get("/api/info/statusbar", new CookieContainer()).Body);
            // A new session with no cookies gets an empty status bar.
            Assert.Empty(other["StatusBarList"]);
        }
    }

    /// <summary>The web app in lnc mode (Autofac = lnc), after the melratix site of the same collection has stopped.</summary>
    public sealed class LncWebSite : WebSite
    {
        /// <summary>
        /// Runs in lnc mode, where no MelraTix device is added and DeviceId stays 0.
        /// </summary>
        public LncWebSite() : base("lnc")
        {
        }
    }

    [Collection(ScadaNode.Collection)]
    public class LncWebAppTests : IClassFixture<LncWebSite>
    {
        readonly LncWebSite site;

        public LncWebAppTests(LncWebSite site)
        {
            this.site = site;
        }

        [Fact]
        public void PagesShowOnlyTheSectionsTheLncServicesOffer()
        {
            var cookies = new CookieContainer();
            // Imports one lnc device under a new project and node through the API; SysMsg explains
            // a failed result.
            var import = JObject.Parse(site.Get("/api/setting/import", cookies, "POST",
                "{\"ProjectName\":\"LncWeb\",\"NodeName\":\"LNCWEB\",\"LNCDeviceInfoList\":[{\"DeviceName\":\"LW01\",\"DeviceIP\":\"127.0.0.51\",\"DeviceType\":2}]}").Body);
            Assert.True((bool)import["Result"], (string)import["SysMsg"]);

            var overview = site.Get("/menu/overview?proj=LncWeb&node=LNCWEB&user=admin", cookies).Body;
            Assert.Contains(">LW01</a>", overview);
            // The overview itself has no API sections.
            Assert.Empty(WebSite.Sections(overview));
            // Reads the device's id from the table cell that follows its link.
            string id = System.Text.RegularExpressions.Regex.Match(overview, ">LW01</a></td>\\s*<td>(\\d+)</td>").Groups[1].Value;

            string query = "?proj=LncWeb&node=LNCWEB&user=admin";
            // In lnc mode the program page offers only the ftp section.
            Assert.Equal(new[] { "api/program/ftp/" + id }, WebSite.Sections(site.Get("/menu/program/lw01" + query, cookies).Body));
            // Every other device page shows no sections at all.
            foreach (string page in new[] { "info", "avail", "alarm", "servo", "parameter", "maintain", "toolmanage", "plcparameter" })
                Assert.Empty(WebSite.Sections(site.Get("/menu/" + page + "/lw01" + query, cookies).Body));
        }
    }
}
