/*
 * Runs LNC mode against a controller table file, which is named by SCIF_CONTROLLERS and rewritten
 * for each test, and against the shared SCADA node database reached through ScadaNode. Discovery
 * is checked both by IP list and by LAN broadcast. ImportDB writes LNCRecon devices into the node,
 * and the Overview view and a second discovery then read them back. The FTP list test serves
 * per-device folders through a ReconServer. Membership in ScadaNode.Collection keeps these tests
 * from running in parallel with other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Web;
using DatabaseManager;
using LNCRecon;
using WebAccessCNC.Models;
using WebAccessCNC.Services;
using WebAccessCNC.Services.Repository;
using Xunit;

namespace WebAccessCNC.Tests
{
    /// <summary>LNC mode against the controller library stand-in (libscif.so) and the Recon helper stand-in.</summary>
    [Collection(ScadaNode.Collection)]
    public class LNCTests
    {
        // two controllers answer the LAN broadcast, the robot only its IP; the name words read LM01, LL01, LR01
        static readonly string[] Controllers =
        {
            "127.0.0.41 1 LNC-M1 R288700=0x02000000 R81542=0x31304D4C",
            "127.0.0.42 1 LNC-L1 R288700=0x01000000 R81542=0x31304C4C",
            "127.0.0.43 0 LNC-R1 R288700=0x05000000 R81542=0x3130524C",
        };

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the
        /// three-controller table; reading ScadaNode.Folder readies the node first.
        /// </summary>
        public LNCTests()
        {
            Assert.NotNull(ScadaNode.Folder);
            UseControllers(Controllers);
        }

        /// <summary>
        /// Only QueryString is overridden; any other HttpRequestBase member keeps the base
        /// behaviour, which throws NotImplementedException.
        /// </summary>
        class Request : HttpRequestBase
        {
            readonly NameValueCollection query;
            public Request(string query) { this.query = HttpUtility.ParseQueryString(query); }
            public override NameValueCollection QueryString { get { return query; } }
        }

        class Session : HttpSessionStateBase
        {
            readonly Dictionary<string, object> items = new Dictionary<string, object>();
            public override object this[string name]
            {
                // A missing name leaves value null, so reading an unset key gives null instead of
                // throwing; the setter adds or replaces.
                get { object value; items.TryGetValue(name, out value); return value; }
                set { items[name] = value; }
            }
        }

        static string Line(LNCDeviceInfo d)
        {
            return d.DeviceIP + " " + d.DeviceName + " " + d.DeviceType + " " + d.IsExist;
        }

        /// <summary>Points the library stand-in at a controller table of these lines (read at each scif_Init).</summary>
        static void UseControllers(params string[] lines)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lnc-controllers.txt");
            // WriteAllLines replaces any earlier table, so a test's own table lasts until the next
            // constructor runs.
            File.WriteAllLines(path, lines);
            Environment.SetEnvironmentVariable("SCIF_CONTROLLERS", path);
        }

        [Fact]
        public void ReconDeviceDecodesTypeAndNameWords()
        {
            UseControllers(
                "127.0.0.31 0 A R288700=0x02000000 R81542=0x31304D4C",
                "127.0.0.32 0 B R288700=0x0C340000 R81542=0x00004241",   // bytes of the high half swap: 0x340C, first digit 1
                "127.0.0.33 0 C R288700=0x09000000 R81542=0");           // 9 names no type
            var repository = new LNCRepository();
            // Initial must succeed before any device connects, and Free runs in finally so the
            // library is released even when an assertion fails.
            Assert.True(repository.Initial());
            try
            {
                var expected = new[] { (LNCDeviceType.Milling, "LM01"), (LNCDeviceType.Lathe, "AB"), (LNCDeviceType.None, "") };
                for (int i = 0; i < expected.Length; i++)
                {
                    var device = new LNCReconDevice((sbyte)i, "127.0.0.3" + (i + 1));
                    Assert.True(device.Connect());
                    device.GetDeviceInfo();
                    Assert.Equal(expected[i], (device.Type, device.Name));
                }
            }
            finally
            {
                repository.Free();
            }
        }

        [Fact]
        public void DiscoveryFindsControllersByIpListAndOnTheLan()
        {
            DiscoverLNCOutput output;
            // Results keep the list's order and give each IP only once: the repeated .43 yields
            // one entry, and LAN answers come after the list.
            using (var services = new LNCServices())
                output = services.Discovery(new DiscoverLNCInput { IPList = { "127.0.0.43", "127.0.0.49", "127.0.0.41", "127.0.0.43", "controller" } });

            Assert.True(output.Result, output.SysMsg);
            // .49 answers no connection and "controller" is no address; the LAN adds LL01 and finds LM01 again
            Assert.Equal(new[] { "127.0.0.43 LR01 ArticulatedRobot False", "127.0.0.41 LM01 Milling False", "127.0.0.42 LL01 Lathe False" },
                output.DeviceInfoList.Select(Line));
        }

        [Fact]
        public void ImportedDevicesAreListedByTheOverviewAndMarkedExistingByDiscovery()
        {
            // A random eight-character suffix gives each run its own project, so rows left in the
            // shared database by earlier runs are not read.
            string proj = "L" + Guid.NewGuid().ToString("N").Substring(0, 8), node = "LNCNODE";
            var devices = new List<LNCDeviceInfo>
            {
                new LNCDeviceInfo { DeviceName = "LM01", DeviceIP = "127.0.0.41", DeviceType = LNCDeviceType.Milling },
                new LNCDeviceInfo { DeviceName = "LR01", DeviceIP = "127.0.0.43", DeviceType = LNCDeviceType.ArticulatedRobot },
            };
            // Opens a fresh DAO on each call and sorts by name, so comparisons do not depend on
            // database row order.
            Func<List<DeviceVo>> stored = () =>
            {
                var dao = new BwCfgDao(new OdbcSqlManager(ScadaNode.ConnectionString));
                dao.Open();
                var list = new List<DeviceVo>();
                dao.GetDeviceDataListByName(proj, node, "LNCRecon", ref list);
                dao.Close();
                return list.OrderBy(d => d.DeviceName).ToList();
            };
            // The DAO goes into LNCServices, which is disposed at the end; a failed import fails
            // the test here, showing its SysMsg.
            Action<List<LNCDeviceInfo>> import = list =>
            {
                var dao = new BwCfgDao(new OdbcSqlManager(ScadaNode.ConnectionString));
                dao.Open();
                using (var services = new LNCServices(dao))
                {
                    var result = services.ImportDB(proj, node, list);
                    Assert.True(result.Result, result.SysMsg);
                }
            };

            import(devices);
            var first = stored();
            // DeviceText1 holds the IP followed by ":0", with surrounding whitespace trimmed off,
            // and DeviceData1 holds the type number: Milling is stored as 2 and ArticulatedRobot
            // as 5; each device also gets its own com port.
            Assert.Equal(new[] { "LM01 127.0.0.41:0 2", "LR01 127.0.0.43:0 5" }, first.Select(d => d.DeviceName + " " + d.DeviceText1.Trim() + " " + d.DeviceData1));
            Assert.NotEqual(first[0].ComportNbr, first[1].ComportNbr);

            // the Overview lists each port with its LNCRecon device and keeps the devices in the session
            var ports = new List<ComportInfo>();
            var session = new Session();
            // The query supplies proj, node and user; the call returns the view name, fills ports
            // and stores a WebAccess in the session under "WebAccess".
            Assert.Equal("Overview", new LNCViewProvider().GetOverviewViewName(new Request("proj=" + proj + "&node=" + node + "&user=admin"), session, ref ports));
            // Each port holds exactly one device, and the port numbers equal the stored ComportNbr
            // values.
            Assert.Equal(first.Select(d => d.ComportNbr + " " + d.DeviceName), ports.OrderBy(c => c.DeviceList[0].DeviceName).Select(c => c.Number + " " + c.DeviceList.Single().DeviceName));
            var webAccess = (WebAccess)session["WebAccess"];
            // Device Id comes from DeviceIdbw, and IP is the part of DeviceText1 before the colon.
            Assert.Equal(first.Select(d => d.DeviceIdbw + " " + d.DeviceName + " " + d.DeviceText1.Split(':')[0]),
                webAccess.DeviceList.Cast<LNCDevice>().OrderBy(d => d.Name).Select(d => d.Id + " " + d.Name + " " + d.IP));

            DiscoverLNCOutput output;
            // With ProjectName and NodeName set, saved devices are marked IsExist; the results are
            // sorted because only their content is checked.
            using (var services = new LNCServices())
                output = services.Discovery(new DiscoverLNCInput { ProjectName = proj, NodeName = node });
            Assert.True(output.Result, output.SysMsg);
            // the saved devices come first and win over the LAN's answer for the same IP
            Assert.Equal(new[] { "127.0.0.41 LM01 Milling True", "127.0.0.42 LL01 Lathe False", "127.0.0.43 LR01 ArticulatedRobot True" },
                output.DeviceInfoList.Select(Line).OrderBy(l => l));

            // importing what discovery found keeps the saved devices on their ports and adds LL01
            import(output.DeviceInfoList);
            var second = stored();
            Assert.Equal(new[] { "LL01", "LM01", "LR01" }, second.Select(d => d.DeviceName));
            // The second import leaves the ids and ports of LM01 and LR01 unchanged.
            Assert.Equal(first.Select(d => d.DeviceIdbw + ":" + d.ComportNbr), second.Where(d => d.DeviceName != "LL01").Select(d => d.DeviceIdbw + ":" + d.ComportNbr));
        }

        [Fact]
        public void FtpListComesFromTheReconHelperForTheCallersDevice()
        {
            // Programs sit in one folder per device name; the LL01 folder checks that only the
            // caller's device is listed.
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lnc-recon");
            Directory.CreateDirectory(Path.Combine(root, "LM01"));
            Directory.CreateDirectory(Path.Combine(root, "LL01"));
            File.WriteAllText(Path.Combine(root, "LM01", "O0001.nc"), "G00 X0\n");
            File.WriteAllText(Path.Combine(root, "LM01", "O0002.NC"), "M30");
            File.WriteAllText(Path.Combine(root, "LM01", "notes.txt"), "not a program");
            File.WriteAllText(Path.Combine(root, "LL01", "O9000.nc"), "M30");
            // Id 7 maps to LM01 through this in-memory list, not through the database.
            var services = new LNCServices
            {
                WebAccess = new WebAccess { DeviceList = { new LNCDevice { Id = 8, Name = "LL01" }, new LNCDevice { Id = 7, Name = "LM01" } } }
            };

            using (var recon = new ReconServer(root))
            {
                recon.Start();
                var output = Assert.IsType<FtpNcListOutput>(services.GetNcListData("FTP", 7, new GetNcListInput()));
                Assert.True(output.Result, output.SysMsg);
                // Only .nc files are listed, in either case, so notes.txt is left out; Size equals
                // the file's length, which is 7 for "G00 X0\n" and 3 for "M30".
                Assert.Equal(new[] { "O0001.nc 7", "O0002.NC 3" }, output.NcList.Select(n => n.NcName + " " + n.Size));
            }

            // without the helper the list comes back empty after the wait instead of hanging
            var alone = Assert.IsType<FtpNcListOutput>(services.GetNcListData("ftp", 8, new GetNcListInput()));
            Assert.Empty(alone.NcList);
            // The services object is disposed by hand rather than in a using block because it is
            // used both with and without the helper running; the source name matches in lower case
            // as well as "FTP".
            services.Dispose();
        }
    }
}
