/*
 * Tests CloudAPI's request and reply calls against a local Relay built from a temporary relay.txt
 * that lists one device, one machine and an NC folder. Each test calls Open, which keeps the
 * client in the api field so Dispose can disconnect it, then connects and checks return codes and
 * the structs filled by reference. SET, UPLOAD and ADD calls change the relay's machine state, and
 * later GET calls on the same connection read that state back, so the order of calls inside a test
 * matters. PlayRelayOnce stops the relay and takes its port to script one exact reply, for
 * checking how the client reads a split reply or a reply with an unexpected type.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using CloudLib;
using CloudRelay;
using InterfaceLib;
using Xunit;

namespace WebAccessCNC.Tests
{
    // CloudAPI against the relay stand-in (stubs/CloudRelay), started on 127.0.0.1:7051 and stopped by each test.
    public class CloudLibTests : IDisposable
    {
        /// <summary>
        /// Each test class instance gets its own folder, because xUnit creates one instance per
        /// test; Dispose deletes it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "cloudrelay-" + Guid.NewGuid().ToString("N"));
        readonly Relay relay;
        /// <summary>
        /// The same Pwd goes to every call; no test varies it.
        /// </summary>
        readonly StructMsg.Pwd P = new StructMsg.Pwd { ConnectionKey = "" };
        /// <summary>
        /// Set by Open so that Dispose can disconnect whatever client the test opened; only the
        /// most recent Open is tracked.
        /// </summary>
        CloudAPI api;

        public CloudLibTests()
        {
            Directory.CreateDirectory(dir);
            // These are the device id, app key and box id that Open passes, machine 1 on that box,
            // and the model name that GET_information_heid is expected to return.
            File.WriteAllLines(Path.Combine(dir, "relay.txt"), new[] { "device dev-7 key-7 box-7", "machine box-7 1 Lathe-1", "ncfolder nc" });
            relay = new Relay(Path.Combine(dir, "relay.txt"));
            // Started here so every test finds the relay listening on Relay.Port before it
            // connects.
            relay.Start();
        }

        public void Dispose()
        {
            // Disconnects only a client that is still connected; refused or dropped connections
            // leave IsConnect false.
            if (api != null && api.IsConnect) api.DisConnect();
            relay.Dispose();
            Directory.Delete(dir, true);
        }

        CloudAPI Open(int machineNo = 1, string appKey = "key-7")
        {
            // CloudIP points the client at the loopback relay; machineNo and appKey can be
            // overridden to provoke the relay's refusals.
            api = new CloudAPI("dev-7", "box-7", appKey, machineNo) { CloudIP = "127.0.0.1" };
            return api;
        }

        [Fact]
        public void ConnectAcceptedReadsStatus()
        {
            var c = Open();
            Assert.Equal(0, c.Connect());
            Assert.True(c.IsConnect);
            var st = new StructMsg.status();
            Assert.Equal(0, c.GET_status(P, ref st));
            // A freshly started machine reports mode MEM and status RESET.
            Assert.Equal("MEM", st.Mode);
            Assert.Equal("RESET", st.Status);
        }

        [Fact]
        public void ConnectRefusedOnWrongAppKey()
        {
            var c = Open(appKey: "wrong");
            // The refusal code is the relay's own Relay.WrongAppKey constant rather than a
            // client-side value.
            Assert.Equal(Relay.WrongAppKey, c.Connect());
            Assert.False(c.IsConnect);
        }

        [Fact]
        public void DisconnectEventWhenRelayCloses()
        {
            var c = Open();
            var closed = new ManualResetEventSlim();
            // The handler is subscribed before Connect so that a disconnect cannot be raised
            // before anyone is listening.
            c.DisconnectEvent += closed.Set;
            Assert.Equal(0, c.Connect());
            relay.Stop();
            // The 5-second bound makes the test fail instead of hanging if the event never fires.
            Assert.True(closed.Wait(5000));
            Assert.False(c.IsConnect);
        }

        [Fact]
        public void CncReadsFollowTheSelectedProgram()
        {
            var c = Open();
            c.Connect();
            var info = new StructMsg.information();
            Assert.Equal(0, c.GET_information(P, ref info));
            Assert.Equal(new[] { "X", "Y", "Z" }, info.AxisName);
            var heid = new StructMsg.information_heid();
            Assert.Equal(0, c.GET_information_heid(P, ref heid));
            Assert.Equal("Lathe-1", heid.Model);

            // Uploading and then selecting O0001 as the main program is what turns the status into
            // START, checked at the MainProg and Status asserts below.
            Assert.Equal(0, c.UPLOAD_nc_mem(P, new StructMsg.nc_code { NcName = "O0001", NcCode = "G0X0\nG1X10F100\nM30" }));
            Assert.Equal(0, c.SET_nc_main(P, new StructMsg.NcName { Name = "O0001" }));
            // Macro 500 is written as 40 and comes back as PartRequired 40, so this test ties that
            // macro number to the required part count.
            Assert.Equal(0, c.SET_macro_single(P, new StructMsg.macro_single { MacroNumber = 500, MacroData = 40 }));
            var st = new StructMsg.status();
            c.GET_status(P, ref st);
            Assert.Equal("O0001", st.MainProg);
            Assert.Equal("START", st.Status);
            var pos = new StructMsg.position();
            Assert.Equal(0, c.GET_position(P, ref pos));
            Assert.Equal(3, pos.Mach.Length);
            var count = new StructMsg.part_count();
            var total = new StructMsg.part_total();
            var required = new StructMsg.part_required();
            Assert.Equal(0, c.GET_part_count(P, ref count));
            Assert.Equal(0, c.GET_part_total(P, ref total));
            Assert.Equal(0, c.GET_part_required(P, ref required));
            // While the program runs the count can be anything from 0 up to the total.
            Assert.InRange(count.PartCount, 0, total.PartTotal);
            Assert.Equal(40, required.PartRequired);
        }

        [Fact]
        public void WorkCoordinateWriteIsReadBackAndShiftsAbsolutePosition()
        {
            var c = Open();
            c.Connect();
            // Three values, one per axis of the X, Y, Z machine.
            Assert.Equal(0, c.SET_work_coord_single(P, new StructMsg.work_coord_single { CoordName = "G54", WorkCoord = new[] { 10.0, -5, 2.5 } }));
            var wc = new StructMsg.work_coord_single { CoordName = "G54" };
            Assert.Equal(0, c.GET_work_coord_single(P, ref wc));
            Assert.Equal(new[] { 10.0, -5, 2.5 }, wc.WorkCoord);
            var pos = new StructMsg.position();
            c.GET_position(P, ref pos);
            // Absolute position is machine position minus the work offset: an X offset of 10 gives
            // Mach[0]-10, and a Y offset of -5 gives Mach[1]+5, compared to 3 decimal places.
            Assert.Equal(pos.Mach[0] - 10, pos.Abs[0], 3);
            Assert.Equal(pos.Mach[1] + 5, pos.Abs[1], 3);
            // A one-value coordinate for a three-axis machine is refused with -1, and so is offset
            // number 99.
            Assert.Equal(-1, c.SET_work_coord_single(P, new StructMsg.work_coord_single { CoordName = "G54", WorkCoord = new[] { 1.0 } }));
            Assert.Equal(-1, c.SET_offset_single(P, new StructMsg.offset_single { ofNumber = 99, OffsetData = new double[4] }));
        }

        [Fact]
        public void NcProgramsUploadListCodeDelete()
        {
            var c = Open();
            c.Connect();
            Assert.Equal(0, c.UPLOAD_nc_mem(P, new StructMsg.nc_code { NcName = "O0002", NcCode = "G0X1\nM30" }));
            Assert.Equal(0, c.UPLOAD_nc_mem(P, new StructMsg.nc_code { NcName = "O0003", NcCode = "M30" }));
            var list = new StructMsg.nc_list();
            Assert.Equal(0, c.GET_nc_mem_list(P, ref list));
            // The first column of each row is the program name, listed in upload order.
            Assert.Equal(new[] { "O0002", "O0003" }, list.NcList.Select(r => r[0]));
            var code = new StructMsg.nc_code { NcName = "O0002" };
            Assert.Equal(0, c.GET_nc_mem_code(P, ref code));
            Assert.Equal("G0X1\nM30", code.NcCode);

            c.SET_nc_main(P, new StructMsg.NcName { Name = "O0002" });
            // Deleting the current main program is refused, while deleting another program
            // succeeds.
            Assert.Equal(-1, c.DEL_nc_mem(P, new StructMsg.NcName { Name = "O0002" }));
            Assert.Equal(0, c.DEL_nc_mem(P, new StructMsg.NcName { Name = "O0003" }));
            c.GET_nc_mem_list(P, ref list);
            Assert.Equal(new[] { "O0002" }, list.NcList.Select(r => r[0]));
            code.NcName = "O0003";
            // Reading the code of a deleted program returns -1.
            Assert.Equal(-1, c.GET_nc_mem_code(P, ref code));
            var ftp = new StructMsg.nc_list();
            c.GET_nc_ftp_list(P, ref ftp);
            // No file was placed in the NC folder, so the FTP list is empty.
            Assert.Empty(ftp.NcList);
        }

        [Fact]
        public void MaintenanceItemsAddSetDeleteCount()
        {
            var c = Open();
            c.Connect();
            var item = new StructMsg.Maint_Single { ItemName = "oil", UseTime = 10, LifeTime = 100 };
            Assert.Equal(0, c.ADD_maint_single(P, item));
            // A second add under an existing item name is refused.
            Assert.Equal(-1, c.ADD_maint_single(P, item));
            Assert.Equal(0, c.ADD_maint_single(P, new StructMsg.Maint_Single { ItemName = "filter", LifeTime = 50 }));
            // Original_ItemName selects the item to change; ItemName is its new name.
            Assert.Equal(0, c.SET_maint_single(P, new StructMsg.Maint_Single { Original_ItemName = "oil", ItemName = "spindle oil", UseTime = 10, LifeTime = 100 }));
            // Use time 100 reaches the life time of 100, which raises a message naming the item.
            Assert.Equal(0, c.SET_maint_single_usetime(P, new StructMsg.Maint_Single_UseTime { ItemName = "spindle oil", UseTime = 100 }));
            var msg = new StructMsg.msg_current();
            c.GET_msg_current(P, ref msg);
            Assert.True(msg.IsMsg);
            Assert.Contains("spindle oil", msg.MsgText);
            Assert.Equal(0, c.DEL_maint_single(P, new StructMsg.Maint_ItemName { Name = "filter" }));
            var n = new StructMsg.total_count();
            Assert.Equal(0, c.GET_maint_count(P, ref n));
            // After filter is deleted only the renamed item remains, and its old name oil no
            // longer exists, so the last delete returns -1.
            Assert.Equal(1, n.Count);
            var all = new StructMsg.Maint_All();
            c.GET_maint_all(P, ref all);
            Assert.Equal(new[] { "spindle oil" }, all.ItemName);
            Assert.Equal(-1, c.DEL_maint_single(P, new StructMsg.Maint_ItemName { Name = "oil" }));
        }

        [Fact]
        public void ToolLifeOverRaisesAlarmUntilZeroed()
        {
            var c = Open();
            c.Connect();
            // Each tool row is a string array, and its third column reads back as "50".
            Assert.Equal(0, c.SET_tool_data(P, new StructMsg.tool_data { Data = new[] { new[] { "1", "10", "50", "0", "0" } } }));
            var td = new StructMsg.tool_data();
            c.GET_tool_data(P, ref td);
            Assert.Equal("50", td.Data[0][2]);

            Assert.Equal(0, c.ADD_toolmanage_single(P, new StructMsg.Toolmanage_Single { ToolNo = 3, LifeTime = 60 }));
            // Cycle time 60 reaches the life time of 60 and raises the alarm this test expects,
            // code 2003.
            Assert.Equal(0, c.SET_toolmanage_single_cycletime(P, new StructMsg.Toolmanage_Single_CycleTime { ToolNo = 3, CycleTime = 60 }));
            var alm = new StructMsg.alm_current();
            c.GET_alm_current(P, ref alm);
            Assert.True(alm.IsAlarm);
            Assert.Equal(2003, alm.AlmCode);
            // Zeroing the tool clears the current alarm, but the alarm history keeps its code.
            Assert.Equal(0, c.SET_toolmanage_single_zero(P, new StructMsg.Toolmanage_ToolNo { No = 3 }));
            c.GET_alm_current(P, ref alm);
            Assert.False(alm.IsAlarm);
            var hist = new StructMsg.alm_history();
            c.GET_alm_history(P, ref hist);
            Assert.Equal(new[] { 2003 }, hist.AlmCode);
            Assert.Equal(0, c.DEL_toolmanage_single(P, new StructMsg.Toolmanage_ToolNo { No = 3 }));
            var n = new StructMsg.total_count();
            c.GET_toolmanage_count(P, ref n);
            Assert.Equal(0, n.Count);
        }

        [Fact]
        public void UtilizationCountsBusyTimeOfTheRange()
        {
            var c = Open();
            c.Connect();
            // Start is taken before the program is selected, so the busy period lies inside the
            // queried range.
            var start = DateTime.Now;
            c.UPLOAD_nc_mem(P, new StructMsg.nc_code { NcName = "O0001", NcCode = "M30" });
            c.SET_nc_main(P, new StructMsg.NcName { Name = "O0001" });
            // The 1.2-second sleep leaves at least one second of busy time.
            Thread.Sleep(1200);
            var u = new StructMsg.Utilization { StDate = start.AddHours(-1), EndDate = start.AddHours(1) };
            Assert.Equal(0, c.GET_utilization_single_time(P, ref u));
            // The range starts one hour before start, so about 3600 seconds count as off time; the
            // bounds allow for no off time in the future half of the range.
            Assert.InRange(u.BusyTotal, 1.0, 10.0);
            Assert.InRange(u.OffTotal, 3590, 3600);
            // An empty range, with start equal to end, is refused with -1.
            var bad = new StructMsg.Utilization { StDate = start, EndDate = start };
            Assert.Equal(-1, c.GET_utilization_single_time(P, ref bad));
        }

        // In the relay's place on its port: admits one device, then answers its first request with the reply (in two parts if asked).
        void PlayRelayOnce(Package reply, bool inTwoParts)
        {
            // The relay is stopped to free its port, and ReuseAddress lets the new listener bind
            // even though the relay's sockets may linger.
            relay.Stop();
            var l = new TcpListener(IPAddress.Loopback, Relay.Port);
            l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            l.Start();
            // A background thread, so a thread still blocked in a read cannot keep the test
            // process alive.
            new Thread(() =>
            {
                using (var c = l.AcceptTcpClient())
                {
                    // The listener stops after the first accept, so exactly one device is
                    // admitted.
                    l.Stop();
                    var s = c.GetStream();
                    var bf = new BinaryFormatter();
                    // The client's AppInfo handshake is echoed back with IsAllowConnect set, which
                    // makes Connect return 0.
                    var info = (AppInfo)bf.Deserialize(s);
                    info.IsAllowConnect = true;
                    var ms = new MemoryStream();
                    bf.Serialize(ms, info);
                    s.Write(ms.ToArray(), 0, (int)ms.Length);
                    // Reads and discards the client's first request; the scripted reply answers it
                    // whatever it was.
                    bf.Deserialize(s);
                    ms = new MemoryStream();
                    bf.Serialize(ms, reply);
                    // For a 1000-byte reply in two parts, 500 bytes go out, then after a pause the
                    // remaining 500; for one part, the second write sends 0 bytes.
                    int half = inTwoParts ? (int)ms.Length / 2 : (int)ms.Length;
                    s.Write(ms.ToArray(), 0, half);
                    // The pause lets the first part arrive on its own, so the client has to read
                    // more than once to get the whole reply.
                    Thread.Sleep(300);
                    s.Write(ms.ToArray(), half, (int)ms.Length - half);
                    // Blocks until the client sends or closes, keeping the connection open while
                    // the test runs.
                    s.Read(new byte[1], 0, 1);
                }
            }) { IsBackground = true }.Start();
        }

        [Fact]
        public void ReplyArrivingInTwoPartsIsReadWhole()
        {
            // The status struct travels inside oStruct, which the client copies into st.
            PlayRelayOnce(new Package { Ret = 0, oStruct = new object[] { new StructMsg.status { Mode = "MEM", Status = "RESET" } } }, true);
            var c = Open();
            Assert.Equal(0, c.Connect());
            var st = new StructMsg.status();
            Assert.Equal(0, c.GET_status(P, ref st));
            Assert.Equal("RESET", st.Status);
        }

        [Fact]
        public void ReplyCarryingATypeOutsideTheMessagesIsRefused()
        {
            // A Uri placed in oPwd is a type outside the message types, and the client is expected
            // to answer the call with -32.
            PlayRelayOnce(new Package { Ret = 0, oPwd = new Uri("http://127.0.0.1/") }, false);
            var c = Open();
            Assert.Equal(0, c.Connect());
            Assert.Equal(-32, c.SET_nc_main(P, new StructMsg.NcName { Name = "O0001" }));
        }

        [Fact]
        public void UnknownMachineIsRefused()
        {
            var c = Open(machineNo: 99);
            // Connecting as machine 99 still succeeds; the relay refuses only on the first
            // request, with Relay.UnknownMachine.
            Assert.Equal(0, c.Connect());
            var st = new StructMsg.status();
            Assert.Equal(Relay.UnknownMachine, c.GET_status(P, ref st));
        }
    }
}
