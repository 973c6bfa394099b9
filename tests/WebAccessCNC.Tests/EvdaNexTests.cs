/*
 * Tests for EvdaNexCNC run against a simulated controller on the loopback address. Each
 * direct-mode test powers the simulator on, opens a client in a using block, and checks return
 * codes: 0 for success, and -1 or an ErrorCode value for refusals. It also checks the data that
 * comes back through out parameters. The helper-mode test copies the test binaries into a
 * temporary folder and runs two static methods in a separate application domain configured from
 * that folder. Those methods pass their results back as strings through domain data, and the outer
 * test compares them. Both classes share the "EvdaNex" collection, so xUnit does not run them in
 * parallel with each other.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Calleno.OpenCNC;
using EvdaNex;
using Xunit;

namespace WebAccessCNC.Tests
{
    /// <summary>EvdaNexCNC in-process (libOCAPI.so has export #1903) against the simulated controller.</summary>
    [Collection("EvdaNex")]
    public class EvdaNexTests
    {
        /// <summary>
        /// Loopback address where the simulator is powered on and where every direct-mode client
        /// connects.
        /// </summary>
        const string Host = "127.0.0.1";
        /// <summary>
        /// Cast to short because the client methods return short, so Assert.Equal compares two
        /// shorts.
        /// </summary>
        const short SocketError = (short)EvdaNexCNC.ErrorCode.SocketError;

        /// <summary>
        /// Polls the condition every 20 ms for up to 10 seconds.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < 10000) Thread.Sleep(20);
            // Evaluated once more after the loop, so a condition that became true just at the
            // deadline still counts as done.
            return done();
        }

        [Fact]
        public void ConnectReadsInformationAndStatus()
        {
            // Each test powers the simulator on itself rather than depending on state left by an
            // earlier test.
            SimController sim = SimController.PowerOn(Host);
            using (var cnc = new EvdaNexCNC(Host))
            {
                Assert.True(cnc.isConnected());
                Assert.Equal(0, cnc.READ_information(out short axes, out string type, out short maxAxes, out string series, out string ver, out string[] names));
                // The casts to short matter because a boxed int 3 never equals a boxed short 3, so
                // one object-array assert checks all five values.
                Assert.Equal(new object[] { (short)3, sim.Model, (short)SimController.AxisSlots, "MILL", "2.4.1" }, new object[] { axes, type, maxAxes, series, ver });
                Assert.Equal(new[] { "X", "Y", "Z" }, names);

                Assert.Equal(0, cnc.READ_status(out string main, out string cur, out int seq, out string mode, out string status, out string alarm, out string emg));
                // "****" is what the client reports when there is no alarm and no emergency stop.
                Assert.Equal(new[] { "AUTO", "****", "****" }, new[] { mode, alarm, emg });
            }
        }

        [Fact]
        public void AlarmsCurrentThenHistory()
        {
            SimController sim = SimController.PowerOn(Host);
            // The message text for motion alarm 12 is set before the alarm is raised, so the
            // reported message ends with it.
            sim.SetResource("AlarmMsg::Motion::ID=12", "following error");
            sim.RaiseAlarm(EAlarmClassID.ALARM_MOTION, 12, 0, "");
            using (var cnc = new EvdaNexCNC(Host))
            {
                Assert.Equal(0, cnc.READ_alm_current(out bool isAlarm, out string[] msg, out DateTime[] time));
                Assert.True(isAlarm);
                // The current-alarm line starts with the class name and the ID, each followed by
                // two spaces.
                Assert.StartsWith("Motion  12  ", Assert.Single(msg));
                Assert.EndsWith("following error", msg[0]);
                cnc.READ_status(out _, out _, out _, out _, out _, out string alarm, out _);
                Assert.Equal("ALARM", alarm);

                // After the reset the current list is empty, but the history still holds the one
                // alarm raised earlier.
                sim.ResetAlarms();
                cnc.READ_alm_current(out isAlarm, out msg, out time);
                Assert.False(isAlarm);
                Assert.Empty(msg);
                Assert.Equal(0, cnc.READ_alm_history(out string[] history, out DateTime[] historyTime));
                Assert.Contains("following error", Assert.Single(history));
            }
        }

        [Fact]
        public void WorkCoordinatesWriteThenRead()
        {
            SimController.PowerOn(Host);
            using (var cnc = new EvdaNexCNC(Host))
            {
                // MPGShift is written through the same call as the numbered work offsets.
                Assert.Equal(0, cnc.WRITE_work_coord_single("G55", new[] { 1.5f, -2f, 3.25f }));
                Assert.Equal(0, cnc.WRITE_work_coord_single("MPGShift", new[] { 0.5f, 0f, -1f }));
                Assert.Equal(0, cnc.READ_work_coord_single("G55", out float[] g55));
                Assert.Equal(new[] { 1.5f, -2f, 3.25f }, g55);
                Assert.Equal(0, cnc.READ_work_coord_all(out string[] names, out float[][] all));
                // The table holds 102 named entries; G54 was not written and reads back as zeros.
                Assert.Equal(102, names.Length);
                Assert.Equal(new[] { 0.5f, 0f, -1f }, all[Array.IndexOf(names, "MPGShift")]);
                Assert.Equal(new[] { 0f, 0f, 0f }, all[Array.IndexOf(names, "G54")]);
                // Only one value is supplied for a three-axis machine, so the write is refused
                // with -1.
                Assert.Equal(-1, cnc.WRITE_work_coord_single("G55", new[] { 1f }));
            }
        }

        [Fact]
        public void RelativePositionOfAnAxisWhoseIdIsNotItsPosition()
        {
            SimController.PowerOn(Host);
            using (var cnc = new EvdaNexCNC(Host))
            {
                Assert.Equal(0, cnc.WRITE_param_single(26, 6));     // axis ID 5 in use
                Assert.Equal(0, cnc.WRITE_param_single(326, 400));  // named A
            }
            // A second client reads the axis list again after the two parameter writes.
            using (var cnc = new EvdaNexCNC(Host))
            {
                cnc.READ_information(out _, out _, out _, out _, out _, out string[] names);
                Assert.Equal(new[] { "X", "Y", "Z", "A" }, names);
                // Writing a relative position for A exercises an axis whose ID differs from its
                // place in the list.
                Assert.Equal(0, cnc.WRITE_relpos("A", 1.5));
            }
        }

        [Fact]
        public void MacrosWriteThenRead()
        {
            SimController.PowerOn(Host);
            using (var cnc = new EvdaNexCNC(Host))
            {
                // Writes macros 100 and 10001 in one call.
                Assert.Equal(0, cnc.WRITE_macro_all(new[] { 100, 10001 }, new[] { 12.5, -3.0 }));
                Assert.Equal(0, cnc.READ_macro_single(100, out double m100));
                Assert.Equal(12.5, m100);
                // Of the range 1998 to 10001, only 1998, 1999, 10000 and 10001 come back, so
                // numbers in between are skipped; the unwritten ones read 0.
                Assert.Equal(0, cnc.READ_macro_scope(1998, 10001, out int[] numbers, out double[] values));
                Assert.Equal(new[] { 1998, 1999, 10000, 10001 }, numbers);
                Assert.Equal(new[] { 0, 0, 0, -3.0 }, values);
                // Macro 5000 lies in the skipped range, and writing it returns -1.
                Assert.Equal(-1, cnc.WRITE_macro_single(5000, 1));
            }
        }

        [Fact]
        public void ParametersWriteThenRead()
        {
            SimController.PowerOn(Host);
            using (var cnc = new EvdaNexCNC(Host))
            {
                Assert.Equal(0, cnc.WRITE_param_single(1001, 1234));
                Assert.Equal(0, cnc.READ_param_data(1001, 1001, out int[] data));
                Assert.Equal(1234, Assert.Single(data));
                // axis name parameters go up to 9999: the controller refuses 10000 and keeps X
                Assert.Equal((short)EvdaNexCNC.ErrorCode.ErrorData, cnc.WRITE_param_single(321, 10000));
                Assert.Equal(0, cnc.READ_param_data(321, 321, out data));
                // 100 is the value parameter 321 still holds after the refused write.
                Assert.Equal(100, Assert.Single(data));
                // numbers above the 10000 the code allows are left out
                cnc.READ_param_data(9999, 10002, out data);
                // Only 9999 and 10000 are returned, so two entries come back.
                Assert.Equal(2, data.Length);
            }
        }

        [Fact]
        public void PlcRegistersAndBitsWriteThenRead()
        {
            SimController.PowerOn(Host);
            using (var cnc = new EvdaNexCNC(Host))
            {
                // Register 1000 also feeds the part count, which then reads 7.
                Assert.Equal(0, cnc.WRITE_plc_register(1000, 1001, new[] { 7, 8 }));
                Assert.Equal(0, cnc.READ_plc_register(1000, 1001, out int[] regs));
                Assert.Equal(new[] { 7, 8 }, regs);
                cnc.READ_part_count(out int parts, out int required, out int total);
                Assert.Equal(7, parts);

                // Type 0 writes byte data, so the short and int arrays are passed as null; setting
                // C bit 36 makes the status report "EMG".
                Assert.Equal(0, cnc.WRITE_plc_addr("C", 36, 36, 0, new byte[] { 0xFF }, null, null));
                cnc.READ_status(out _, out _, out _, out _, out _, out _, out string emg);
                Assert.Equal("EMG", emg);
                Assert.Equal(0, cnc.WRITE_plc_sbit(3, 4, new byte[] { 1, 2 }));
                Assert.Equal(0, cnc.READ_plc_addr("S", 3, 4, out short type, out byte[] bits, out short[] shorts, out int[] ints));
                Assert.Equal(new byte[] { 1, 2 }, bits);

                // an I bit written as an int register is refused and not written
                Assert.NotEqual(0, cnc.WRITE_plc_addr("I", 5, 5, 2, null, null, new[] { 1 }));
                cnc.READ_plc_ibit(5, 5, out bits);
                Assert.Equal(new byte[] { 0 }, bits);
                // A range of 0 to 100000 is refused with -1 and not read.
                Assert.Equal(-1, cnc.READ_plc_ibit(0, 100000, out bits));
            }
        }

        [Fact]
        public void ToolOffsetsWriteAllThenRead()
        {
            SimController.PowerOn(Host);
            using (var cnc = new EvdaNexCNC(Host))
            {
                Assert.Equal(0, cnc.READ_offset_all(out double[][] rows));
                Assert.Equal(4, rows[0].Length);
                // Every cell gets a distinct value from the row index i; row 0 becomes {1, 0.1,
                // 100, 0} and row 1 becomes {2, 0.2, 101, -0.01}.
                double[][] written = rows.Select((r, i) => new[] { i + 1.0, (i + 1) / 10.0, 100.0 + i, -i / 100.0 }).ToArray();
                Assert.Equal(0, cnc.WRITE_offset_all(written));
                Assert.Equal(0, cnc.READ_offset_all(out rows));
                // xUnit compares the jagged arrays element by element, so every row and column
                // must round-trip.
                Assert.Equal(written, rows);
                // Offset number 2 returns the second written row.
                Assert.Equal(0, cnc.READ_offset_single(2, out double[] second));
                Assert.Equal(written[1], second);
            }
        }

        [Fact]
        public void ToolOffsetAtTheTableLengthIsRefused()
        {
            SimController.PowerOn(Host);
            using (var cnc = new EvdaNexCNC(Host))
            {
                Assert.Equal(0, cnc.READ_offset_count(out short count));
                Assert.Equal(0, cnc.READ_offset_single((short)(count - 1), out double[] last));
                // Number count-1 is accepted, but the number equal to the table length is refused
                // for both reading and writing.
                Assert.Equal(-1, cnc.READ_offset_single(count, out double[] row));
                Assert.Equal(-1, cnc.WRITE_offset_single(count, last));
            }
        }

        [Fact]
        public void FileUploadListDownloadDelete()
        {
            SimController.PowerOn(Host);
            // A GUID-named folder keeps concurrent runs from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), "evdanex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string source = Path.Combine(dir, "O1234");
                // The program is 300 ASCII lines such as "G01 X0\n", so its byte length is known
                // for the size check.
                byte[] program = System.Text.Encoding.ASCII.GetBytes(string.Concat(Enumerable.Range(0, 300).Select(i => "G01 X" + i + "\n")));
                File.WriteAllBytes(source, program);
                using (var cnc = new EvdaNexCNC(Host))
                {
                    // The upload finishes in the background; completion is polled through
                    // isFileUploadDone, then its error code is checked.
                    Assert.Equal(0, cnc.UPLOAD_nc_mem(source));
                    Assert.True(WaitFor(() => cnc.isFileUploadDone));
                    Assert.Equal(0, cnc.FileUploadErrorCode);

                    Assert.Equal(0, cnc.READ_nc_mem_list(out string[][] list));
                    string[] row = list.Single(r => r[0] == "O1234");
                    // List row columns: 0 is the name, 1 the size in bytes, 2 the date text, 3 the
                    // type.
                    Assert.Equal(new[] { program.Length.ToString(), "FILE" }, new[] { row[1], row[3] });
                    Assert.Contains(DateTime.Now.ToShortDateString(), row[2]);

                    Directory.CreateDirectory(Path.Combine(dir, "back"));
                    Assert.Equal(0, cnc.DOWNLOAD_nc_mem("O1234", Path.Combine(dir, "back")));
                    Assert.True(WaitFor(() => cnc.isFileDownloadDone));
                    Assert.Equal(0, cnc.FileDownloadErrorCode);
                    // The downloaded file must match the uploaded bytes exactly.
                    Assert.Equal(program, File.ReadAllBytes(Path.Combine(dir, "back", "O1234")));

                    Assert.Equal(0, cnc.DEL_nc_mem("O1234"));
                    cnc.READ_nc_mem_list(out list);
                    Assert.DoesNotContain(list, r => r[0] == "O1234");
                    // Deleting a program that is already gone returns a nonzero code.
                    Assert.NotEqual(0, cnc.DEL_nc_mem("O1234"));
                }
            }
            finally
            {
                // Recursive delete runs in finally, so the folder is removed even when an assert
                // fails.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void HostThatDoesNotAnswerGivesSocketError()
        {
            SimController.PowerOn(Host);
            using (var cnc = new EvdaNexCNC(Host))
            {
                // A successful call first confirms the connection before the simulator is switched
                // off.
                Assert.Equal(0, cnc.READ_param_max(out int max));
                SimController.PowerOff(Host);
                Assert.False(cnc.isConnected());
                Assert.Equal(SocketError, cnc.READ_param_data(1, 2, out int[] data));
                // On a socket error the out array is left null.
                Assert.Null(data);
            }
            // The simulator is powered back on for later tests in the collection.
            SimController.PowerOn(Host);
        }
    }

    /// <summary>
    /// EvdaNexCNC in helper mode: run in an application domain loaded from a copy of the test output
    /// whose Calleno.RemoteCNC.dll.config maps OCAPI.dll to a library without export #1903 (as an older
    /// OCAPI.dll), so EvdaNexCNC starts EvdaNexServer.exe and reaches its JaldaTo by .NET Remoting.
    /// </summary>
    [Collection("EvdaNex")]
    public class EvdaNexHelperModeTests
    {
        [Fact]
        public void CallsGoThroughEvdaNexServer()
        {
            // Folder of the running test assembly, the source of the copied libraries.
            string bin = Path.GetDirectoryName(typeof(EvdaNexHelperModeTests).Assembly.Location);
            string dir = Path.Combine(Path.GetTempPath(), "evdanex-helper-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Only *.dll files are copied into the new folder.
            foreach (string f in Directory.GetFiles(bin, "*.dll")) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            // A Mono dllmap makes OCAPI.dll resolve to libc.so.6 in that domain.
            File.WriteAllText(Path.Combine(dir, "Calleno.RemoteCNC.dll.config"), "<configuration><dllmap dll=\"OCAPI.dll\" target=\"libc.so.6\"/></configuration>");
            // ApplicationBase points at the copy, so the domain loads the copied assemblies and
            // the config beside them.
            AppDomain domain = AppDomain.CreateDomain("helper mode", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                // DoCallBack runs the static method inside the new domain; its results come back
                // only as strings stored with SetData.
                domain.DoCallBack(InHelperMode);
                // Fields in order: relpos write, position read, axis names, decimals, relative
                // positions, machine positions, licence status, then two parameter writes
                // returning 0 and 5.
                Assert.Equal("0 0 X,Y,Z 3 12.5,0,0 0,0,0 DT_InTimeLimit 0 5", domain.GetData("result"));
                // a host that does not answer: SocketError on every call, as in direct mode, and no helper left running
                Assert.Equal("-16 -16 -16 True", domain.GetData("offline"));
                // a helper that exits after the first connect is started again by the next call
                domain.DoCallBack(KillHelperThenCall);
                // Expected: the first call succeeds, a later call succeeds again after the kill,
                // and exactly one helper is running.
                Assert.Equal("0 True 1", domain.GetData("result"));
            }
            finally
            {
                // The domain is unloaded before its folder is deleted.
                AppDomain.Unload(domain);
                Directory.Delete(dir, true);
            }
        }

        static void InHelperMode()
        {
            // Same loopback host as the direct-mode tests.
            using (var cnc = new EvdaNexCNC("127.0.0.1"))
            {
                short write = cnc.WRITE_relpos("X", 12.5);
                short read = cnc.READ_position(out string[] names, out short dec, out string[] unit, out float[] mach, out float[] abs, out float[] rel, out float[] dist);
                cnc.READ_useTime(out string status, out string start, out string expire, out int remain);
                // Null arrays are replaced with empty ones because string.Join throws on a null
                // array.
                AppDomain.CurrentDomain.SetData("result", string.Join(" ", write, read, string.Join(",", names ?? new string[0]), dec,
                    string.Join(",", rel ?? new float[0]), string.Join(",", mach ?? new float[0]), status,
                    cnc.WRITE_param_single(1001, 1234), cnc.WRITE_param_single(21, 99)));
            }
            // The .invalid top-level domain never resolves, so this host cannot answer.
            using (var cnc = new EvdaNexCNC("cnc-offline.invalid"))
                AppDomain.CurrentDomain.SetData("offline", string.Join(" ", cnc.WRITE_param_single(1001, 1234), cnc.READ_param_data(1, 2, out int[] data),
                    cnc.WRITE_param_single(1001, 1234), SpinWait.SpinUntil(() => Helpers() == 0, 5000)));
        }

        static void KillHelperThenCall()
        {
            using (var cnc = new EvdaNexCNC("127.0.0.1"))
            {
                // The first call connects and starts a helper.
                short first = cnc.READ_param_max(out int max);
                // Each helper is killed and awaited, so the later calls see it gone.
                foreach (Process p in HelperProcesses()) { p.Kill(); p.WaitForExit(); }
                // calls fail until the exit is noticed, then one starts a new helper
                bool back = SpinWait.SpinUntil(() => { try { return cnc.READ_param_max(out max) == 0; } catch (System.Runtime.Remoting.RemotingException) { return false; } }, 5000);
                // Records the first code, whether a call succeeded again within 5 seconds, and how
                // many helpers remain.
                AppDomain.CurrentDomain.SetData("result", first + " " + back + " " + Helpers());
            }
        }

        static Process[] HelperProcesses()
        {
            // This process ID as text, to compare with each process's parent ID.
            string me = Process.GetCurrentProcess().Id.ToString();
            // A process counts when its /proc cmdline mentions EvdaNexServer and the fourth field
            // of its stat line, the parent PID, is this process; unreadable or vanished entries
            // count as false.
            return Directory.GetDirectories("/proc").Where(d => { try { return File.ReadAllText(d + "/cmdline").Contains("EvdaNexServer") && File.ReadAllText(d + "/stat").Split(' ')[3] == me; } catch { return false; } })
                .Select(d => Process.GetProcessById(int.Parse(Path.GetFileName(d)))).ToArray();
        }

        /// <summary>EvdaNexServer processes started by this process that still run.</summary>
        static int Helpers()
        {
            // Counts the matching helper processes at the moment of the call.
            return HelperProcesses().Length;
        }
    }
}
