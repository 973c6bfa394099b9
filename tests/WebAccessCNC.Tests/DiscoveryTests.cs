/*
 * Drives the setup wizard's discovery and import on one shared SCADA node. Candidates go through
 * SettingController's Discover methods, which the tests expect to list the node's stored devices
 * first with IsExist set, then the valid candidates in input order, flagging names that clash
 * case-insensitively with another device. Imports go through ImportDB or a brand's service on an
 * opened BwCfgDao, and Rows reads the node back for comparison. Each test uses its own random
 * project under node N1, so tests share the node's database without seeing each other's devices. A
 * DAO must be opened before any query and closed when done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DatabaseManager;
using MelraTix;
using WebAccessCNC.Models;
using WebAccessCNC.Controllers.WebAPI;
using WebAccessCNC.Services;
using Xunit;

namespace WebAccessCNC.Tests
{
    /// <summary>
    /// The setup wizard's jobs (WebAccessCNC SettingController api/setting/discover/{brand} and api/setting/import), called on the
    /// controller in-process, against the SCADA node stand-in and the MelraTix runtime stand-in.
    /// </summary>
    [Collection(ScadaNode.Collection)]
    public class DiscoveryTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each Fact gets a fresh project name: D
        /// followed by the first eight hex digits of a new GUID, nine characters in all.
        /// </summary>
        readonly string proj = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// The node name is the same in every test; only the project differs, so devices of one
        /// test never show up in another's queries.
        /// </summary>
        const string Node = "N1";

        /// <summary>
        /// Fails each test at once when ScadaNode.Folder is null, rather than deep inside a DAO or
        /// path call.
        /// </summary>
        public DiscoveryTests()
        {
            Assert.NotNull(ScadaNode.Folder);
        }

        // as the web app makes it for a request (Autofac: melratix)
        static SettingController Setting { get { return new SettingController(new MelraTixServices()); } }

        /// <summary>
        /// A new controller per call, so nothing but what the node stores carries from one import
        /// or discovery to the next.
        /// </summary>
        static ImportDBOutput Import(ImportDBInput input)
        {
            return Setting.ImportDB(input);
        }

        // what the node holds: device name -> (type, DeviceText2, "b" tag count, analog tag count)
        Dictionary<string, string> Rows()
        {
            // Opens its own DAO on the node's database; Close sits in finally so a failed query
            // still closes it.
            var dao = new BwCfgDao(new OdbcSqlManager(ScadaNode.ConnectionString));
            dao.Open();
            try
            {
                var devices = new List<DeviceVo>();
                dao.GetDeviceDataListByName(proj, Node, ref devices);
                // All "b" tags of the node are fetched once; each device then counts the tags
                // whose name and device id both match its own.
                var tags = dao.GetAllTagData(proj, Node, "b");
                // ToDictionary throws on a duplicate device name, so two devices with one name
                // make the calling test fail here rather than at its assert.
                return devices.ToDictionary(d => d.DeviceName, d =>
                {
                    var analogs = new List<TAnalogVo>();
                    dao.GetTAnalogTagDataByDeviceId(d.DeviceIdbw, ref analogs);
                    return string.Join(" ", d.DeviceType, d.DeviceText2, tags.Count(t => t.TagName == d.DeviceName && t.DeviceIdbw == d.DeviceIdbw), analogs.Count);
                });
            }
            finally
            {
                dao.Close();
            }
        }

        [Fact]
        public void BrotherDiscoveryFlagsExistingNewAndConflictingNames()
        {
            // Seeds the node with a KND device K1 through the controller and a Brother device B1
            // through BrotherServices, so discovery has both a stored Brother device and another
            // brand's name to clash with.
            var existing = new ImportDBInput { ProjectName = proj, NodeName = Node };
            existing.KNDDeviceInfoList.Add(new KNDDeviceInfo { DeviceName = "K1", DeviceIP = "127.0.0.1", DevicePort = 8193 });
            Assert.True(Import(existing).Result);
            var dao = new BwCfgDao(new OdbcSqlManager(ScadaNode.ConnectionString));
            dao.Open();
            // BrotherServices works on the caller's DAO, which has to be open before ImportDB and
            // is closed just after.
            Assert.True(new BrotherServices(dao).ImportDB(proj, Node, new List<BrotherDeviceInfo> { new BrotherDeviceInfo { DeviceName = "B1", DeviceIP = "127.0.0.1", DevicePort = 10000, PLC = BrotherPLC.D0 } }).Result);
            dao.Close();

            DiscoverBrotherOutput found;
            // Five candidates: a long new name, a case variant of B1, the KND's name K1 with an
            // IPv6 address, a name with a dot, and an address with an octet of 256.
            found = Setting.DiscoverBrotherDevice(new DiscoveBrotherInput
                {
                    ProjectName = proj, NodeName = Node,
                    brotherInfoList =
                    {
                        new BrotherInfo { BrotherDeviceName = "Brother2-longname", BrotherIP = "127.0.0.2", BrotherPort = 10000, BrotherPLC = "B00" },
                        new BrotherInfo { BrotherDeviceName = "b1", BrotherIP = "127.0.0.3", BrotherPLC = "C00" },
                        new BrotherInfo { BrotherDeviceName = "K1", BrotherIP = "::1" },
                        new BrotherInfo { BrotherDeviceName = "bad.name", BrotherIP = "127.0.0.4" },
                        new BrotherInfo { BrotherDeviceName = "B5", BrotherIP = "127.0.0.256" },
                    }
                });

            Assert.True(found.Result, found.SysMsg);
            // Expected order is the stored B1 first, then the candidates in input order; the long
            // name is cut to its first 12 characters, b1 and K1 are kept but flagged as conflicts,
            // and no entry comes back for bad.name or 127.0.0.256. Manufacturer carries the PLC in
            // parentheses, and a candidate without one shows plain Brother.
            Assert.Equal(new[] { "B1 True False Brother(D0)", "Brother2-lon False False Brother(B0)", "b1 False True Brother(C0)", "K1 False True Brother" },
                found.DeviceInfoList.Select(d => string.Join(" ", d.DeviceName, d.IsExist, d.IsConflict, d.Manufacturer)));
            // The stored B1 keeps the node's address and port, not those of any candidate.
            Assert.Equal("127.0.0.1:10000", found.DeviceInfoList[0].DeviceIP + ":" + found.DeviceInfoList[0].DevicePort);
        }

        [Fact]
        public void BrotherImportAddsToTheComportItsDevicesAlreadyUse()
        {
            var dao = new BwCfgDao(new OdbcSqlManager(ScadaNode.ConnectionString));
            dao.Open();
            try
            {
                var brother = new BrotherServices(dao);
                // The test relies on an import of an empty list to leave the project and node in
                // place for the lookups below.
                Assert.True(brother.ImportDB(proj, Node, new List<BrotherDeviceInfo>()).Result);
                var project = new ProjectVo();
                dao.GetProjectData(proj, ref project);
                var node = new NodeVo();
                dao.GetNodeData(project.ProjIdbw, Node, ref node);
                // Takes comport numbers 1 to 11 on the node, all TCPIP, so the first number no
                // device uses is 12.
                for (int nbr = 1; nbr <= 11; nbr++)
                    dao.InsertComport(new ComportVo { ProjIdbw = node.ProjIdbw, ProjNodeIdbw = node.ProjNodeIdbw, InterfaceName = "TCPIP", ComportNbr = nbr });
                var b1 = new BrotherDeviceInfo { DeviceName = "B1", DeviceIP = "127.0.0.1", DevicePort = 10000, PLC = BrotherPLC.D0 };
                Assert.True(brother.ImportDB(proj, Node, new List<BrotherDeviceInfo> { b1 }).Result);
                // B1 is sent again, not marked IsExist, together with the new B2.
                Assert.True(brother.ImportDB(proj, Node, new List<BrotherDeviceInfo> { b1, new BrotherDeviceInfo { DeviceName = "B2", DeviceIP = "127.0.0.2", DevicePort = 10000, PLC = BrotherPLC.D0 } }).Result);

                var devices = new List<DeviceVo>();
                dao.GetDeviceDataListByName(proj, Node, ref devices);
                // Both devices are expected on comport 12: B1 on a new one after the 11 taken, and
                // B2 on the one B1 already uses rather than on 13. Sorting makes the check
                // independent of the order the DAO returns rows in.
                Assert.Equal(new[] { "B1 12", "B2 12" }, devices.Select(d => d.DeviceName + " " + d.ComportNbr).OrderBy(x => x));
            }
            finally
            {
                dao.Close();
            }
        }

        [Fact]
        public void KNDImportKeepsADeviceWhoseNameItCut()
        {
            var dao = new BwCfgDao(new OdbcSqlManager(ScadaNode.ConnectionString));
            dao.Open();
            try
            {
                // A name long enough that the import stores it shortened.
                var knd = new KNDDeviceInfo { DeviceName = "KNDLATHE12345", DeviceIP = "127.0.0.1", DevicePort = 8193 };
                Assert.True(new KNDServices(dao).ImportDB(proj, Node, new List<KNDDeviceInfo> { knd }).Result);
                var first = new List<DeviceVo>();
                dao.GetDeviceDataListByName(proj, Node, ref first);

                // The second import sends the same device marked IsExist, as discovery would
                // return it, still under its long name.
                knd = new KNDDeviceInfo { DeviceName = "KNDLATHE12345", DeviceIP = "127.0.0.1", DevicePort = 8193, IsExist = true };
                Assert.True(new KNDServices(dao).ImportDB(proj, Node, new List<KNDDeviceInfo> { knd }).Result);
                var again = new List<DeviceVo>();
                dao.GetDeviceDataListByName(proj, Node, ref again);
                // Comparing both names and DeviceIdbw catches a second copy as well as a replaced
                // row with another id.
                Assert.Equal(first.Select(d => d.DeviceName + " " + d.DeviceIdbw), again.Select(d => d.DeviceName + " " + d.DeviceIdbw));
            }
            finally
            {
                dao.Close();
            }
        }

        [Fact]
        public void GenericDiscoveryUsesTheBrandsCreateHook()
        {
            // Seeds an HNC device H1 and a KND device K1 through the controller.
            var existing = new ImportDBInput { ProjectName = proj, NodeName = Node };
            existing.HNCDeviceInfoList.Add(new HNCDeviceInfo { DeviceName = "H1", DeviceIP = "127.0.0.1", DevicePort = 10001, MachineIP = "127.0.0.9", MachinePort = 21 });
            existing.KNDDeviceInfoList.Add(new KNDDeviceInfo { DeviceName = "K1", DeviceIP = "127.0.0.1", DevicePort = 8193 });
            Assert.True(Import(existing).Result);

            BaseDiscoverOutput<HNCDeviceInfo> found;
            // H2 is new with its own machine address, k1 differs from K1 only in case, H#3 has a #
            // in its name and H4 gives a host name instead of an IP address.
            found = Setting.DiscoverHNCDevice(new BaseDiscoverInput<HNCInfo>
                {
                    ProjectName = proj, NodeName = Node,
                    InfoList = new List<HNCInfo>
                    {
                        new HNCInfo { DeviceName = "H2", IP = "127.0.0.2", Port = 10001, MachineIP = "127.0.0.8", MachinePort = 22 },
                        new HNCInfo { DeviceName = "k1", IP = "127.0.0.3" },
                        new HNCInfo { DeviceName = "H#3", IP = "127.0.0.4" },
                        new HNCInfo { DeviceName = "H4", IP = "host" },
                    }
                });

            Assert.True(found.Result, found.SysMsg);
            // Expected: stored H1 first with its stored address, new H2, and k1 flagged as
            // conflicting with port 0 since it gave none; H#3 and H4 get no entry.
            Assert.Equal(new[] { "H1 True False 127.0.0.1:10001", "H2 False False 127.0.0.2:10001", "k1 False True 127.0.0.3:0" },
                found.DeviceInfoList.Select(d => string.Join(" ", d.DeviceName, d.IsExist, d.IsConflict, d.DeviceIP + ":" + d.DevicePort)));
            // Index 1 is H2, whose machine address and port come from the candidate.
            Assert.Equal("127.0.0.8:22", found.DeviceInfoList[1].MachineIP + ":" + found.DeviceInfoList[1].MachinePort);
        }

        [Fact]
        public void ZenronexDiscoveryShowsTheStoredNcPath()
        {
            var dao = new BwCfgDao(new OdbcSqlManager(ScadaNode.ConnectionString));
            dao.Open();
            // Z1 is stored with DevicePath Path2 through ZENRONEXServices on a short-lived DAO.
            Assert.True(new ZENRONEXServices(dao).ImportDB(proj, Node, new List<ZENRONEXDeviceInfo> { new ZENRONEXDeviceInfo { DeviceName = "Z1", DeviceIP = "127.0.0.1", DevicePort = 8193, DevicePath = "Path2" } }).Result);
            dao.Close();

            // No candidates are given; the test expects the stored device back anyway, with its
            // path and IsExist set.
            DiscoverZENRONEXOutput found = Setting.DiscoverZENRONEXDevice(new DiscoverZENRONEXInput { ProjectName = proj, NodeName = Node });
            Assert.Equal("Z1 Path2 True", string.Join(" ", found.DeviceInfoList.Select(d => d.DeviceName + " " + d.DevicePath + " " + d.IsExist)));
        }

        [Fact]
        public void MelraTixDiscoveryAsksTheRuntimeAndKeepsImportedMachinesOnce()
        {
            // Writes a settings copy into the node folder; Replace changes StartXmlPort only where
            // the shipped file has exactly that element text, otherwise the copy is identical.
            string settings = Path.Combine(ScadaNode.Folder, "DiscoverySet.xml");
            File.WriteAllText(settings, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MelraTixSet.xml")).Replace("<StartXmlPort>5800</StartXmlPort>", "<StartXmlPort>0</StartXmlPort>"));
            // The runtime is built from the copy but not yet running; Start comes inside try so
            // Dispose in finally stops it even when an assertion fails.
            var runtime = new Runtime(RuntimeSettings.Load(settings));
            var input = new DiscoverMelraTixInput { ProjectName = proj, NodeName = Node };
            try
            {
                runtime.Start();
                // GatewayPort is read after Start, and the candidate points discovery at that port
                // on the loopback address with the two keys.
                input.MelraTixInfoList.Add(new MelraTixInfo { MelraTixIP = "127.0.0.1", MelraTixPort = runtime.GatewayPort, ConnKey = "conn", WriteKey = "write" });
                DiscoverMelraTixOutput online = Setting.DiscoverMelraTixDevice(input);
                Assert.True(online.Result, online.SysMsg);
                // The runtime reports two machines, and neither is imported yet.
                Assert.Equal(new[] { "Lathe1 MITSUBISHI False", "Mill2 VELVITRA False" }, online.DeviceInfoList.Select(d => d.DeviceName + " " + d.Manufacturer + " " + d.IsExist));

                // the lathe imported under another name: listed once, as the node's device
                var import = new ImportDBInput { ProjectName = proj, NodeName = Node };
                // The lathe's returned info is imported under the name Mill2, the same as the
                // runtime's other machine.
                MelraTixDeviceInfo lathe = online.DeviceInfoList[0];
                lathe.DeviceName = "Mill2";
                import.MelraTixDeviceInfoList.Add(lathe);
                Assert.True(Import(import).Result);

                DiscoverMelraTixOutput found = Setting.DiscoverMelraTixDevice(input);
                // The two entries share DeviceName Mill2 and are told apart only by OriDeviceName
                // and IsExist.
                Assert.Equal(new[] { "Mill2 Lathe1 True", "Mill2 Mill2 False" }, found.DeviceInfoList.Select(d => d.DeviceName + " " + d.OriDeviceName + " " + d.IsExist));
                // The stored lathe keeps the plug-in port discovery first reported.
                Assert.Equal(online.DeviceInfoList[0].PlugInPort, found.DeviceInfoList[0].PlugInPort);
            }
            finally
            {
                runtime.Dispose();
            }

            // The same input after Dispose still points at the old gateway port, and the test
            // expects discovery to fail with a message ending in a request to start the runtime.
            DiscoverMelraTixOutput stopped = Setting.DiscoverMelraTixDevice(input);
            Assert.False(stopped.Result);
            Assert.EndsWith("Please start CNC runtime", stopped.SysMsg);
        }

        [Fact]
        public void ImportCreatesReplacesAndRollsBackAsOne()
        {
            var dao = new BwCfgDao(new OdbcSqlManager(ScadaNode.ConnectionString));
            dao.Open();
            // Each hncsdk device is expected to get one analog tag from this template; since the
            // node is shared, the parameter is inserted only when GetParaAnalog finds none.
            var template = new List<AnalogVo>();
            dao.GetParaAnalog("hncsdk", "hncsdk", ref template);
            if (template.Count == 0)
            {
                dao.InsertBlockTypeCfg(new List<BlockTypeCfgVo> { new BlockTypeCfgVo { DeviceType = "hncsdk", BlockTypeName = "hncsdk", ParaName = "HNC_Load", ParaTable = "pParaAnalog", Address = "Load", Description = "" } });
                dao.InsertParaAnalog("hncsdk", new List<AnalogVo> { new AnalogVo { DeviceType = "hncsdk", BlockType = "hncsdk", ParaName = "HNC_Load", Description = "", Address = "Load", SpanHigh = "100", SpanLow = "0", OutputHigh = "100", OutputLow = "0", EngUnit = "%", ReservedText1 = "", ReservedText2 = "" } });
            }
            dao.Close();

            var input = new ImportDBInput { ProjectName = proj, NodeName = Node };
            input.MelraTixDeviceInfoList.Add(new MelraTixDeviceInfo { DeviceName = "M1", OriDeviceName = "Lathe1", MelraTixIP = "127.0.0.1", MelraTixPort = 5800, ConnKey = "conn", WriteKey = "write", DeviceIP = "127.0.0.1", DevicePort = 683, Manufacturer = "MITSUBISHI", PlugInPort = 5801 });
            input.HNCDeviceInfoList.Add(new HNCDeviceInfo { DeviceName = "H1", DeviceIP = "127.0.0.1", DevicePort = 10001, MachineIP = "127.0.0.9" });
            input.HNCDeviceInfoList.Add(new HNCDeviceInfo { DeviceName = "H2", DeviceIP = "127.0.0.2", DevicePort = 10001, MachineIP = "127.0.0.8" });
            input.SinuUADeviceInfoList.Add(new SinuUADeviceInfo { DeviceName = "S1", DeviceIP = "127.0.0.1", DevicePort = 4840, ConStr = "opc.tcp://127.0.0.1:4840" });
            input.KNDDeviceInfoList.Add(new KNDDeviceInfo { DeviceName = "K1", DeviceIP = "127.0.0.1", DevicePort = 8193 });
            // Writes the node's security code so the import can return its encrypted form as
            // accesscode.
            File.WriteAllText(Path.Combine(ScadaNode.Folder, "node", "bwserver.ini"), "[security]\ncode=NODE-CODE\n");
            ImportDBOutput first = Import(input);
            Assert.True(first.Result, first.SysMsg);
            // The expected access code applies the same encryption to NODE-CODE, so the check
            // holds whatever that encryption yields.
            Assert.Equal(new WEBDOBJLib.webdraw().GetStringEncryption("NODE-CODE"), first.accesscode);

            // One row per device: MelraTix stores its two keys joined by a slash as DeviceText2,
            // HNC its machine IP, SinuUA its connection string, KND nothing; every device gets one
            // "b" tag, and only the MelraTix and hncsdk devices an analog tag.
            var created = new Dictionary<string, string>
            {
                ["M1"] = "MelraTix conn/write 1 1", ["H1"] = "hncsdk 127.0.0.9 1 1", ["H2"] = "hncsdk 127.0.0.8 1 1",
                ["S1"] = "SinuUA opc.tcp://127.0.0.1:4840 1 0", ["K1"] = "KND  1 0",
            };
            Assert.Equal(created.OrderBy(r => r.Key), Rows().OrderBy(r => r.Key));
            // Import also leaves datacore.run in the node's folder.
            Assert.True(File.Exists(Path.Combine(BaseServices.getScadaNodePath(proj, Node), "datacore.run")));

            // again, as discovery returns the node's devices, without H2 and with a new H3
            foreach (var d in input.HNCDeviceInfoList.Concat<BaseDeviceInfo>(input.SinuUADeviceInfoList).Concat(input.KNDDeviceInfoList)) d.IsExist = true;
            input.MelraTixDeviceInfoList[0].IsExist = true;
            // Replacing the list entry, rather than removing it, keeps H3 at index 1, which the
            // clash step below marks and reuses.
            input.HNCDeviceInfoList[1] = new HNCDeviceInfo { DeviceName = "H3", DeviceIP = "127.0.0.3", DevicePort = 10001, MachineIP = "127.0.0.7" };
            Assert.True(Import(input).Result);
            created.Remove("H2");
            created["H3"] = "hncsdk 127.0.0.7 1 1";
            Assert.Equal(created.OrderBy(r => r.Key), Rows().OrderBy(r => r.Key));

            // a new KND named like the node's "b" tag H1: nothing of this import stays
            input.HNCDeviceInfoList[1].IsExist = true;
            // The clash input lists only H1, H3, a new H4 with no machine IP, and a new KND h1,
            // which differs from H1 only in case.
            var clash = new ImportDBInput { ProjectName = proj, NodeName = Node };
            clash.HNCDeviceInfoList.AddRange(input.HNCDeviceInfoList);
            clash.HNCDeviceInfoList.Add(new HNCDeviceInfo { DeviceName = "H4", DeviceIP = "127.0.0.4", DevicePort = 10001, MachineIP = "" });
            clash.KNDDeviceInfoList.Add(new KNDDeviceInfo { DeviceName = "h1", DeviceIP = "127.0.0.5", DevicePort = 8193 });
            ImportDBOutput rejected = Import(clash);
            Assert.False(rejected.Result);
            Assert.NotEmpty(rejected.SysMsg);   // the site's ErrorMessage.DuplicateDeviceName (App_GlobalResources exists only in the site)
            // Rows must equal those after the second import: H4 is not created and nothing is
            // removed, though M1, S1 and K1 are absent from the clash input.
            Assert.Equal(created.OrderBy(r => r.Key), Rows().OrderBy(r => r.Key));
        }

        [Fact]
        public void NodeStepsArrangeCopyDownloadThenStart()
        {
            // The node folder for this test's fresh project, which no step has created yet.
            string node = BaseServices.getScadaNodePath(proj, Node);
            // The ViewDaq source folder sits in SetupFolder under the grandparent of the node
            // folder.
            string viewDaq = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(node)), BaseServices.SetupFolder, "ViewDaq");
            // The steps must run in the order arrange, copy, download, start; the asserts check
            // that download and start fail while an earlier step is missing. using disposes the
            // services afterwards.
            using (var services = new MelraTixServices())
            {
                Assert.False(services.DownloadNode(proj, Node));       // no node folder yet
                Assert.True(services.ArrangeScadaNode(proj, Node));
                Assert.False(services.StartDatacore(proj, Node));      // not downloaded yet

                // Creates the ViewDaq folder with a single ini file for CopyViewDaqFiles to copy.
                Directory.CreateDirectory(viewDaq);
                File.WriteAllText(Path.Combine(viewDaq, "viewdaq.ini"), "[view]");
                Assert.True(services.CopyViewDaqFiles(proj, Node));
                Assert.True(services.DownloadNode(proj, Node));
                Assert.True(services.StartDatacore(proj, Node));
            }

            // Afterwards the node holds the copied ini, bwcfg.db and datacore.run, plus export and
            // pgm folders; ordering by name makes the check independent of file system order.
            Assert.Equal(new[] { "bwcfg.db", "datacore.run", "viewdaq.ini" }, Directory.GetFiles(node).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal(new[] { "export", "pgm" }, Directory.GetDirectories(node).Select(Path.GetFileName).OrderBy(f => f));
            // datacore.run starts with the project and node names, each followed by a space.
            Assert.StartsWith(proj + " " + Node + " ", File.ReadAllText(Path.Combine(node, "datacore.run")));
        }
    }
}
