// Stands in for one CNC machine behind a MelraTix box, as the cloud relay reaches it: the state the relay keeps for
// a MachineNo (program, tables, macros, parameters, PLC, maintenance items, managed tools, operation history) and
// what the machine computes from it and the clock (running state, times, part counts, positions, loads, alarms,
// utilisation). The box has no NI 9233, serial port or camera: those calls fail with their SkyException filled in.
// The part target (GET_part_required) is macro variable #500.
// Package.Ret: 0 done, -1 refused by the machine (no such item, out of range, no such hardware).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CloudLib;
using InterfaceLib;
using FN = CloudLib.Package.FunctionName;

namespace CloudRelay
{
    /// <summary>
    /// Answer refreshes the derived state, dispatches on the function name, and records any SET_,
    /// ADD_, DEL_ or UPLOAD_ call that returned 0 in the operation history. It keeps any failed or
    /// excepted answer for SKY_readexception and then refreshes again. Nonzero entries of PLC area
    /// A give alarm codes from 1000 upward. Managed tools whose cycle time has reached their life
    /// give 2000 plus the tool number. The machine counts as alarm while any alarm exists, as busy
    /// while a main program is set, and otherwise as idle, and each change is time-stamped. Busy
    /// seconds from that timeline drive part counts (one per 30 s), positions, loads and
    /// temperatures. NC programs are real files under the mem and ftp folders.
    /// </summary>
    public class Machine
    {
        public const string CncType = "SIM";
        const double CycleSeconds = 30, MemCapacity = 512 * 1024;
        const int TableRows = 100, ParamMax = 9999;

        public readonly string Box, Name;
        public readonly int No;
        readonly string ncFolder;
        readonly DateTime powerOn = DateTime.Now;
        readonly List<KeyValuePair<DateTime, char>> states = new List<KeyValuePair<DateTime, char>>(); // B busy, I idle, A alarm
        readonly string[] axes = { "X", "Y", "Z" };
        public string MainProg = "", CurProg = "";
        DateTime mainSince;
        readonly double[] relOrigin = new double[3];
        readonly double[][] offsets = Enumerable.Range(0, 20).Select(i => new double[4]).ToArray();
        readonly string[] offsetTitle = { "H geometry", "H wear", "D geometry", "D wear" };
        readonly string[] coordNames = { "EXT", "G54", "G55", "G56", "G57", "G58", "G59" };
        readonly double[][] coords = Enumerable.Range(0, 7).Select(i => new double[3]).ToArray();
        string[][] tools = new string[0][], pockets = new string[0][];
        readonly string[] toolTitle = { "NO", "DIA", "LEN", "TIP", "ANGLE" }, pocketTitle = { "POCKET", "TOOL" };
        readonly Dictionary<string, string[][]> presets = new Dictionary<string, string[][]>();
        readonly SortedDictionary<int, double> macros = new SortedDictionary<int, double>();
        readonly SortedDictionary<int, StructMsg.param_data> prms = new SortedDictionary<int, StructMsg.param_data>();
        readonly Dictionary<string, double[]> plc = "XYMDA".ToDictionary(c => c.ToString(), c => new double[1000]);
        readonly List<StructMsg.Maint_Single> maint = new List<StructMsg.Maint_Single>();
        readonly List<StructMsg.Toolmanage_Single> toolmanage = new List<StructMsg.Toolmanage_Single>();
        readonly List<StructMsg.OpHis_Data> ophis = new List<StructMsg.OpHis_Data>();
        readonly List<string[]> almHistory = new List<string[]>(), msgHistory = new List<string[]>(); // date, code, text
        HashSet<int> activeAlarms = new HashSet<int>();
        HashSet<string> dueItems = new HashSet<string>();
        StructMsg.SkyException lastError, niError, rsError, camError;

        public Machine(string box, int no, string name, string ncFolder)
        {
            Box = box; No = no; Name = name; this.ncFolder = ncFolder;
            for (int i = 100; i < 200; i++) macros[i] = 0;
            for (int i = 500; i < 600; i++) macros[i] = 0;
            states.Add(new KeyValuePair<DateTime, char>(powerOn, 'I'));
        }

        public static Package Ok(Package a, params object[] o)
        {
            a.Ret = 0; a.bRet = true; a.oStruct = o.Length > 0 ? o : null;
            return a;
        }

        public static Package Fail(Package a, short ret, string msg)
        {
            a.Ret = ret; a.bRet = false; a.Error = msg;
            a.SkyExceptionRet = new StructMsg.SkyException { IsException = true, FunctionName = a.CallFunctionName.ToString(), ExceptionMsg = msg, ErrorCode = ret };
            return a;
        }

        static T In<T>(Package q, int i = 0)
        {
            return q.oStruct != null && q.oStruct.Length > i && q.oStruct[i] is T ? (T)q.oStruct[i] : default(T);
        }

        public Package Answer(Package q, Package a)
        {
            Refresh();
            a = Dispatch(q, a);
            string fn = q.CallFunctionName.ToString();
            if (a.Ret == 0 && (fn.StartsWith("SET_") || fn.StartsWith("ADD_") || fn.StartsWith("DEL_") || fn.StartsWith("UPLOAD_")))
                ophis.Add(new StructMsg.OpHis_Data { opNumber = (ushort)(ophis.Count + 1), opType = fn, opData = Describe(q) });
            if (a.Ret != 0 || a.SkyExceptionRet.IsException) lastError = a.SkyExceptionRet;
            Refresh();
            return a;
        }

        static string Describe(Package q)
        {
            var o = In<object>(q);
            if (o == null) return "";
            var f = o.GetType().GetFields().FirstOrDefault(x => x.FieldType == typeof(string) || x.FieldType == typeof(int) || x.FieldType == typeof(short));
            return f == null ? o.GetType().Name : f.Name + "=" + f.GetValue(o);
        }

        Package Dispatch(Package q, Package a)
        {
            DateTime now = DateTime.Now;
            double busy = Seconds('B', powerOn, now);
            bool running = State() == 'B';
            switch (q.CallFunctionName)
            {
                case FN.SKY_readexception:
                    var e = lastError; lastError = new StructMsg.SkyException();
                    a = Ok(a, e); a.bRet = e.IsException;
                    return a;
                case FN.GET_information:
                    return Ok(a, new StructMsg.information { Axes = (short)axes.Length, CncType = CncType, MaxAxes = 8, Series = CncType + "-" + No, Nc_Ver = "1.00", AxisName = axes });
                case FN.GET_information_heid:
                    return Ok(a, new StructMsg.information_heid { Axes = (short)axes.Length, Model = Name, Nc_Ver = "1.00", FCL = "1", Plc_Ver = "1.0", AxisName = axes });
                case FN.GET_status:
                    var alarms = Alarms();
                    return Ok(a, new StructMsg.status
                    {
                        MainProg = MainProg, CurProg = CurProg, CurSeq = running ? Pointer(now) + 1 : 0, Mode = "MEM",
                        Status = running ? "START" : alarms.Count > 0 ? "STOP" : "RESET", Alarm = alarms.Count > 0 ? "ALARM" : "",
                        Emg = plc["X"][0] != 0 ? "EMG" : "", Motion = running ? "MOTION" : ""
                    });
                case FN.GET_position:
                    var mach = axes.Select((x, i) => Math.Round(100 * Math.Sin(busy / 10 + i), 3)).ToArray();
                    var abs = mach.Select((v, i) => Math.Round(v - coords[1][i] - coords[0][i], 3)).ToArray();
                    return Ok(a, new StructMsg.position
                    {
                        AxisName = axes, DecPoint = 3, Unit = axes.Select(x => "0").ToArray(), Mach = mach, Abs = abs,
                        Rel = abs.Select((v, i) => Math.Round(v - relOrigin[i], 3)).ToArray(),
                        Dist = axes.Select((x, i) => running ? Math.Round(Math.Abs(10 * Math.Cos(busy / 10 + i)), 3) : 0).ToArray()
                    });
                case FN.SET_relpos:
                    var rp = In<StructMsg.relpos>(q);
                    int ax = Array.IndexOf(axes, rp.AxisName);
                    if (ax < 0) return Fail(a, -1, "no axis " + rp.AxisName);
                    double absNow = Math.Round(100 * Math.Sin(busy / 10 + ax), 3) - coords[1][ax] - coords[0][ax];
                    relOrigin[ax] = absNow - rp.PosValue;
                    return Ok(a);
                case FN.GET_gcode:
                    return Ok(a, new StructMsg.gcode { Gdata = new[] { running ? "G01" : "G00", "G17", "G90", "G94", "G21", "G40", "G49", "G54", "G80" } });
                case FN.GET_othercode:
                    return Ok(a, new StructMsg.othercode { TCode = CurrentTool(), SCode = running ? 1000 : 0, FCode = running ? 500 : 0 });
                case FN.GET_feed_spindle:
                    return Ok(a, new StructMsg.feed_spindle { OvFeed = 100, OvSpindle = 100, ActFeed = running ? 500 : 0, ActSpindle = running ? 1000 : 0 });
                case FN.GET_time:
                    return Ok(a, new StructMsg.time { Power = Hms((now - powerOn).TotalSeconds), Cutting = Hms(busy), Cycle = Hms(busy), Operation = Hms(busy) });
                case FN.GET_time_heid:
                    return Ok(a, new StructMsg.time_heid { MachineRunning = Hms(busy), MachineUp = Hms((now - powerOn).TotalSeconds), NcUp = Hms((now - powerOn).TotalSeconds), SpindleRunning = Hms(busy) });
                case FN.GET_time_cnc:
                    return Ok(a, new StructMsg.time_cnc { SystemTime = new[] { now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second }.Select(x => (short)x).ToArray() });
                case FN.GET_part_count:
                    return Ok(a, new StructMsg.part_count { PartCount = MainProg == "" ? 0 : Parts(now) - Parts(mainSince) });
                case FN.GET_part_total:
                    return Ok(a, new StructMsg.part_total { PartTotal = Parts(now) });
                case FN.GET_part_required:
                    return Ok(a, new StructMsg.part_required { PartRequired = (int)macros[500] });
                case FN.GET_alm_current:
                    var al = Alarms();
                    return Ok(a, al.Count == 0 ? new StructMsg.alm_current { AlmMsg = "" } : new StructMsg.alm_current { IsAlarm = true, AlmCode = al[0].Key, AlmMsg = al[0].Value });
                case FN.GET_alm_current2:
                    al = Alarms();
                    return Ok(a, new StructMsg.alm_current2 { IsAlarm = al.Count > 0, AlmClass = al.Select(x => x.Key < 2000 ? "PLC" : "TOOL").ToArray(), AlmCode = al.Select(x => x.Key.ToString()).ToArray(), AlmMsg = al.Select(x => x.Value).ToArray() });
                case FN.GET_alm_current_heid:
                    al = Alarms();
                    return Ok(a, new StructMsg.alm_current_heid
                    {
                        IsAlarm = al.Count > 0, ErrNumber = al.Select(x => x.Key).ToArray(), ErrGroup = al.Select(x => x.Key < 2000 ? "PLC" : "TOOL").ToArray(),
                        ErrClass = al.Select(x => "ERROR").ToArray(), ErrMsg = al.Select(x => x.Value).ToArray(), ErrDescription = al.Select(x => x.Value).ToArray()
                    });
                case FN.GET_alm_history:
                    return Ok(a, new StructMsg.alm_history { AlmCode = almHistory.Select(h => int.Parse(h[1])).ToArray(), AlmDate = almHistory.Select(h => h[0]).ToArray(), AlmMsg = almHistory.Select(h => h[2]).ToArray() });
                case FN.GET_alm_history2:
                    return Ok(a, new StructMsg.alm_history2 { AlmClass = almHistory.Select(h => h[1].StartsWith("1") ? "PLC" : "TOOL").ToArray(), AlmCode = almHistory.Select(h => h[1]).ToArray(), AlmDate = almHistory.Select(h => h[0]).ToArray(), AlmMsg = almHistory.Select(h => h[2]).ToArray() });
                case FN.GET_alm_history_heid:
                    return Ok(a, new StructMsg.alm_history_heid
                    {
                        ErrNumber = almHistory.Select(h => int.Parse(h[1])).ToArray(), ErrGroup = almHistory.Select(h => h[1].StartsWith("1") ? "PLC" : "TOOL").ToArray(),
                        ErrClass = almHistory.Select(h => "ERROR").ToArray(), ErrMsg = almHistory.Select(h => h[2]).ToArray(), ErrDescription = almHistory.Select(h => h[2]).ToArray(), ErrDate = almHistory.Select(h => h[0]).ToArray()
                    });
                case FN.GET_msg_current:
                    var due = maint.Where(Due).ToList();
                    return Ok(a, due.Count == 0 ? new StructMsg.msg_current { MsgText = "" } : new StructMsg.msg_current { IsMsg = true, MsgCode = (short)(maint.IndexOf(due[0]) + 1), MsgText = "maintenance due: " + due[0].ItemName });
                case FN.GET_msg_history:
                    return Ok(a, new StructMsg.msg_history { MsgCode = msgHistory.Select(h => short.Parse(h[1])).ToArray(), MsgDate = msgHistory.Select(h => h[0]).ToArray(), MsgText = msgHistory.Select(h => h[2]).ToArray() });
                case FN.GET_plc_alarm:
                    return Ok(a, new StructMsg.plc_alarm { AlmMsg = Alarms().Where(x => x.Key < 2000).Select(x => x.Value).ToArray() });
                case FN.GET_servo_current:
                    return Ok(a, new StructMsg.servo_current { AxisCurrent = Wave(running, busy, 5, 3).Select(v => (int)v).ToArray() });
                case FN.GET_servo_load:
                    return Ok(a, new StructMsg.servo_load { ServoLoadPercent = Wave(running, busy, 20, 10).Select(v => (int)v).ToArray() });
                case FN.GET_servo_speed:
                    return Ok(a, new StructMsg.servo_speed { ServoSpd = axes.Select((x, i) => running ? (int)Math.Abs(10 * Math.Cos(busy / 10 + i) * 60) : 0).ToArray() });
                case FN.GET_spindle_load:
                    return Ok(a, new StructMsg.spindle_load { SpLoad = running ? Math.Round(30 + 5 * Math.Sin(busy), 1) : 0 });
                case FN.GET_spindle_speed:
                    return Ok(a, new StructMsg.spindle_speed { SpSpeed = running ? 1000 : 0 });
                case FN.GET_servo_temperature:
                    return Ok(a, new StructMsg.servo_temperature { AxisTemp = axes.Select(x => Warm(busy, 15)).ToArray() });
                case FN.GET_spindle_temperature:
                    return Ok(a, new StructMsg.spindle_temperature { Spindle_1_Temp = Warm(busy, 25), Spindle_2_Temp = Warm(busy, 20) });

                case FN.GET_offset_title:
                    return Ok(a, new StructMsg.offset_title { OffsetTitle = offsetTitle });
                case FN.GET_offset_count:
                    return Ok(a, new StructMsg.total_count { Count = (short)offsets.Length });
                case FN.GET_offset_all:
                    return Ok(a, new StructMsg.offset_all { OffsetData = Copy(offsets) });
                case FN.GET_offset_scope:
                    var os = In<StructMsg.offset_scope>(q);
                    if (os.StartNumber < 1 || os.EndNumber > offsets.Length || os.StartNumber > os.EndNumber) return Fail(a, -1, "offset numbers out of range");
                    os.OffsetData = Copy(offsets.Skip(os.StartNumber - 1).Take(os.EndNumber - os.StartNumber + 1).ToArray());
                    return Ok(a, os);
                case FN.GET_offset_single:
                    var of = In<StructMsg.offset_single>(q);
                    if (of.ofNumber < 1 || of.ofNumber > offsets.Length) return Fail(a, -1, "no offset " + of.ofNumber);
                    of.OffsetData = (double[])offsets[of.ofNumber - 1].Clone();
                    return Ok(a, of);
                case FN.SET_offset_all:
                    var oa = In<StructMsg.offset_all>(q).OffsetData;
                    if (oa == null || oa.Length != offsets.Length || oa.Any(r => r == null || r.Length != offsetTitle.Length)) return Fail(a, -1, "offset table must be " + offsets.Length + " x " + offsetTitle.Length);
                    for (int i = 0; i < oa.Length; i++) offsets[i] = (double[])oa[i].Clone();
                    return Ok(a);
                case FN.SET_offset_single:
                    of = In<StructMsg.offset_single>(q);
                    if (of.ofNumber < 1 || of.ofNumber > offsets.Length || of.OffsetData == null || of.OffsetData.Length != offsetTitle.Length) return Fail(a, -1, "no offset " + of.ofNumber);
                    offsets[of.ofNumber - 1] = (double[])of.OffsetData.Clone();
                    return Ok(a);

                case FN.GET_tool_title:
                    return Ok(a, new StructMsg.tool_title { ToolTitle = toolTitle });
                case FN.GET_tool_count:
                    return Ok(a, new StructMsg.total_count { Count = (short)tools.Length });
                case FN.GET_tool_data:
                    return Ok(a, new StructMsg.tool_data { Data = tools });
                case FN.GET_tool_data_mem:
                    return Ok(a, new StructMsg.tool_data_max_index { MaxIndex = TableRows - 1 });
                case FN.GET_tool_data_scope:
                    var ts = In<StructMsg.tool_data_scope>(q);
                    if (!Scope(tools, ts.StartIndex, ts.EndIndex, out ts.Data)) return Fail(a, -1, "tool index out of range");
                    return Ok(a, ts);
                case FN.SET_tool_data:
                    var td = In<StructMsg.tool_data>(q).Data;
                    if (!Fits(td, toolTitle.Length)) return Fail(a, -1, "tool table takes at most " + TableRows + " rows of " + toolTitle.Length);
                    tools = td;
                    return Ok(a);
                case FN.GET_pocket_title:
                    return Ok(a, new StructMsg.pocket_title { PocketTitle = pocketTitle });
                case FN.GET_pocket_count:
                    return Ok(a, new StructMsg.total_count { Count = (short)pockets.Length });
                case FN.GET_pocket_data:
                    return Ok(a, new StructMsg.pocket_data { Data = pockets });
                case FN.SET_pocket_data:
                    var pd = In<StructMsg.pocket_data>(q).Data;
                    if (!Fits(pd, pocketTitle.Length)) return Fail(a, -1, "pocket table takes at most " + TableRows + " rows of " + pocketTitle.Length);
                    pockets = pd;
                    return Ok(a);
                case FN.GET_pocket_data_mem:
                    return Ok(a, new StructMsg.pocket_data_max_index { MaxIndex = TableRows - 1 });
                case FN.GET_pocket_data_scope:
                    var ps = In<StructMsg.pocket_data_scope>(q);
                    if (!Scope(pockets, ps.StartIndex, ps.EndIndex, out ps.Data)) return Fail(a, -1, "pocket index out of range");
                    return Ok(a, ps);

                case FN.GET_work_coord_title:
                    return Ok(a, new StructMsg.work_coord_title { WorkCoordTitle = axes });
                case FN.GET_work_coord_count:
                    return Ok(a, new StructMsg.total_count { Count = (short)coords.Length });
                case FN.GET_work_coord_all:
                    return Ok(a, new StructMsg.work_coord_all { CoordName = coordNames, WorkCoord = Copy(coords) });
                case FN.GET_work_coord_scope:
                    var ws = In<StructMsg.work_coord_scope>(q);
                    if (ws.StartNumber < 0 || ws.EndNumber >= coords.Length || ws.StartNumber > ws.EndNumber) return Fail(a, -1, "work coordinate numbers out of range");
                    ws.CoordName = coordNames.Skip(ws.StartNumber).Take(ws.EndNumber - ws.StartNumber + 1).ToArray();
                    ws.WorkCoord = Copy(coords.Skip(ws.StartNumber).Take(ws.CoordName.Length).ToArray());
                    return Ok(a, ws);
                case FN.GET_work_coord_single:
                    var wc = In<StructMsg.work_coord_single>(q);
                    int wi = Array.IndexOf(coordNames, wc.CoordName);
                    if (wi < 0) return Fail(a, -1, "no work coordinate " + wc.CoordName);
                    wc.WorkCoord = (double[])coords[wi].Clone();
                    return Ok(a, wc);
                case FN.SET_work_coord_all:
                    var wa = In<StructMsg.work_coord_all>(q);
                    if (wa.CoordName == null || wa.WorkCoord == null || wa.CoordName.Length != wa.WorkCoord.Length
                        || wa.CoordName.Any(n => Array.IndexOf(coordNames, n) < 0) || wa.WorkCoord.Any(r => r == null || r.Length != axes.Length))
                        return Fail(a, -1, "work coordinates must name known coordinates with " + axes.Length + " axes");
                    for (int i = 0; i < wa.CoordName.Length; i++) coords[Array.IndexOf(coordNames, wa.CoordName[i])] = (double[])wa.WorkCoord[i].Clone();
                    return Ok(a);
                case FN.SET_work_coord_single:
                    wc = In<StructMsg.work_coord_single>(q);
                    wi = Array.IndexOf(coordNames, wc.CoordName);
                    if (wi < 0 || wc.WorkCoord == null || wc.WorkCoord.Length != axes.Length) return Fail(a, -1, "no work coordinate " + wc.CoordName + " with " + axes.Length + " axes");
                    coords[wi] = (double[])wc.WorkCoord.Clone();
                    return Ok(a);

                case FN.GET_preset_title:
                    var pt = In<StructMsg.preset_title>(q);
                    if (!presets.ContainsKey(pt.PresetName ?? "")) return Fail(a, -1, "no preset " + pt.PresetName);
                    pt.PresetTitle = new[] { "NO" }.Concat(axes).ToArray();
                    return Ok(a, pt);
                case FN.GET_preset_count:
                    var pc = In<StructMsg.preset_count>(q);
                    if (!presets.ContainsKey(pc.PresetName ?? "")) return Fail(a, -1, "no preset " + pc.PresetName);
                    pc.Count = (short)presets[pc.PresetName].Length;
                    return Ok(a, pc);
                case FN.GET_preset_data:
                    var pr = In<StructMsg.preset_data>(q);
                    if (!presets.ContainsKey(pr.PresetName ?? "")) return Fail(a, -1, "no preset " + pr.PresetName);
                    pr.Data = presets[pr.PresetName];
                    return Ok(a, pr);
                case FN.SET_preset_data:
                    pr = In<StructMsg.preset_data>(q);
                    if (string.IsNullOrEmpty(pr.PresetName) || !Fits(pr.Data, axes.Length + 1)) return Fail(a, -1, "preset takes a name and at most " + TableRows + " rows of " + (axes.Length + 1));
                    presets[pr.PresetName] = pr.Data;
                    return Ok(a);
                case FN.GET_preset_data_mem:
                    var pm = In<StructMsg.preset_data_max_index>(q);
                    pm.MaxIndex = TableRows - 1;
                    return Ok(a, pm);
                case FN.GET_preset_data_scope:
                    var pss = In<StructMsg.preset_data_scope>(q);
                    if (!presets.ContainsKey(pss.PresetName ?? "")) return Fail(a, -1, "no preset " + pss.PresetName);
                    if (!Scope(presets[pss.PresetName], pss.StartIndex, pss.EndIndex, out pss.Data)) return Fail(a, -1, "preset index out of range");
                    return Ok(a, pss);

                case FN.GET_macro_variable:
                    return Ok(a, new StructMsg.macro_variable { Variable = new[] { new[] { 100, 199 }, new[] { 500, 599 } } });
                case FN.GET_macro_all:
                    return Ok(a, new StructMsg.macro_all { MacroNumber = macros.Keys.ToArray(), MacroData = macros.Values.ToArray() });
                case FN.GET_macro_scope:
                    var ms = In<StructMsg.macro_scope>(q);
                    var mk = macros.Keys.Where(k => k >= ms.StartNumber && k <= ms.EndNumber).ToArray();
                    if (mk.Length == 0) return Fail(a, -1, "no macro variables in " + ms.StartNumber + ".." + ms.EndNumber);
                    ms.MacroNumber = mk; ms.MacroData = mk.Select(k => macros[k]).ToArray();
                    return Ok(a, ms);
                case FN.SET_macro_all:
                    var ma = In<StructMsg.macro_all>(q);
                    if (ma.MacroNumber == null || ma.MacroData == null || ma.MacroNumber.Length != ma.MacroData.Length || ma.MacroNumber.Any(k => !macros.ContainsKey(k)))
                        return Fail(a, -1, "macro numbers must be known variables, one value each");
                    for (int i = 0; i < ma.MacroNumber.Length; i++) macros[ma.MacroNumber[i]] = ma.MacroData[i];
                    return Ok(a);
                case FN.GET_macro_single:
                    var m1 = In<StructMsg.macro_single>(q);
                    if (!macros.ContainsKey(m1.MacroNumber)) return Fail(a, -1, "no macro variable #" + m1.MacroNumber);
                    m1.MacroData = macros[m1.MacroNumber];
                    return Ok(a, m1);
                case FN.SET_macro_single:
                    m1 = In<StructMsg.macro_single>(q);
                    if (!macros.ContainsKey(m1.MacroNumber)) return Fail(a, -1, "no macro variable #" + m1.MacroNumber);
                    macros[m1.MacroNumber] = m1.MacroData;
                    return Ok(a);

                case FN.GET_nc_mem_list:
                case FN.GET_nc_ftp_list:
                    var nl = In<StructMsg.nc_list>(q);
                    var dir = Folder(q.CallFunctionName == FN.GET_nc_mem_list, nl.FolderPath);
                    nl.NcList = !Directory.Exists(dir) ? new string[0][] : new DirectoryInfo(dir).GetFiles().OrderBy(f => f.Name)
                        .Select(f => new[] { f.Name, f.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"), f.Length.ToString() }).ToArray();
                    return Ok(a, nl);
                case FN.GET_nc_mem_code:
                case FN.GET_nc_ftp_code:
                    var nc = In<StructMsg.nc_code>(q);
                    var file = Path.Combine(Folder(q.CallFunctionName == FN.GET_nc_mem_code, nc.FolderPath), Path.GetFileName(nc.NcName ?? ""));
                    if (!File.Exists(file)) return Fail(a, -1, "no NC program " + nc.NcName);
                    nc.NcCode = File.ReadAllText(file);
                    return Ok(a, nc);
                case FN.UPLOAD_nc_mem:
                case FN.UPLOAD_nc_ftp:
                    nc = In<StructMsg.nc_code>(q);
                    bool mem = q.CallFunctionName == FN.UPLOAD_nc_mem;
                    if (string.IsNullOrEmpty(Path.GetFileName(nc.NcName ?? ""))) return Fail(a, -1, "NC program needs a name");
                    if (mem && MemUsed() + (nc.NcCode ?? "").Length > MemCapacity) return Fail(a, -1, "NC memory full");
                    dir = Folder(mem, nc.FolderPath);
                    Directory.CreateDirectory(dir);
                    File.WriteAllText(Path.Combine(dir, Path.GetFileName(nc.NcName)), nc.NcCode ?? "");
                    return Ok(a);
                case FN.DEL_nc_mem:
                case FN.DEL_nc_ftp:
                    var nn = In<StructMsg.NcName>(q);
                    file = Path.Combine(Folder(q.CallFunctionName == FN.DEL_nc_mem, nn.FolderPath), Path.GetFileName(nn.Name ?? ""));
                    if (!File.Exists(file)) return Fail(a, -1, "no NC program " + nn.Name);
                    if (running && Path.GetFileName(file) == MainProg) return Fail(a, -1, nn.Name + " is running");
                    File.Delete(file);
                    return Ok(a);
                case FN.GET_nc_pointer:
                    return Ok(a, new StructMsg.NcPointer { BlkPointer = running ? Pointer(now) : 0 });
                case FN.GET_nc_current_block:
                    var lines = MainLines();
                    int p = running ? Pointer(now) : 0;
                    return Ok(a, new StructMsg.nc_current_block { Block = lines.Skip(p).Take(3).ToArray() });
                case FN.GET_nc_freespace:
                    return Ok(a, new StructMsg.nc_freespace { FreeSpace = (int)((MemCapacity - MemUsed()) * 100 / MemCapacity) });
                case FN.SET_nc_main:
                    nn = In<StructMsg.NcName>(q);
                    if (!File.Exists(Path.Combine(Folder(true, nn.FolderPath), Path.GetFileName(nn.Name ?? "")))) return Fail(a, -1, "no NC program " + nn.Name + " in memory");
                    MainProg = CurProg = Path.GetFileName(nn.Name); mainSince = now;
                    return Ok(a);
                case FN.UPLOAD_nc_mdi:
                    nc = In<StructMsg.nc_code>(q);
                    if (running) return Fail(a, -1, "MDI refused while running");
                    CurProg = "MDI";
                    return Ok(a);

                case FN.GET_param_max:
                    return Ok(a, new StructMsg.param_max { MaxNumber = ParamMax });
                case FN.GET_param_data:
                    var sn = In<StructMsg.param_search_number>(q);
                    if (sn.ParamStart < 1 || sn.ParamEnd > ParamMax || sn.ParamStart > sn.ParamEnd || sn.ParamEnd - sn.ParamStart >= 1000) return Fail(a, -1, "parameter numbers out of range");
                    return Ok(a, (object)Enumerable.Range(sn.ParamStart, sn.ParamEnd - sn.ParamStart + 1)
                        .Select(n => prms.ContainsKey(n) ? prms[n] : new StructMsg.param_data { ParamNumber = n, ParamType = 3, ParamDataI = new[] { 0 } }).ToArray());
                case FN.SET_param_data:
                    var pa = In<StructMsg.param_data[]>(q);
                    if (pa == null || pa.Any(x => x.ParamNumber < 1 || x.ParamNumber > ParamMax)) return Fail(a, -1, "parameter numbers out of range");
                    foreach (var x in pa) prms[x.ParamNumber] = x;
                    return Ok(a);
                case FN.GET_plc_status:
                    var st = In<StructMsg.plc_status>(q);
                    if (!plc.ContainsKey(st.Addr ?? "") || st.PlcStart < 0 || st.PlcEnd >= 1000 || st.PlcStart > st.PlcEnd) return Fail(a, -1, "no PLC range " + st.Addr + st.PlcStart + ".." + st.PlcEnd);
                    var v = plc[st.Addr].Skip(st.PlcStart).Take(st.PlcEnd - st.PlcStart + 1).ToArray();
                    st.PlcDataB = v.Select(x => (byte)x).ToArray(); st.PlcDataS = v.Select(x => (short)x).ToArray();
                    st.PlcDataI = v.Select(x => (int)x).ToArray(); st.PlcDataD = v;
                    st.PlcType = 1;
                    return Ok(a, st);
                case FN.SET_plc_status:
                    st = In<StructMsg.plc_status>(q);
                    var data = st.PlcDataD ?? st.PlcDataI?.Select(x => (double)x).ToArray() ?? st.PlcDataS?.Select(x => (double)x).ToArray() ?? st.PlcDataB?.Select(x => (double)x).ToArray();
                    if (!plc.ContainsKey(st.Addr ?? "") || data == null || st.PlcStart < 0 || st.PlcStart + data.Length > 1000) return Fail(a, -1, "no PLC range " + st.Addr + st.PlcStart);
                    Array.Copy(data, 0, plc[st.Addr], st.PlcStart, data.Length);
                    return Ok(a);
                case FN.GET_plc_ver:
                    return Ok(a, new StructMsg.plc_ver { Version = "1.0", Date = powerOn.ToString("yyyy-MM-dd"), Designed = Box });
                case FN.GET_plc_addr:
                    var pad = In<StructMsg.plc_addr>(q);
                    var keys = string.IsNullOrEmpty(pad.Addr) ? plc.Keys.ToArray() : plc.Keys.Where(k => k == pad.Addr).ToArray();
                    if (keys.Length == 0) return Fail(a, -1, "no PLC address " + pad.Addr);
                    pad.Addr = string.Join(",", keys); pad.PlcStart = keys.Select(k => 0).ToArray(); pad.PlcEnd = keys.Select(k => plc[k].Length - 1).ToArray();
                    return Ok(a, pad);

                case FN.GET_ni9233_physical_channels:
                    return Ok(a, new StructMsg.NI9233_PhysicalChannels { Channels = new string[0] });
                case FN.START_ni9233_get_data:
                    a = Fail(a, -1, "no NI 9233 module found for channel '" + In<StructMsg.NI9233_Param>(q).PhysicalChannel + "'");
                    niError = a.SkyExceptionRet;
                    return a;
                case FN.GET_ni9233_spectrum_data:
                    a = Fail(a, -1, "NI 9233 acquisition is not running");
                    niError = a.SkyExceptionRet;
                    return a;
                case FN.STOP_ni9233_get_data:
                case FN.CHECK_ni9233_running:
                case FN.DISCONNECT_cam:
                case FN.CHECK_cam_running:
                case FN.CLOSE_rs232:
                case FN.CHECK_rs232_data_received:
                    a = Ok(a); a.bRet = false;
                    return a;
                case FN.GET_ni9233_error:
                    a.SkyExceptionRet = niError;
                    return a;
                case FN.GET_rs232_status:
                    return Ok(a, (object)new StructMsg.RS232_Param[0]);
                case FN.OPEN_rs232:
                case FN.SET_rs232:
                case FN.GET_rs232_data_received:
                    a = Fail(a, -1, "no serial port with index " + In<int>(q));
                    rsError = a.SkyExceptionRet;
                    return a;
                case FN.GET_rs232_error:
                    a.SkyExceptionRet = rsError;
                    return a;
                case FN.CONNECT_cam:
                    a = Fail(a, -1, "no video device " + In<StructMsg.Camera_Param>(q).VideoDevice);
                    camError = a.SkyExceptionRet;
                    return a;
                case FN.GET_cam_image:
                    a = Fail(a, -1, "camera is not connected");
                    camError = a.SkyExceptionRet;
                    return a;
                case FN.GET_cam_error:
                    a.SkyExceptionRet = camError;
                    return a;

                case FN.GET_utilization_single_time:
                    var ut = In<StructMsg.Utilization>(q);
                    if (ut.EndDate <= ut.StDate) return Fail(a, -1, "end date must follow start date");
                    return Ok(a, Utilization(ut));
                case FN.GET_utilization_single_total:
                    ut = In<StructMsg.Utilization>(q);
                    ut.StDate = powerOn; ut.EndDate = now;
                    return Ok(a, Utilization(ut));
                case FN.GET_utilization_single_list:
                    var ul = In<StructMsg.Utilization_List>(q);
                    if (ul.EndDate < ul.StDate) return Fail(a, -1, "end date must follow start date");
                    ul.ListData = UtilizationDays(ul.StDate, ul.EndDate);
                    return Ok(a, ul);
                case FN.GET_utilization_single_all:
                    ut = In<StructMsg.Utilization>(q);
                    ul = In<StructMsg.Utilization_List>(q, 1);
                    if (ut.EndDate <= ut.StDate) return Fail(a, -1, "end date must follow start date");
                    ul.MachineName = ut.MachineName; ul.StDate = ut.StDate; ul.EndDate = ut.EndDate;
                    ul.ListData = UtilizationDays(ut.StDate, ut.EndDate);
                    return Ok(a, Utilization(ut), ul);

                case FN.GET_maint_count:
                    return Ok(a, new StructMsg.total_count { Count = (short)maint.Count });
                case FN.GET_maint_title:
                    return Ok(a, new StructMsg.Maint_Title { Title = new[] { "ItemName", "UseTime", "LifeTime", "PlcNode", "Spec", "Supplier", "Contact", "Telephone" } });
                case FN.GET_maint_all:
                    return Ok(a, new StructMsg.Maint_All
                    {
                        ItemName = maint.Select(x => x.ItemName).ToArray(), UseTime = maint.Select(x => x.UseTime).ToArray(), LifeTime = maint.Select(x => x.LifeTime).ToArray(),
                        PlcNode = maint.Select(x => x.PlcNode).ToArray(), Spec = maint.Select(x => x.Spec).ToArray(), Supplier = maint.Select(x => x.Supplier).ToArray(),
                        Contact = maint.Select(x => x.Contact).ToArray(), Telephone = maint.Select(x => x.Telephone).ToArray()
                    });
                case FN.GET_maint_all_time:
                    return Ok(a, new StructMsg.Maint_All_Time { ItemName = maint.Select(x => x.ItemName).ToArray(), UseTime = maint.Select(x => x.UseTime).ToArray(), LifeTime = maint.Select(x => x.LifeTime).ToArray() });
                case FN.GET_maint_single:
                    return Get(a, maint, x => x.ItemName, In<StructMsg.Maint_Single>(q).ItemName, x => x, "maintenance item");
                case FN.GET_maint_single_time:
                    return Get(a, maint, x => x.ItemName, In<StructMsg.Maint_Single_Time>(q).ItemName, x => new StructMsg.Maint_Single_Time { ItemName = x.ItemName, UseTime = x.UseTime, LifeTime = x.LifeTime }, "maintenance item");
                case FN.ADD_maint_single:
                case FN.SET_maint_single:
                    var msi = In<StructMsg.Maint_Single>(q);
                    string orig = q.CallFunctionName == FN.ADD_maint_single ? null : msi.Original_ItemName ?? "";
                    msi.Original_ItemName = msi.ItemName;
                    return Put(a, maint, x => x.ItemName, orig, msi, !string.IsNullOrEmpty(msi.ItemName), "maintenance item");
                case FN.DEL_maint_single:
                    return Change(a, maint, x => x.ItemName, In<StructMsg.Maint_ItemName>(q).Name, null, "maintenance item");
                case FN.SET_maint_single_zero:
                    return Change(a, maint, x => x.ItemName, In<StructMsg.Maint_ItemName>(q).Name, x => { x.UseTime = 0; return x; }, "maintenance item");
                case FN.SET_maint_single_usetime:
                    var mu = In<StructMsg.Maint_Single_UseTime>(q);
                    if (mu.UseTime < 0) return Fail(a, -1, "negative use time");
                    return Change(a, maint, x => x.ItemName, mu.ItemName, x => { x.UseTime = mu.UseTime; return x; }, "maintenance item");

                case FN.GET_toolmanage_count:
                    return Ok(a, new StructMsg.total_count { Count = (short)toolmanage.Count });
                case FN.GET_toolmanage_title:
                    return Ok(a, new StructMsg.Toolmanage_Title { Title = new[] { "ToolNo", "ToolType", "CycleTime", "LifeTime", "FeedRate", "SpindleSpeed", "WorkMaterial", "ToolMaterial", "Diameter", "ToolLength", "Supplier", "Contact", "Telephone" } });
                case FN.GET_toolmanage_all:
                    var t = toolmanage;
                    return Ok(a, new StructMsg.Toolmanage_All
                    {
                        ToolNo = t.Select(x => x.ToolNo).ToArray(), ToolType = t.Select(x => x.ToolType).ToArray(), CycleTime = t.Select(x => x.CycleTime).ToArray(),
                        LifeTime = t.Select(x => x.LifeTime).ToArray(), FeedRate = t.Select(x => x.FeedRate).ToArray(), SpindleSpeed = t.Select(x => x.SpindleSpeed).ToArray(),
                        WorkMaterial = t.Select(x => x.WorkMaterial).ToArray(), ToolMaterial = t.Select(x => x.ToolMaterial).ToArray(), Diameter = t.Select(x => x.Diameter).ToArray(),
                        ToolLength = t.Select(x => x.ToolLength).ToArray(), Supplier = t.Select(x => x.Supplier).ToArray(), Contact = t.Select(x => x.Contact).ToArray(), Telephone = t.Select(x => x.Telephone).ToArray()
                    });
                case FN.GET_toolmanage_all_time:
                    return Ok(a, new StructMsg.Toolmanage_All_Time { ToolNo = toolmanage.Select(x => x.ToolNo).ToArray(), CycleTime = toolmanage.Select(x => x.CycleTime).ToArray(), LifeTime = toolmanage.Select(x => x.LifeTime).ToArray() });
                case FN.GET_toolmanage_single:
                    return Get(a, toolmanage, x => x.ToolNo, In<StructMsg.Toolmanage_Single>(q).ToolNo, x => x, "managed tool");
                case FN.GET_toolmanage_single_time:
                    return Get(a, toolmanage, x => x.ToolNo, In<StructMsg.Toolmanage_Single_Time>(q).ToolNo, x => new StructMsg.Toolmanage_Single_Time { ToolNo = x.ToolNo, CycleTime = x.CycleTime, LifeTime = x.LifeTime }, "managed tool");
                case FN.ADD_toolmanage_single:
                case FN.SET_toolmanage_single:
                    var tm = In<StructMsg.Toolmanage_Single>(q);
                    int? origNo = q.CallFunctionName == FN.ADD_toolmanage_single ? (int?)null : tm.Original_ToolNo;
                    tm.Original_ToolNo = tm.ToolNo;
                    return Put(a, toolmanage, x => (int?)x.ToolNo, origNo, tm, tm.ToolNo > 0, "managed tool");
                case FN.DEL_toolmanage_single:
                    return Change(a, toolmanage, x => x.ToolNo, In<StructMsg.Toolmanage_ToolNo>(q).No, null, "managed tool");
                case FN.SET_toolmanage_single_zero:
                    return Change(a, toolmanage, x => x.ToolNo, In<StructMsg.Toolmanage_ToolNo>(q).No, x => { x.CycleTime = 0; return x; }, "managed tool");
                case FN.SET_toolmanage_single_cycletime:
                    var tc = In<StructMsg.Toolmanage_Single_CycleTime>(q);
                    if (tc.CycleTime < 0) return Fail(a, -1, "negative cycle time");
                    return Change(a, toolmanage, x => x.ToolNo, tc.ToolNo, x => { x.CycleTime = tc.CycleTime; return x; }, "managed tool");

                case FN.GET_ophis_count:
                    return Ok(a, new StructMsg.total_count { Count = (short)ophis.Count });
                case FN.GET_ophis_data:
                    var oh = In<StructMsg.OpHis_Data>(q);
                    if (oh.opNumber < 1 || oh.opNumber > ophis.Count) return Fail(a, -1, "no operation " + oh.opNumber);
                    return Ok(a, ophis[oh.opNumber - 1]);
                case FN.GET_diagnosis_data:
                    var load = Wave(running, busy, 20, 10);
                    return Ok(a, (object)axes.Select((x, i) => new StructMsg.Diagnosis_Data { DiagNumber = (short)(i + 1), DiagValue = load[i].ToString("0.0", CultureInfo.InvariantCulture), DiagType = 1, DiagName = "positioning", DiagAxes = (short)(i + 1) }).ToArray());
                case FN.GET_pmc_title:
                    return Ok(a, new StructMsg.PMC_Title { mtb = Box, machine = Name, type = axes.Length + " axis", prgno = No.ToString(), prgvers = "1.0", prgdraw = "", date = powerOn.ToString("yyyy-MM-dd"), design = Box, written = Box, remarks = "" });
            }
            return Fail(a, Relay.UnknownFunction, q.CallFunctionName + " is not served");
        }

        // ---- maintenance items (keyed by name) and managed tools (keyed by tool number) ----

        static Package Get<T, K>(Package a, List<T> list, Func<T, K> key, K k, Func<T, object> view, string what)
        {
            int i = list.FindIndex(x => Equals(key(x), k));
            return i < 0 ? Fail(a, -1, "no " + what + " " + k) : Ok(a, view(list[i]));
        }

        // adds (original == null) or replaces the entry with the original key; the new key must be valid and free
        static Package Put<T, K>(Package a, List<T> list, Func<T, K> key, K original, T item, bool valid, string what)
        {
            int i = original == null ? -1 : list.FindIndex(x => Equals(key(x), original));
            if (original != null && i < 0) return Fail(a, -1, "no " + what + " " + original);
            if (!valid || (!Equals(key(item), original) && list.Any(x => Equals(key(x), key(item))))) return Fail(a, -1, what + " needs a new key, not '" + key(item) + "'");
            if (i < 0) list.Add(item); else list[i] = item;
            return Ok(a, item);
        }

        // removes the entry (change == null) or changes it
        static Package Change<T, K>(Package a, List<T> list, Func<T, K> key, K k, Func<T, T> change, string what)
        {
            int i = list.FindIndex(x => Equals(key(x), k));
            if (i < 0) return Fail(a, -1, "no " + what + " " + k);
            if (change == null) list.RemoveAt(i); else list[i] = change(list[i]);
            return Ok(a);
        }

        // ---- state computed from the clock ----

        List<KeyValuePair<int, string>> Alarms()
        {
            var l = new List<KeyValuePair<int, string>>();
            var area = plc["A"];
            for (int i = 0; i < area.Length; i++)
                if (area[i] != 0) l.Add(new KeyValuePair<int, string>(1000 + i, "PLC alarm A" + i));
            foreach (var x in toolmanage)
                if (x.LifeTime > 0 && x.CycleTime >= x.LifeTime) l.Add(new KeyValuePair<int, string>(2000 + x.ToolNo, "tool T" + x.ToolNo + " life over"));
            return l;
        }

        static bool Due(StructMsg.Maint_Single x) { return x.LifeTime > 0 && x.UseTime >= x.LifeTime; }

        char State() { return Alarms().Count > 0 ? 'A' : MainProg != "" ? 'B' : 'I'; }

        void Refresh()
        {
            var now = DateTime.Now;
            char s = State();
            if (states[states.Count - 1].Value != s) states.Add(new KeyValuePair<DateTime, char>(now, s));
            var active = new HashSet<int>();
            foreach (var x in Alarms())
            {
                active.Add(x.Key);
                if (!activeAlarms.Contains(x.Key)) almHistory.Add(new[] { now.ToString("yyyy-MM-dd HH:mm:ss"), x.Key.ToString(), x.Value });
            }
            activeAlarms = active;
            var due = new HashSet<string>();
            for (int i = 0; i < maint.Count; i++)
                if (Due(maint[i]) && due.Add(maint[i].ItemName) && !dueItems.Contains(maint[i].ItemName))
                    msgHistory.Add(new[] { now.ToString("yyyy-MM-dd HH:mm:ss"), (i + 1).ToString(), "maintenance due: " + maint[i].ItemName });
            dueItems = due;
        }

        double Seconds(char s, DateTime from, DateTime to)
        {
            double sum = 0;
            for (int i = 0; i < states.Count; i++)
            {
                if (states[i].Value != s) continue;
                var st = states[i].Key > from ? states[i].Key : from;
                var en = i + 1 < states.Count ? states[i + 1].Key : DateTime.Now;
                if (en > to) en = to;
                if (en > st) sum += (en - st).TotalSeconds;
            }
            return sum;
        }

        int Parts(DateTime t) { return (int)(Seconds('B', powerOn, t) / CycleSeconds); }

        public StructMsg.Utilization Utilization(StructMsg.Utilization u)
        {
            u.BusyTotal = Math.Round(Seconds('B', u.StDate, u.EndDate), 1);
            u.IdleTotal = Math.Round(Seconds('I', u.StDate, u.EndDate), 1);
            u.AlarmTotal = Math.Round(Seconds('A', u.StDate, u.EndDate), 1);
            var end = u.EndDate < DateTime.Now ? u.EndDate : DateTime.Now;
            u.OffTotal = Math.Round(Math.Max(0, (end - u.StDate).TotalSeconds - u.BusyTotal - u.IdleTotal - u.AlarmTotal), 1);
            u.PartTotal = Math.Max(0, Parts(u.EndDate) - Parts(u.StDate));
            u.CycleTotal = (int)(u.PartTotal * CycleSeconds);
            return u;
        }

        string[][] UtilizationDays(DateTime from, DateTime to)
        {
            var days = new List<string[]>();
            for (var d = from.Date; d <= to.Date; d = d.AddDays(1))
            {
                var u = Utilization(new StructMsg.Utilization { StDate = d, EndDate = d.AddDays(1) });
                days.Add(new[] { d.ToString("yyyy-MM-dd"), u.PartTotal.ToString(), u.BusyTotal.ToString(CultureInfo.InvariantCulture), u.IdleTotal.ToString(CultureInfo.InvariantCulture), u.AlarmTotal.ToString(CultureInfo.InvariantCulture), u.OffTotal.ToString(CultureInfo.InvariantCulture) });
            }
            return days.ToArray();
        }

        int CurrentTool() { return toolmanage.Count == 0 ? 0 : toolmanage[Parts(DateTime.Now) % toolmanage.Count].ToolNo; }

        string[] MainLines()
        {
            var file = Path.Combine(Folder(true, ""), MainProg);
            return MainProg == "" || !File.Exists(file) ? new string[0] : File.ReadAllLines(file).Where(l => l.Trim() != "").ToArray();
        }

        int Pointer(DateTime now)
        {
            int n = MainLines().Length;
            return n == 0 ? 0 : (int)((now - mainSince).TotalSeconds * n / CycleSeconds) % n;
        }

        string Folder(bool mem, string folderPath)
        {
            return Path.Combine(ncFolder, mem ? "mem" : "ftp", (folderPath ?? "").Trim('/', '\\'));
        }

        long MemUsed()
        {
            var dir = Folder(true, "");
            return Directory.Exists(dir) ? new DirectoryInfo(dir).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length) : 0;
        }

        static int[] Hms(double seconds)
        {
            int s = (int)seconds;
            return new[] { s / 3600, s / 60 % 60, s % 60 };
        }

        double[] Wave(bool running, double busy, double bas, double amp)
        {
            return axes.Select((x, i) => running ? Math.Round(bas + amp * Math.Abs(Math.Sin(busy / 10 + i)), 1) : 0).ToArray();
        }

        static double Warm(double busy, double rise) { return Math.Round(25 + rise * (1 - Math.Exp(-busy / 1800)), 1); }

        static double[][] Copy(double[][] t) { return t.Select(r => (double[])r.Clone()).ToArray(); }

        static bool Fits(string[][] t, int cols) { return t != null && t.Length <= TableRows && t.All(r => r != null && r.Length == cols); }

        static bool Scope(string[][] t, int start, int end, out string[][] rows)
        {
            rows = null;
            if (start < 0 || end >= t.Length || start > end) return false;
            rows = t.Skip(start).Take(end - start + 1).ToArray();
            return true;
        }
    }
}
