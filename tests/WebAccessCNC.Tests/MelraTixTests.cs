/*
 * Starts the MelraTix runtime on free loopback ports, discovers its two machines and imports them
 * into node MTX/NODE1, then checks each MelraTixServices route against them. MelraTixRuntime is a
 * class fixture, so MelraTixTests and MelraTixWebTests each get their own instance; it is started
 * once and disposed after that class's last test. Its WebAccess holds the device list that every
 * test reads. Tests find device Ids by name (Lathe1, Mill2), use 999 as an Id that no device has,
 * and use WithKeys to try wrong passwords. MelraTixWebTests calls the heid routes over HTTP with a
 * cookie session filled by the Overview page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DatabaseManager;
using MelraTix;
using WebAccessCNC.Models;
using WebAccessCNC.Services;
using Xunit;

namespace WebAccessCNC.Tests
{
    /// <summary>
    /// The MelraTix runtime stand-in started in-process on free 127.0.0.1 ports with the sample settings (two connected
    /// machines), imported into the SCADA node and found again by GetDeviceOverview, as the web app does.
    /// </summary>
    public class MelraTixRuntime : IDisposable
    {
        public readonly Runtime Runtime;
        /// <summary>
        /// The device list starts empty; GetDeviceOverview in the constructor fills it, and tests
        /// read it without changing it.
        /// </summary>
        public readonly WebAccess WebAccess = new WebAccess { ProjName = "MTX", NodeName = "NODE1" };

        public MelraTixRuntime()
        {
            Assert.NotNull(ScadaNode.Folder);
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MelraTixSet.xml");
            string settings = Path.Combine(ScadaNode.Folder, "MelraTixSet.xml");
            // Port 0 lets the system pick a free port; Replace matches only this exact element
            // text, so a sample spelled any other way keeps 5800.
            File.WriteAllText(settings, File.ReadAllText(sample).Replace("<StartXmlPort>5800</StartXmlPort>", "<StartXmlPort>0</StartXmlPort>"));
            Runtime = new Runtime(RuntimeSettings.Load(settings));
            // Start must come before discovery, which connects to GatewayPort.
            Runtime.Start();

            // as SettingController does: discover through the gateway, then import in one transaction
            DiscoverMelraTixOutput found;
            // The keys given here are imported with the devices; WithKeys later swaps them to
            // check that wrong keys are refused.
            using (var discovery = new MelraTixServices())
                found = discovery.Discovery(new DiscoverMelraTixInput
                {
                    ProjectName = WebAccess.ProjName,
                    NodeName = WebAccess.NodeName,
                    MelraTixInfoList = { new MelraTixInfo { MelraTixIP = "127.0.0.1", MelraTixPort = Runtime.GatewayPort, ConnKey = "conn", WriteKey = "write" } },
                });
            Assert.True(found.Result, found.SysMsg);
            var dao = new BwCfgDao(new OdbcSqlManager(ScadaNode.ConnectionString));
            var services = new MelraTixServices(dao);
            dao.Open();
            // The import runs inside one transaction; its Result is checked only after Commit and
            // Close, so the connection is closed either way.
            dao.BeginTransaction();
            ImportDBOutput imported = services.ImportDB(WebAccess.ProjName, WebAccess.NodeName, found.DeviceInfoList);
            dao.Commit();
            dao.Close();
            Assert.True(imported.Result, imported.SysMsg);

            // as the Overview page does: the devices found from the node fill the session's WebAccess
            WebAccess webAccess = WebAccess;
            // The check reads the WebAccess field, so it relies on GetDeviceOverview filling the
            // object passed in.
            services.GetDeviceOverview(ref webAccess);
            Assert.Equal(2, WebAccess.DeviceList.Count);
        }

        public void Dispose()
        {
            Runtime.Dispose();
        }
    }

    [Collection(ScadaNode.Collection)]
    public class MelraTixTests : IClassFixture<MelraTixRuntime>
    {
        readonly MelraTixRuntime fixture;
        readonly MelraTixServices services;
        readonly int lathe, mill;

        /// <summary>
        /// xUnit builds this class for each test; Single throws if Lathe1 or Mill2 is missing or
        /// appears twice.
        /// </summary>
        public MelraTixTests(MelraTixRuntime fixture)
        {
            this.fixture = fixture;
            services = new MelraTixServices { WebAccess = fixture.WebAccess };
            lathe = fixture.WebAccess.DeviceList.OfType<MelraTixDevice>().Single(d => d.Name == "Lathe1").Id;
            mill = fixture.WebAccess.DeviceList.OfType<MelraTixDevice>().Single(d => d.Name == "Mill2").Id;
        }

        // A services object whose device list holds the lathe with other passwords (as a wrong ImportDB entry would).
        MelraTixServices WithKeys(string connKey, string writeKey)
        {
            // Copies the lathe's fields into a new one-device WebAccess, changing only the keys,
            // so the fixture's list stays untouched.
            MelraTixDevice d = fixture.WebAccess.DeviceList.OfType<MelraTixDevice>().Single(x => x.Id == lathe);
            var webAccess = new WebAccess { ProjName = fixture.WebAccess.ProjName, NodeName = fixture.WebAccess.NodeName };
            webAccess.DeviceList.Add(new MelraTixDevice { Id = d.Id, Name = d.Name, IP = d.IP, Port = d.Port, Manufacturer = d.Manufacturer, ConnKey = connKey, WriteKey = writeKey });
            return new MelraTixServices { WebAccess = webAccess };
        }

        string ExportFile(string prefix)
        {
            string folder = Path.Combine(BaseServices.getScadaNodePath(fixture.WebAccess.ProjName, fixture.WebAccess.NodeName), "export", "Lathe1");
            // The path is node/export/Lathe1/<prefix>_<today as yyyyMMdd>.csv, with today taken
            // from the local clock.
            return Path.Combine(folder, prefix + "_" + DateTime.Now.ToString("yyyyMMdd") + ".csv");
        }

        [Fact]
        public void StatusBarListsBothMachinesAndOne()
        {
            // With no Id the call lists every machine; both run O0001 and report ConnStatus 1.
            StatusBarListOutput all = services.GetStatusBarData().Result;
            Assert.True(all.Result);
            Assert.Equal(2, all.StatusBarList.Count);
            Assert.All(all.StatusBarList, b => { Assert.Equal("O0001", b.MainProg); Assert.Equal(1, b.ConnStatus); });

            StatusBarOutput one = services.GetStatusBarData(mill).Result;
            Assert.True(one.Result);
            Assert.Equal(mill, one.Bar.DeviceId);
            // An unknown Id comes back as Result false rather than as an exception.
            Assert.False(services.GetStatusBarData(999).Result.Result);
        }

        [Fact]
        public void InfoRoutesAnswerFromTheMachine()
        {
            Assert.True(services.GetAllInfoData(lathe).Result.Result);
            NormalOutput normal = services.GetNormalData(mill).Result;
            // The mill reports five axes, which GetServoData's five loads match later.
            Assert.Equal(new[] { "X", "Y", "Z", "B", "C" }, normal.AxisName);
            Assert.Equal("LSV2_640", normal.CncType);
            Assert.Equal("O0001", services.GetStatusData(lathe).Result.MainProg);
            Assert.Equal(3, services.GetPositionData(lathe).Result.Mach.Length);
            Assert.Contains("G90", services.GetGCodeData(lathe).Result.Gdata);
            Assert.True(services.GetOtherCodeData(lathe).Result.TCode >= 1);
            Assert.Equal(100, services.GetFeedSpindleData(lathe).Result.OvFeed);
            Assert.True(services.GetTimeData(lathe).Result.Result);
            Assert.Equal(500, services.GetPartData(lathe).Result.PartRequired);

            // the heid routes build their own services object and take the session's WebAccess (InfoController)
            var heid = new MelraTixServices { WebAccess = services.WebAccess };
            Assert.True(heid.GetAllHeidInfoData(mill).Result.Result);
            Assert.True(heid.GetTimeHeidData(mill).Result.Result);
            Assert.False(services.GetNormalData(999).Result.Result);
        }

        [Fact]
        public void UtilisationOfTodayAndOfAFullDay()
        {
            UtilTodayOutput today = services.GetUtilToday(lathe).Result;
            Assert.True(today.Result);
            Assert.Equal("Lathe1", today.MachineName);

            // a full day: off until 06:00, then 108 ten-minute cycles (7 minutes busy, a part a minute)
            string day = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            // Yesterday is used because its whole span is already in the past.
            UtilSingleOutput single = services.GetUtilSingle(lathe, new UtilSingleInput { StartDateTime = day + " 00:00:00", EndDateTime = day + " 23:59:59" }).Result;
            Assert.True(single.Result);
            // Worked: 108 × 10 minutes is 18 hours, running from 06:00 to midnight, so OffHour is
            // 6; 108 × 7 = 756 busy minutes, which is 12 h 36 min, and one part per busy minute
            // gives 756 parts.
            Assert.Equal(6, single.OffHour);
            Assert.Equal(108 * 7, single.PartTotal);
            Assert.Equal(new[] { 12, 36 }, new[] { single.BusyHour, single.BusyMinute });
            Assert.False(services.GetUtilToday(999).Result.Result);
        }

        [Fact]
        public void AlarmsCurrentHistoryExportAndHeid()
        {
            Assert.True(services.GetCurrentAlarmData(lathe).Result.Result);
            HistoryAlarmOutput history = services.GetHistoryAlarmData(lathe).Result;
            Assert.NotEmpty(history.AlmHisDataList);
            Assert.Contains(history.AlmHisDataList, a => a.AlmMsg.StartsWith("主軸過熱"));

            Assert.True(services.ExportHistoryAlarm(lathe).Result);
            // Export writes the history as CSV under today's file name, and the alarm text must
            // survive into it.
            Assert.Contains("主軸過熱", File.ReadAllText(ExportFile("HistoryAlarm")));

            // heid routes (AlarmController): a reply well over 8 KB of Chinese text decodes whole
            var heid = new MelraTixServices { WebAccess = services.WebAccess };
            Assert.True(heid.GetCurrentAlarmHeidData(mill).Result.Result);
            HistoryAlarmHeidOutput heidHistory = heid.GetHistoryAlarmHeidData(mill).Result;
            // Fifty entries must come back with no U+FFFD. A decoder emits that replacement
            // character for invalid byte sequences, such as a multibyte character split between
            // reads.
            Assert.Equal(50, heidHistory.AlmHisDataList.Count);
            Assert.DoesNotContain(heidHistory.AlmHisDataList, a => a.ErrMsg.Contains('\uFFFD'));
            Assert.False(services.ExportHistoryAlarm(999).Result);
        }

        [Fact]
        public void MessagesCurrentHistoryExport()
        {
            Assert.True(services.GetCurrentMessageData(lathe).Result.Result);
            Assert.NotEmpty(services.GetHistoryMessageData(lathe).Result.MsgHisDataList);
            Assert.True(services.ExportHistoryMessage(lathe).Result);
            Assert.Contains("工件完成", File.ReadAllText(ExportFile("HistoryMessage")));
            Assert.False(services.GetHistoryMessageData(999).Result.Result);
        }

        [Fact]
        public void ProgramsListDownloadUploadEditDelete()
        {
            // GetNcListData returns a base output whose concrete type follows the source: memory,
            // ftp and local each give their own list type, so these casts throw on a mismatch.
            var memory = (MemoryNcListOutput)services.GetNcListData("memory", lathe, new GetNcListInput());
            Assert.Contains(memory.NcList, f => f.NcName == "O0001");
            // The mill has FTP, and Path selects the jobs folder on it.
            var ftp = (FtpNcListOutput)services.GetNcListData("ftp", mill, new GetNcListInput { Path = "jobs" });
            Assert.Contains(ftp.NcList, f => f.NcName == "PART100.NC");

            // memory -> node folder, edit there, back to memory under the same name
            Assert.True(services.DownloadNcFile("memory", lathe, new DownloadNcInput { FileName = "O0002" }).Result);
            var local = (LocalNcListOutput)services.GetNcListData("local", lathe, new GetNcListInput());
            Assert.Contains(local.NcList, f => f.NcName == "O0002");
            Assert.True(services.UpdateNcContentData("local", lathe, new UpdateNcContentInput { FileName = "O0002", Content = "O0002\nG00 X1\nM30" }).Result);
            Assert.StartsWith("O0002\nG00 X1", services.GetNcContentData("local", lathe, new GetNcContentInput { FileName = "O0002" }));
            // Upload sends the edited local copy back under the same name, and reading memory then
            // shows the edit.
            Assert.True(services.UploadNcFile("memory", lathe, new UploadNcInput { FileName = "O0002" }).Result);
            Assert.StartsWith("O0002\nG00 X1", services.GetNcContentData("memory", lathe, new GetNcContentInput { FileName = "O0002" }));

            Assert.True(services.DeleteNcFile("memory", lathe, new DeleteNcInput { FileName = "O0002" }).Result);
            Assert.DoesNotContain(((MemoryNcListOutput)services.GetNcListData("memory", lathe, new GetNcListInput())).NcList, f => f.NcName == "O0002");
            Assert.True(services.DeleteNcFile("local", lathe, new DeleteNcInput { FileName = "O0002" }).Result);
            // A name that climbs out of the device folder is refused, and the settings file in the
            // node folder still exists afterwards.
            Assert.False(services.DeleteNcFile("local", lathe, new DeleteNcInput { FileName = "../../../../../MelraTixSet.xml" }).Result);
            Assert.True(File.Exists(Path.Combine(ScadaNode.Folder, "MelraTixSet.xml")));

            // the lathe has no FTP; a wrong ConnKey or write password is refused
            Assert.Equal(ErrCodes.ConnKey, WithKeys("bad", "write").GetNcListData("memory", lathe, new GetNcListInput()).ErrorCode);
            BaseAPIOutput noFtp = services.GetNcListData("ftp", lathe, new GetNcListInput());
            Assert.Equal(ErrorCodeUtil.GetMessage(ErrCodes.NotConnected), noFtp.SysMsg);
            // With a right ConnKey but a wrong WriteKey, a delete fails with WritePwd.
            Assert.Equal(ErrCodes.WritePwd, WithKeys("conn", "bad").DeleteNcFile("memory", lathe, new DeleteNcInput { FileName = "O0001" }).ErrorCode);
        }

        [Fact]
        public void LocalProgramsStayInTheDevicesFolder()
        {
            string folder = Path.Combine(BaseServices.getScadaNodePath(fixture.WebAccess.ProjName, fixture.WebAccess.NodeName), "pgm", "Lathe1");
            // A Path inside node/pgm/Lathe1 is accepted. With a Path outside it, listing, updating
            // and deleting return false, content comes back empty, and Keep.nc keeps its text and
            // stays in place.
            Assert.True(services.GetNcListData("local", lathe, new GetNcListInput { Path = folder }).Result);

            // the node stand-in's folder holds the runtime settings; it is outside the lathe's program folder
            string outside = ScadaNode.Folder;
            File.WriteAllText(Path.Combine(outside, "Keep.nc"), "O9999");
            Assert.False(services.GetNcListData("local", lathe, new GetNcListInput { Path = outside }).Result);
            Assert.Equal(string.Empty, services.GetNcContentData("local", lathe, new GetNcContentInput { Path = outside, FileName = "MelraTixSet.xml" }));
            Assert.False(services.UpdateNcContentData("local", lathe, new UpdateNcContentInput { Path = outside, FileName = "Keep.nc", Content = "O0000" }).Result);
            Assert.Equal("O9999", File.ReadAllText(Path.Combine(outside, "Keep.nc")));
            Assert.False(services.DeleteNcFile("local", lathe, new DeleteNcInput { Path = outside, FileName = "Keep.nc" }).Result);
            Assert.True(File.Exists(Path.Combine(outside, "Keep.nc")));
        }

        [Fact]
        public void ResumedDownloadOfAFileOverOneChunk()
        {
            // The program is 6 + 100 × 25 + 3 = 2509 characters long.
            string code = "O0003\n" + string.Concat(Enumerable.Repeat("G01 X10.000 Y20.000 F500\n", 100)) + "M30";
            Assert.True(services.GetNcListData("local", lathe, new GetNcListInput()).Result);   // as the Program page does first: makes the device's folder
            Assert.True(services.UpdateNcContentData("local", lathe, new UpdateNcContentInput { FileName = "O0003", Content = code }).Result);
            Assert.True(services.UploadNcFile("memory", lathe, new UploadNcInput { FileName = "O0003" }).Result);

            MelraTixDevice d = fixture.WebAccess.DeviceList.OfType<MelraTixDevice>().Single(x => x.Id == lathe);
            // Calls the repository directly with the device's address and keys, bypassing
            // MelraTixServices.
            var repository = new WebAccessCNC.Services.Repository.MelraTixRepository(d.IP, d.Port, d.ConnKey, d.WriteKey);
            string folder = Path.Combine(ScadaNode.Folder, "resume");
            // The download runs on a task with a ten-second wait, so a hung download fails the
            // test instead of blocking it; 0 is the success result.
            var download = System.Threading.Tasks.Task.Run(() => repository.DownloadNcResume("O0003", folder, ProgramSource.HMI));
            Assert.True(download.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal(0, download.Result);
            // The saved file equals the program plus one trailing newline in the platform's form.
            Assert.Equal(code + Environment.NewLine, File.ReadAllText(Path.Combine(folder, "O0003")));
        }

        [Fact]
        public void SpindleAndServoData()
        {
            SpindleDataOutput spindle = services.GetSpindleData(lathe).Result;
            Assert.True(spindle.Result);
            Assert.True(spindle.Spindle1Temp >= 32);
            // Precision 1 compares the two temperatures rounded to one decimal place, so the
            // second spindle must read two degrees below the first.
            Assert.Equal(spindle.Spindle1Temp - 2, spindle.Spindle2Temp, 1);
            ServoDataOutput servo = services.GetServoData(mill).Result;
            Assert.Equal(5, servo.ServoLoad.Length);
            Assert.All(servo.ServoTemp, t => Assert.True(t >= 28));
            Assert.False(services.GetServoData(999).Result.Result);
        }

        [Fact]
        public void UnreachableMachineIsAFailure()
        {
            // Binding port 0 gets a free port and Stop releases it, so nothing is listening there
            // when the call connects.
            var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            closed.Start();
            int port = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            var webAccess = new WebAccess { ProjName = fixture.WebAccess.ProjName, NodeName = fixture.WebAccess.NodeName };
            webAccess.DeviceList.Add(new MelraTixDevice { Id = lathe, Name = "Lathe1", IP = "127.0.0.1", Port = port, ConnKey = "conn", WriteKey = "write" });
            var offline = new MelraTixServices { WebAccess = webAccess };

            // The refused connection shows up as Result false rather than as an exception.
            Assert.False(offline.GetSpindleData(lathe).Result.Result);
        }

        [Fact]
        public void ParametersSetThenGetAndExport()
        {
            // OfNumber 2 lands at index 1 of OffsetData, because offset numbers start at 1.
            Assert.True(services.SetToolOffsetData(lathe, new SetOffsetInput { OfNumber = 2, Data = new[] { 111.5, 0.2, 6, 0.1 } }).Result);
            Assert.Equal(new[] { 111.5, 0.2, 6, 0.1 }, services.GetToolOffsetData(lathe).Result.OffsetData[1]);
            Assert.True(services.ExportToolOffset(lathe).Result.Result);

            Assert.True(services.SetWorkCoordData(lathe, new SetWorkCoordSingleInput { CoordName = "G55", WorkData = new[] { 1.5, 2, 3 } }).Result);
            WorkCoordDataOutput work = services.GetWorkCoordData(lathe).Result;
            // Work coordinates are found by name through CoordName, and macros by number through
            // MacroNumber.
            Assert.Equal(new[] { 1.5, 2, 3 }, work.WorkCoord[Array.IndexOf(work.CoordName, "G55")]);
            Assert.True(services.ExportWorkCoord(lathe).Result.Result);

            Assert.True(services.SetMacroData(lathe, new SetMacroInput { MacroNumber = 101, MacroData = 7.25 }).Result);
            MacroDataOutput macros = services.GetMacroData(lathe);
            Assert.Equal(7.25, macros.MacroData[Array.IndexOf(macros.MacroNumber, 101)]);
            Assert.True(services.ExportMacro(lathe).Result);

            // SetToolData is overloaded on its input type, so tool rows, pocket rows and
            // tool-management items each go to a different call. The tool numbered "3" is read
            // back at index 2, and pocket "4" at index 3.
            Assert.True(services.SetToolData(lathe, new SetToolDataInput { ToolData = new[] { "3", "DRILL", "150", "4" } }).Result);
            Assert.Equal(new[] { "3", "DRILL", "150", "4" }, services.GetToolData(lathe).Result.ToolData[2]);
            Assert.True(services.ExportTool(lathe).Result.Result);

            Assert.True(services.SetToolData(lathe, new SetPocketDataInput { PocketData = new[] { "4", "2", "BIG" } }).Result);
            Assert.Equal(new[] { "4", "2", "BIG" }, services.GetPocketData(lathe).Result.PocketData[3]);
            Assert.True(services.ExportPocket(lathe).Result.Result);

            Assert.True(services.SetPresetData(lathe, new SetPresetDataInput { PresetName = "Preset1", PresetData = new[] { "2", "80", "5" } }).Result);
            // Presets are named; the row whose first field is "2" is read back at index 1.
            Assert.Equal(new[] { "2", "80", "5" }, services.GetPresetData(lathe, "Preset1").Result.PresetData[1]);
            Assert.True(services.ExportPreset(lathe, "Preset1").Result.Result);

            // Siemens tool table: edge parameters come from the tool table row
            Assert.True(services.GetToolDataSiemens(lathe).Result.Result);
            ToolEdgeParameterSiemensOutput edges = services.GetToolEdgeParameterSiemens(lathe, "3").Result;
            // Edge parameter 3 equals 150, the third field of tool 3's row set above.
            Assert.Contains(edges.EdgeDataList[0].ParameterList, p => p.ParamNo == "3" && p.ParamValue == "150");
            Assert.True(services.ExportToolEdgeParameterSiemens(lathe, "3", "1").Result.Result);

            // Only the write password is wrong here, and the message returned equals
            // ErrorCodeUtil's text for WritePwd.
            SetMacroOutput refused = WithKeys("conn", "bad").SetMacroData(lathe, new SetMacroInput { MacroNumber = 101, MacroData = 1 });
            Assert.False(refused.Result);
            Assert.Equal(ErrorCodeUtil.GetMessage(ErrCodes.WritePwd), refused.SysMsg);
        }

        [Fact]
        public void PlcVersionAddressStatusGetAndSet()
        {
            Assert.Equal("PLC-2.10", services.GetPLCVersion(lathe).Result.Version);
            Assert.Equal(9999, services.GetPLCAddress(lathe, "D").Result.PlcAddrList.Single().PlcEnd);

            var set = new SetPlcStatusInput();
            set.PlcStatusList.Add(new SetPlcStatus { Addr = "D", PlcNumber = 100, PlcType = 1, PlcData = "42" });
            Assert.True(services.SetPLCStatus(lathe, set).Result.Result);
            // The range 99 to 100 includes both ends, giving two entries: the untouched D99 as "0"
            // and the written D100 as "42".
            PlcStatusOutput status = services.GetPLCStatus(lathe, "D", 99, 100).Result;
            Assert.Equal(new[] { "0", "42" }, status.StatusList.Select(s => s.PlcData));
            // The mill's D100 is unaffected, because PLC data is held per machine.
            Assert.Empty(services.GetPLCStatus(mill, "D", 100, 100).Result.StatusList.Where(s => s.PlcData == "42"));
            Assert.False(services.GetPLCVersion(999).Result.Result);
        }

        [Fact]
        public void MaintenanceAddSetDelete()
        {
            Assert.True(services.AddMaintData(lathe, new AddMaintSingleInput { ItemName = "Filter", LifeTime = 300 }).Result);
            // OriginalItemName picks the item and ItemName renames it, so the item is then found
            // under its new name with the new times.
            Assert.True(services.SetMaintData(lathe, new SetMaintInput { OriginalItemName = "Filter", ItemName = "Air filter", UseTime = 12, LifeTime = 400 }).Result);
            MaintData item = services.GetMaintData(lathe).Result.MaintDataList.Single(m => m.ItemName == "Air filter");
            Assert.Equal(12, item.UseTime);
            Assert.Equal(400, item.LifeTime);

            // Adding a name already in the list fails with the Exists message.
            AddMaintSingleOutput twice = services.AddMaintData(lathe, new AddMaintSingleInput { ItemName = "Air filter" });
            Assert.False(twice.Result);
            Assert.Equal(ErrorCodeUtil.GetMessage(ErrCodes.Exists), twice.SysMsg);

            Assert.True(services.DelMaintData(lathe, new DelMaintSingleInput { ItemName = "Air filter" }).Result);
            Assert.DoesNotContain(services.GetMaintData(lathe).Result.MaintDataList, m => m.ItemName == "Air filter");
        }

        [Fact]
        public void ToolManagementAddSetDelete()
        {
            Assert.True(services.AddToolData(mill, new AddToolSingleInput { ToolNo = 7, ToolType = "DRILL", LifeTime = 60 }).Result);
            // OriginalToolNo 7 is renumbered to 8, so deleting 7 afterwards fails with NotFound.
            Assert.True(services.SetToolData(mill, new SetToolManageInput { OriginalToolNo = 7, ToolNo = 8, ToolType = "DRILL", CycleTime = 1.5, PartCount = 3, LifeTime = 60 }).Result);
            ToolManageData tool = services.GetToolsData(mill).Result.ToolDataList.Single(t => t.ToolNo == 8);
            Assert.Equal(1.5, tool.CycleTime);
            Assert.Equal(3, tool.PartCount);

            DelToolSingleOutput missing = services.DelToolData(mill, new DelToolSingleInput { ToolNo = 7 });
            Assert.False(missing.Result);
            Assert.Equal(ErrorCodeUtil.GetMessage(ErrCodes.NotFound), missing.SysMsg);

            Assert.True(services.DelToolData(mill, new DelToolSingleInput { ToolNo = 8 }).Result);
            Assert.DoesNotContain(services.GetToolsData(mill).Result.ToolDataList, t => t.ToolNo == 8);
        }
    }
    /// <summary>
    /// This is a separate class with both fixtures, so its MelraTixRuntime is a different instance
    /// from the one MelraTixTests uses.
    /// </summary>
    [Collection(ScadaNode.Collection)]
    public class MelraTixWebTests : IClassFixture<WebSite>, IClassFixture<MelraTixRuntime>
    {
        readonly WebSite site;
        readonly MelraTixRuntime runtime;

        public MelraTixWebTests(WebSite site, MelraTixRuntime runtime)
        {
            this.site = site;
            this.runtime = runtime;
        }

        [Fact]
        public void HeidRoutesUseTheSessionsDevices()
        {
            // The cookie container keeps the session cookie, so the Overview request fills the
            // server session that the heid routes then read.
            var cookies = new System.Net.CookieContainer();
            site.Get("/menu/overview?proj=" + runtime.WebAccess.ProjName + "&node=" + runtime.WebAccess.NodeName + "&user=admin", cookies);
            int mill = runtime.WebAccess.DeviceList.OfType<MelraTixDevice>().Single(d => d.Name == "Mill2").Id;

            // Each route's JSON reply must have Result true; the route is passed as the failure
            // message, so a failure shows which route it was.
            foreach (string route in new[] { "/api/alarm/current/heid/", "/api/alarm/history/heid/", "/api/info/allheid/", "/api/info/timeheid/" })
                Assert.True((bool)Newtonsoft.Json.Linq.JObject.Parse(site.Get(route + mill, cookies).Body)["Result"], route);
        }
    }
}
