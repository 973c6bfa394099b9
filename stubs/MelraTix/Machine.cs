// Stands in for the MelraTix CNC runtime (MelraTix.exe): one connected machine behind its plug-in port. It keeps the
// machine's state in memory (programs, offsets, coordinates, macros, tools, pockets, presets, maintenance items, managed
// tools, PLC words) and answers each API by the method named after its *XmlInput class, from that state and the clock
// (Timeline). Every SET_/Add_/DEL_/UPLOAD_ changes what the matching GET_ returns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using WebAccessCNC.Models;

namespace MelraTix
{
    public partial class Machine
    {
        static readonly string[] alarmTexts = { "主軸過熱 Spindle overheat", "潤滑油不足 Lube oil low", "刀具壽命到達 Tool life over", "門未關閉 Door open" };
        static readonly string[] messageTexts = { "工件完成 Cycle end, load next part", "請確認夾具 Check fixture" };

        readonly Timeline timeline;
        readonly DateTime started = DateTime.Now;
        readonly string[] axes;
        readonly ProgramStore memory = new ProgramStore(), ftp = new ProgramStore();
        readonly List<double[]> offsets = new List<double[]>();
        readonly List<KeyValuePair<string, double[]>> workCoords = new List<KeyValuePair<string, double[]>>();
        readonly SortedDictionary<int, double> macros = new SortedDictionary<int, double>();
        readonly List<string[]> tools = new List<string[]>(), pockets = new List<string[]>();
        readonly Dictionary<string, List<string[]>> presets = new Dictionary<string, List<string[]>>();
        readonly List<MaintData> maintItems = new List<MaintData>();
        readonly List<ToolManageData> managedTools = new List<ToolManageData>();
        readonly Dictionary<string, string> plcWords = new Dictionary<string, string>();
        readonly int partBase;

        public RuntimeSettings.MachineSetting Setting { get; }
        public int PlugInPort { get; set; }

        public Machine(RuntimeSettings.MachineSetting setting, int index)
        {
            Setting = setting;
            timeline = new Timeline(index);
            axes = index % 2 == 0 ? new[] { "X", "Y", "Z" } : new[] { "X", "Y", "Z", "B", "C" };
            partBase = 1000 * (index + 1);
            memory.Save("", "O0001", "O0001\nG90 G54 G00 X0 Y0\nS1200 M03\nG01 Z-5.0 F300\nG01 X50.0\nG01 Y50.0\nG00 Z50.0\nM30\n");
            memory.Save("", "O0002", "O0002\nG91 G28 Z0\nM30\n");
            ftp.Save("jobs", "PART100.NC", "%\nO0100\nG00 X10 Y10\nM30\n%\n");
            for (int i = 0; i < 4; i++) offsets.Add(new double[] { 100 + i * 10, 0, 5 + i, 0 });
            foreach (string name in new[] { "G54", "G55", "G56" }) workCoords.Add(new KeyValuePair<string, double[]>(name, new double[axes.Length]));
            for (int n = 100; n < 110; n++) macros[n] = 0;
            for (int t = 1; t <= 4; t++)
            {
                tools.Add(new[] { t.ToString(), "T" + t, (100 + t * 5).ToString(), (t * 2).ToString() });
                pockets.Add(new[] { t.ToString(), t.ToString(), "STD" });
            }
            presets["Preset1"] = new List<string[]> { new[] { "1", "0", "0" }, new[] { "2", "0", "0" } };
            maintItems.Add(new MaintData { ItemName = "Lube oil", UseTime = 0, LifeTime = 500, PlcNode = "R100", Spec = "ISO VG68" });
            managedTools.Add(new ToolManageData { ToolNo = 1, ToolType = "END MILL", LifeTime = 120, LifePartCount = 500, Diameter = 10, ToolLength = 100 });
        }

        Segment Now { get { return timeline.At(DateTime.Now); } }
        bool Running { get { return Now.Phase == Phase.Run; } }
        double Seconds { get { return (DateTime.Now - started).TotalSeconds; } }
        string MainProgram { get { return memory.List("").Select(f => f.Name).FirstOrDefault() ?? string.Empty; } }

        IEnumerable<Segment> Today() { return timeline.Segments(DateTime.Today, DateTime.Now); }

        static ApiException NotFound() { return new ApiException(ErrCodes.NotFound); }

        static IEnumerable<XElement> Rows(string name, IEnumerable<IEnumerable<object>> rows)
        {
            return rows.Select(r => new XElement(name, r.Select((v, i) => new XElement("C" + (i + 1), v))));
        }

        static List<string> Values(XElement request, string group)
        {
            XElement element = request.Descendants(group).FirstOrDefault();
            if (element == null || !element.Elements().Any()) throw new ApiException(ErrCodes.BadPara);
            return element.Elements().Select(e => e.Value).ToList();
        }

        // Replaces the row whose first column matches the request's first column.
        static void ReplaceRow(List<string[]> rows, List<string> values)
        {
            int i = rows.FindIndex(r => r[0] == values[0]);
            if (i < 0) throw NotFound();
            rows[i] = values.ToArray();
        }

        #region Information, status, codes, times, parts

        public void Information(InformationXmlOutput output)
        {
            output.Axes = (short)axes.Length;
            output.MaxAxes = 8;
            output.CncType = Setting.Controller;
            output.Series = Setting.CncType;
            output.NcVer = "MTX-" + Setting.Controller + "-1.0";
            output.InfoDataList.AddRange(axes.Select(a => new InformationXmlOutput.InformationData { AxisName = a }));
        }

        public void InformationHeid(InformationHeidXmlOutput output)
        {
            output.Axes = (short)axes.Length;
            output.Model = Setting.Controller;
            output.NcVer = "MTX-" + Setting.Controller + "-1.0";
            output.FCL = "01";
            output.PlcVer = plcVersion;
            output.InfoDataList.AddRange(axes.Select(a => new InformationHeidXmlOutput.InformationData { AxisName = a }));
        }

        public void Status(StatusXmlOutput output)
        {
            Segment now = Now;
            output.MainProg = MainProgram;
            output.CurProg = MainProgram;
            int lines = memory.List("").Select(f => f.Code.Split('\n').Length).FirstOrDefault();
            output.CurSeq = now.Phase == Phase.Run && lines > 0 ? 1 + (int)(DateTime.Now - now.CycleStart).TotalSeconds / 10 % lines : 0;
            output.Mode = now.Phase == Phase.Off ? "OFF" : "MEM";
            output.CncStatus = now.Phase == Phase.Run ? "START" : now.Phase == Phase.Off ? "OFF" : "STOP";
            output.Alarm = now.Phase == Phase.Alarm ? "ALARM" : "NONE";
            output.Emg = "NONE";
        }

        public void Position(PositionXmlOutput output)
        {
            double t = Seconds;
            double[] g54 = workCoords[0].Value;
            for (int i = 0; i < axes.Length; i++)
            {
                double mach = Running ? Math.Round(50 * Math.Sin(t / 20 + i), 3) : 0;
                output.PosDataList.Add(new PositionXmlOutput.PosData
                {
                    AxisName = axes[i],
                    Unit = i < 3 ? "mm" : "deg",
                    Mach = mach,
                    Abs = Math.Round(mach - g54[i], 3),
                    Rel = Math.Round(mach - g54[i], 3),
                    Dist = Running ? Math.Round(50 * Math.Sin((t + 1) / 20 + i) - mach, 3) : 0,
                });
            }
        }

        public void GCode(GCodeXmlOutput output)
        {
            foreach (string g in new[] { Running ? "G01" : "G00", "G17", "G90", "G94", "G21", "G40", "G49", workCoords[0].Key })
                output.GCodeList.Add(new GCodeXmlOutput.GCode { GData = g });
        }

        int CurrentTool { get { return 1 + (int)(Now.Cycle % tools.Count); } }

        public void OtherCode(OtherCodeXmlOutput output)
        {
            output.TCode = CurrentTool;
            output.HCode = CurrentTool;
            output.DCode = CurrentTool;
            output.MCode = Running ? 3 : 5;
            output.FCode = 300;
            output.SCode = 1200;
        }

        double ovFeed = 100, ovSpindle = 100;

        public void FeedSpindle(FeedSpindleXmlOutput output)
        {
            output.OvFeed = ovFeed;
            output.OvSpindle = ovSpindle;
            output.ActFeed = Running ? 300 * ovFeed / 100 : 0;
            output.ActSpindle = Running ? 1200 * ovSpindle / 100 : 0;
        }

        static void Split(double hours, out int h, out int m, out int s)
        {
            int total = (int)(hours * 3600);
            h = total / 3600;
            m = total / 60 % 60;
            s = total % 60;
        }

        double Hours(Phase phase) { return Today().Where(s => s.Phase == phase).Sum(s => s.Hours); }

        public void Time(TimeXmlOutput output)
        {
            int h, m, s;
            Split(Hours(Phase.Run) + Hours(Phase.Idle) + Hours(Phase.Alarm), out h, out m, out s);
            output.Power = new TimeXmlOutput.TimeData { Hour = h, Minute = m, Second = s };
            Split(Hours(Phase.Run) * 0.8, out h, out m, out s);
            output.Cutting = new TimeXmlOutput.TimeData { Hour = h, Minute = m, Second = s };
            Split(Running ? (DateTime.Now - Now.CycleStart).TotalHours : 0, out h, out m, out s);
            output.Cycle = new TimeXmlOutput.TimeData { Hour = h, Minute = m, Second = s };
            Split(Hours(Phase.Run), out h, out m, out s);
            output.Operation = new TimeXmlOutput.TimeData { Hour = h, Minute = m, Second = s };
        }

        public void TimeHeid(TimeHeidXmlOutput output)
        {
            int h, m, s;
            Split(Hours(Phase.Run), out h, out m, out s);
            output.MachineRunning = new TimeHeidXmlOutput.TimeData { Hour = h, Minute = m };
            output.SpindleRunning = new TimeHeidXmlOutput.TimeData { Hour = h, Minute = m };
            Split(Hours(Phase.Run) + Hours(Phase.Idle) + Hours(Phase.Alarm), out h, out m, out s);
            output.MachineUp = new TimeHeidXmlOutput.TimeData { Hour = h, Minute = m };
            Split(Seconds / 3600, out h, out m, out s);
            output.NcUp = new TimeHeidXmlOutput.TimeData { Hour = h, Minute = m };
        }

        int PartsToday { get { return Today().Sum(Timeline.Parts); } }

        public void PartCount(PartCountXmlOutput output) { output.PartCount = PartsToday; }

        public void PartTotal(PartTotalXmlOutput output) { output.PartTotal = partBase + PartsToday; }

        public void PartRequired(PartRequiredXmlOutput output) { output.PartRequired = 500; }

        #endregion

        #region Utilisation

        public void UtilToday(UtilTodayXmlOutput output)
        {
            List<Segment> today = Today().ToList();
            output.Util.MachineName = Setting.Name;
            output.Util.PartTotal = today.Sum(Timeline.Parts);
            output.Util.CycleTotal = today.Count(s => s.Phase == Phase.Run);
            output.Util.BusyTotal = today.Where(s => s.Phase == Phase.Run).Sum(s => s.Hours);
            output.Util.IdleTotal = today.Where(s => s.Phase == Phase.Idle).Sum(s => s.Hours);
            output.Util.AlarmTotal = today.Where(s => s.Phase == Phase.Alarm).Sum(s => s.Hours);
            output.Util.OffTotal = today.Where(s => s.Phase == Phase.Off).Sum(s => s.Hours);
        }

        public void UtilSingle(UtilSingleXmlInput input, UtilSingleXmlOutput output)
        {
            if (!DateTime.TryParse(input.Para.StDateTime, out DateTime from) || !DateTime.TryParse(input.Para.EndDateTime, out DateTime to) || to <= from)
                throw new ApiException(ErrCodes.BadPara);
            if (to > DateTime.Now) to = DateTime.Now;
            List<Segment> segments = timeline.Segments(from, to).ToList();
            output.Util.PartTotal = segments.Sum(Timeline.Parts);
            output.Util.CycleTotal = segments.Count(s => s.Phase == Phase.Run);
            output.Util.BusyTotal = segments.Where(s => s.Phase == Phase.Run).Sum(s => s.Hours);
            output.Util.IdleTotal = segments.Where(s => s.Phase == Phase.Idle).Sum(s => s.Hours);
            output.Util.AlarmTotal = segments.Where(s => s.Phase == Phase.Alarm).Sum(s => s.Hours);
            output.Util.OffTotal = segments.Where(s => s.Phase == Phase.Off).Sum(s => s.Hours);
            foreach (Segment s in segments)
                output.UtilList.Add(new UtilListData
                {
                    Status = s.Phase.ToString().ToUpperInvariant(),
                    StDateTime = s.Start.ToString("yyyy-MM-dd HH:mm:ss"),
                    EndDateTime = s.End.ToString("yyyy-MM-dd HH:mm:ss"),
                    TotalTime = s.Hours,
                    PartCount = Timeline.Parts(s),
                    NcName = s.Phase == Phase.Run ? MainProgram : string.Empty,
                    Alarm = s.Phase == Phase.Alarm ? AlarmText(s.Cycle) : string.Empty,
                });
        }

        #endregion

        #region Alarms and messages

        static string AlarmText(long cycle) { return alarmTexts[cycle % alarmTexts.Length]; }

        static int AlarmNumber(long cycle) { return 1000 + (int)(cycle % alarmTexts.Length); }

        // Alarm (or idle) phases of the last 24 hours, newest first.
        IEnumerable<Segment> Past(Phase phase)
        {
            return timeline.Segments(DateTime.Now.AddDays(-1), DateTime.Now).Where(s => s.Phase == phase).Reverse().Take(50);
        }

        public void CurrentAlarm(CurrentAlarmXmlOutput output)
        {
            Segment now = Now;
            output.IsAlarm = now.Phase == Phase.Alarm;
            if (output.IsAlarm)
                output.AlmDataList.Add(new CurrentAlarmXmlOutput.CurrentAlarmData { AlmClass = "M", AlmCode = AlarmNumber(now.Cycle).ToString(), AlmMsg = AlarmText(now.Cycle) });
        }

        public void CurrentAlarmHeid(CurrentAlarmHeidXmlOutput output)
        {
            Segment now = Now;
            output.IsAlarm = now.Phase == Phase.Alarm;
            if (output.IsAlarm)
                output.AlmDataList.Add(new CurrentAlarmHeidXmlOutput.CurrentAlarmData { ErrNumber = AlarmNumber(now.Cycle), ErrGroup = "OPERATING", ErrClass = "ERROR", ErrMsg = AlarmText(now.Cycle), ErrDescription = AlarmText(now.Cycle) });
        }

        public void HistoryAlarm(HistoryAlarmXmlOutput output)
        {
            foreach (Segment s in Past(Phase.Alarm))
                output.AlmHisDataList.Add(new HistoryAlarmXmlOutput.HistoryAlarmData { AlmClass = "M", AlmCode = AlarmNumber(s.Cycle).ToString(), AlmDate = s.Start.ToString("yyyy-MM-dd HH:mm:ss"), AlmMsg = AlarmText(s.Cycle) });
        }

        public void HistoryAlarmHeid(HistoryAlarmHeidXmlOutput output)
        {
            foreach (Segment s in Past(Phase.Alarm))
                output.AlmHisDataList.Add(new HistoryAlarmHeidXmlOutput.HistoryAlarmData { ErrNumber = AlarmNumber(s.Cycle), ErrGroup = "OPERATING", ErrClass = "ERROR", ErrMsg = AlarmText(s.Cycle), ErrDescription = AlarmText(s.Cycle), ErrDate = s.Start.ToString("yyyy-MM-dd HH:mm:ss") });
        }

        public void CurrentMessage(CurrentMessageXmlOutput output)
        {
            Segment now = Now;
            output.IsMsg = now.Phase == Phase.Idle;
            if (output.IsMsg)
            {
                output.MsgCode = (short)(2000 + now.Cycle % messageTexts.Length);
                output.MsgText = messageTexts[now.Cycle % messageTexts.Length];
            }
        }

        public void HistoryMessage(HistoryMessageXmlOutput output)
        {
            foreach (Segment s in Past(Phase.Idle))
                output.MsgHisDataList.Add(new HistoryMessageData { MsgCode = (short)(2000 + s.Cycle % messageTexts.Length), MsgDate = s.Start.ToString("yyyy-MM-dd HH:mm:ss"), MsgText = messageTexts[s.Cycle % messageTexts.Length] });
        }

        #endregion

        #region Servo and spindle

        double Load(int i) { return Running ? Math.Round(25 + 15 * Math.Abs(Math.Sin(Seconds / 7 + i)), 1) : 0; }

        double Temperature(double baseTemp) { return Math.Round(baseTemp + 10 * Hours(Phase.Run) / (1 + Hours(Phase.Run)), 1); }

        public void CurrentServo(CurrentServoXmlOutput output)
        {
            for (int i = 0; i < axes.Length; i++) output.AxisCurrentList.Add(new CurrentServoXmlOutput.AxisCurrent { Current = (int)(Load(i) / 5) });
        }

        public void ServoLoad(ServoLoadXmlOutput output)
        {
            for (int i = 0; i < axes.Length; i++) output.ServoLoadList.Add(new ServoLoadXmlOutput.ServoLoad { Load = (int)Load(i) });
        }

        public void ServoSpeed(ServoSpeedXmlOutput output)
        {
            for (int i = 0; i < axes.Length; i++)
                output.ServoSpeedList.Add(new ServoSpeedXmlOutput.ServoSpeed { Speed = Running ? (int)Math.Abs(2500 * Math.Cos(Seconds / 20 + i)) : 0 });
        }

        public void ServoTemp(ServoTempXmlOutput output)
        {
            for (int i = 0; i < axes.Length; i++) output.ServoTempList.Add(new ServoTempXmlOutput.ServoTemp { AxisTemp = Temperature(28 + i) });
        }

        public void SpindleLoad(SpindleLoadXmlOutput output) { output.Load = Load(axes.Length); }

        public void SpindleSpeed(SpindleSpeedXmlOutput output) { output.Speed = Running ? (int)(1200 * ovSpindle / 100) : 0; }

        public void SpindleTemp(SpindleTempXmlOutput output)
        {
            output.Temperature = new SpindleTempXmlOutput.SpindleTemp { Spindle1Temp = Temperature(32), Spindle2Temp = Temperature(30) };
        }

        #endregion

        #region Programs

        ProgramStore Store(BaseXmlInput input)
        {
            if (!input.API.Contains("FTP")) return memory;
            if (!Setting.IsFtp) throw new ApiException(ErrCodes.NotConnected);
            return ftp;
        }

        public void MemoryNcList(MemoryNcListXmlInput input, MemoryNcListXmlOutput output)
        {
            foreach (string folder in memory.Folders(input.Para.FolderPath))
                output.NcList.Add(new MemoryNcData { NcName = folder, FD = "D" });
            foreach (ProgramStore.NcFile f in memory.List(input.Para.FolderPath))
                output.NcList.Add(new MemoryNcData { NcName = f.Name, Size = Encoding.UTF8.GetByteCount(f.Code).ToString(), LastWriteTime = f.Time.ToString("yyyy-MM-dd HH:mm:ss"), Remark = f.Code.Split('\n')[0], FD = "F" });
        }

        public void FtpNcList(FtpNcListXmlInput input, FtpNcListXmlOutput output)
        {
            Store(input);
            foreach (string folder in ftp.Folders(input.Para.FolderPath))
                output.NcList.Add(new FtpNcData { NcName = folder, FD = "D" });
            foreach (ProgramStore.NcFile f in ftp.List(input.Para.FolderPath))
                output.NcList.Add(new FtpNcData { NcName = f.Name, Size = Encoding.UTF8.GetByteCount(f.Code), LastWriteTime = f.Time.ToString("yyyy-MM-dd HH:mm:ss"), FD = "F" });
        }

        public void DownloadNc(DownloadNcXmlInput input, DownloadNcXmlOutput output)
        {
            output.NcCode = Store(input).Find(input.Para.FolderPath, input.Para.NcName).Code;
        }

        // Resumed download: Token is the byte offset to send from; 1 KB per call.
        public void DownloadNcResume(DownloadNcResumeXmlInput input, DownloadNcResumeXmlOutput output)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(Store(input).Find(input.Para.FolderPath, input.Para.FileName).Code);
            if (input.Para.Token < 0 || input.Para.Token > bytes.Length) throw new ApiException(ErrCodes.BadPara);
            int count = Math.Min(1024, bytes.Length - input.Para.Token);
            output.TransferByte = Convert.ToBase64String(bytes, input.Para.Token, count);
            output.FileLength = bytes.Length;
            output.Token = input.Para.Token + count;
            output.IsFinished = output.Token >= bytes.Length;
        }

        public void UploadNc(UploadNcXmlInput input)
        {
            Store(input).Save(input.Para.FolderPath, input.Para.NcName, input.Para.NcCode);
        }

        public void DeleteNc(DeleteNcXmlInput input)
        {
            Store(input).Delete(input.Para.FolderPath, input.Para.NcName);
        }

        #endregion
    }
}
