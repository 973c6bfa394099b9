// Stands in for the CNC controller that the vendor's Calleno.OpenCNC library talks to: one simulated
// controller per loopback host (axes, state words, PLC areas, variables, parameters with a schema,
// tool tables, workpiece frames, alarms, a file tree, use time, operation log). Every library call
// reads or changes this state; other hosts, and a controller that is powered off, do not answer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace Calleno.OpenCNC
{
    public sealed class SimController
    {
        public const int AxisSlots = 6, MillTools = 100, LatheTools = 100, Frames = 101;
        public const string Root = "C:\\CNC";
        const long Capacity = 64L * 1024 * 1024;

        static readonly Dictionary<string, SimController> s_hosts = new Dictionary<string, SimController>(StringComparer.OrdinalIgnoreCase);
        static string s_globalHost;

        /// <summary>Starts a fresh controller at a loopback host (replacing one already there).</summary>
        public static SimController PowerOn(string host)
        {
            lock (s_hosts) return s_hosts[host] = new SimController(host);
        }

        /// <summary>Switches the controller at host off: it stops answering.</summary>
        public static void PowerOff(string host)
        {
            lock (s_hosts) s_hosts[host] = null;
        }

        /// <summary>The controller answering at host, or null.</summary>
        internal static SimController Find(string host)
        {
            IPAddress ip;
            if (host == null || !(host.Equals("localhost", StringComparison.OrdinalIgnoreCase) || (IPAddress.TryParse(host, out ip) && IPAddress.IsLoopback(ip))))
                return null;
            lock (s_hosts)
            {
                SimController c;
                if (!s_hosts.TryGetValue(host, out c)) s_hosts[host] = c = new SimController(host);
                return c;
            }
        }

        internal static bool ConnectGlobal(string host)
        {
            s_globalHost = Find(host) == null ? null : host;
            return s_globalHost != null;
        }

        internal static void DisconnectGlobal() { s_globalHost = null; }

        /// <summary>The controller of the library's global connection (OcApiTCP.Connect).</summary>
        internal static SimController Global()
        {
            SimController c = Find(s_globalHost);
            if (c == null) throw new InvalidOperationException("OCAPI: not connected");
            return c;
        }

        readonly DateTime m_powerOn = DateTime.Now;
        internal readonly int[] StateWords = new int[400];
        internal readonly int[] Params = new int[10001];
        internal readonly List<TParamSpec> Schema = new List<TParamSpec>();
        internal readonly byte[] IBits = new byte[513], OBits = new byte[513], CBits = new byte[1025], SBits = new byte[513], ABits = new byte[257];
        internal readonly int[] RRegs = new int[4097];
        internal readonly TPlcTimer[] Timers = new TPlcTimer[257];
        internal readonly TPlcCounter[] Counters = new TPlcCounter[257];
        internal readonly int[] DebugVars = new int[257];
        internal readonly Dictionary<int, int> RegistryVars = new Dictionary<int, int>();
        internal readonly Dictionary<int, double> GlobalVars = new Dictionary<int, double>();
        internal readonly Dictionary<long, double> SystemVars = new Dictionary<long, double>();
        internal readonly TWorkpieceFrame[] WorkFrames = new TWorkpieceFrame[Frames];
        internal readonly Cnc.TMillTool[] MillTable = new Cnc.TMillTool[MillTools];
        internal readonly Cnc.TLatheTool[] LatheTable = new Cnc.TLatheTool[LatheTools];
        internal readonly List<TAlarmInfo> Pending = new List<TAlarmInfo>(), History = new List<TAlarmInfo>();
        internal readonly List<Cnc.TOPLog> OpLog = new List<Cnc.TOPLog>();
        readonly Dictionary<string, string> m_res = new Dictionary<string, string>();
        readonly Dictionary<string, KeyValuePair<byte[], DateTime>> m_files = new Dictionary<string, KeyValuePair<byte[], DateTime>>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> m_dirs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public string Model { get; private set; }
        public string Machine { get; private set; }
        public string SerialNo { get; private set; }
        public string MainProgram { get; private set; }
        public DateTime UseStart { get; private set; }
        public int UseHours { get; private set; }

        SimController(string host)
        {
            Model = "SIM-" + AxisSlots + "AX";
            Machine = "MILL";
            SerialNo = "SN" + (host.GetHashCode() & 0xFFFFFF).ToString("X6");
            MainProgram = "";
            UseStart = m_powerOn;
            UseHours = 720;
            string axes = "XYZ";
            for (int i = 0; i < axes.Length; i++)
            {
                Params[21 + i] = i + 1;            // axis correspondence
                Params[321 + i] = (i + 1) * 100;   // axis name: X, Y, Z
                Params[701 + i] = 1;               // axis group
                StateWords[261 + i] = 3;           // decimals of each axis
            }
            StateWords[4] = (int)Cnc.ECncStatus.CNC_Ready;
            StateWords[5] = (int)Cnc.ECncMode.ECncMode_AUTO;
            StateWords[12] = 3;
            StateWords[19] = 100;
            StateWords[21] = 100;
            AddSpec(21, 40, "Axis correspondence", 0, 16);
            AddSpec(221, 240, "Axis type", 0, 2);
            AddSpec(321, 340, "Axis name", 0, 9999);
            AddSpec(701, 720, "Axis group", 0, 4);
            AddSpec(1001, 1100, "Machine data", -99999999, 99999999);
            for (int i = 0; i < Frames; i++) WorkFrames[i].Origin = new double[AxisSlots];
            for (int i = 0; i < MillTools; i++) MillTable[i] = new Cnc.TMillTool();
            for (int i = 0; i < LatheTools; i++) LatheTable[i] = new Cnc.TLatheTool { LengthWear = new double[AxisSlots], LengthGeometry = new double[AxisSlots] };
            m_res["MMI::Alarm::Axis"] = " axis ";
            m_res["MMI::Alarm::The"] = "The ";
            m_res["MMI::Alarm::NcProgram"] = " NC program ";
            m_res["MMI::Alarm::Simulator"] = " simulator ";
            foreach (string d in new[] { "NcFiles", "System\\Ladder", "User", "Parameter", "Tmp\\NcFiles", "Tmp\\Ladder", "Tmp\\Parameter" })
                AddDir(Root + "\\" + d);
        }

        void AddSpec(int first, int last, string title, int lo, int hi)
        {
            for (int i = first; i <= last; i++) Schema.Add(new TParamSpec { No = i, Title = title + " " + (i - first + 1), LBound = lo, UBound = hi });
        }

        void AddDir(string dir)
        {
            for (; dir.Length > 0; dir = Parent(dir)) m_dirs.Add(dir);
        }

        static string Parent(string path)
        {
            int i = path.LastIndexOf('\\');
            return i <= 0 ? "" : path.Substring(0, i);
        }

        internal void Log(string text)
        {
            OpLog.Add(new Cnc.TOPLog { Time = DateTime.Now, Text = text });
        }

        #region alarms and resources
        public void SetResource(string key, string text)
        {
            lock (this) m_res[key] = text;
        }

        internal string Lookup(string key)
        {
            lock (this) { string s; return m_res.TryGetValue(key, out s) ? s : ""; }
        }

        /// <summary>Raises an alarm: it is pending until cleared.</summary>
        public void RaiseAlarm(EAlarmClassID classId, int alarmId, int objectId, string hint)
        {
            lock (this) Pending.Add(new TAlarmInfo { ClassID = classId, AlarmID = alarmId, ObjectID = objectId, HintText = hint, Time = DateTime.Now });
        }

        /// <summary>Clears pending alarms (reset): they move to the history.</summary>
        public void ResetAlarms()
        {
            lock (this) { History.AddRange(Pending); Pending.Clear(); }
        }
        #endregion

        #region parameters
        internal int PutParam(int no, int value)
        {
            lock (this)
            {
                if (no <= 0 || no >= Params.Length) return 3;   // ErrorDataNumber
                foreach (TParamSpec s in Schema)
                    if (s.No == no && (value < s.LBound || value > s.UBound)) return 5; // ErrorData
                Params[no] = value;
                Log("Param " + no + " = " + value);
                return 0;
            }
        }
        #endregion

        #region use time
        internal int UseStatus
        {
            get
            {
                if (UseHours <= 0) return 0;
                double left = UseRemain;
                return left <= 0 ? 3 : left < 24 ? 4 : 100;
            }
        }

        internal int UseRemain
        {
            get { return UseHours <= 0 ? 0 : (int)Math.Max(0, Math.Ceiling(UseHours - (DateTime.Now - UseStart).TotalHours)); }
        }

        internal int UseStartPacked
        {
            get { return ((UseStart.Year - 1990) << 24) | ((UseStart.Month - 1) << 20) | (UseStart.Day << 15); }
        }
        #endregion

        #region files
        internal static string Normalize(string path)
        {
            string p = path.Replace('/', '\\');
            if (!p.StartsWith("\\") && p.IndexOf(':') < 0) p = Root + "\\" + p;
            List<string> parts = new List<string>();
            foreach (string s in p.Split('\\'))
            {
                if (s == "..") { if (parts.Count > 1) parts.RemoveAt(parts.Count - 1); }
                else if (s != "." && (s != "" || parts.Count == 0)) parts.Add(s);
            }
            return string.Join("\\", parts);
        }

        internal string LookupDir(string key)
        {
            string d = Root + "\\" + key;
            lock (this) return m_dirs.Contains(d) ? d : null;
        }

        internal long FreeSpace
        {
            get { lock (this) return Capacity - m_files.Values.Sum(f => (long)f.Key.Length); }
        }

        internal void WriteFile(string path, byte[] data)
        {
            string p = Normalize(path);
            lock (this) { AddDir(Parent(p)); m_files[p] = new KeyValuePair<byte[], DateTime>(data, DateTime.Now); }
        }

        internal byte[] ReadFile(string path)
        {
            KeyValuePair<byte[], DateTime> f;
            lock (this) return m_files.TryGetValue(Normalize(path), out f) ? f.Key : null;
        }

        internal bool DeleteFile(string path)
        {
            string p = Normalize(path);
            lock (this)
            {
                if (!m_files.Remove(p)) return false;
                Log("Delete " + p);
                return true;
            }
        }

        /// <summary>Entries of a directory (sub-directories first), or null when it does not exist.</summary>
        internal TMyFileInfo[] List(string dir)
        {
            string d = Normalize(dir);
            lock (this)
            {
                if (!m_dirs.Contains(d)) return null;
                List<TMyFileInfo> list = new List<TMyFileInfo>();
                foreach (string s in m_dirs.Where(x => Parent(x).Equals(d, StringComparison.OrdinalIgnoreCase)).OrderBy(x => x))
                    list.Add(Info(s, 0, m_powerOn, 0x10));
                foreach (var f in m_files.Where(x => Parent(x.Key).Equals(d, StringComparison.OrdinalIgnoreCase)).OrderBy(x => x.Key))
                    list.Add(Info(f.Key, f.Value.Key.LongLength, f.Value.Value, 0x20));
                return list.ToArray();
            }
        }

        static TMyFileInfo Info(string path, long size, DateTime time, uint attr)
        {
            long ft = time.ToFileTimeUtc();
            TMyFileInfo i = new TMyFileInfo { cFileName = path.Substring(path.LastIndexOf('\\') + 1), nFileSizeHigh = (uint)(size >> 32), nFileSizeLow = (uint)size, dwFileAttributes = attr };
            i.ftLastWriteTime.dwHighDateTime = (int)(ft >> 32);
            i.ftLastWriteTime.dwLowDateTime = (int)ft;
            return i;
        }

        /// <summary>"dir|name|name..." listing, or null when the directory does not exist.</summary>
        internal string ListNames(string dir)
        {
            TMyFileInfo[] list = List(dir);
            if (list == null) return null;
            return Normalize(dir) + string.Concat(list.Select(f => "|" + f.cFileName));
        }

        /// <summary>Installs what the last transfers put under Tmp: NC files and ladders are moved in
        /// place, parameter files ("number=value" lines) are applied, software stays where it was sent.</summary>
        internal OcApiTCP.TModifyError Install(OcApiTCP.TModifyMethods method)
        {
            lock (this)
            {
                string tmp = Root + "\\Tmp\\";
                string area = method == OcApiTCP.TModifyMethods.TFILE_MODIFY ? "NcFiles" : method == OcApiTCP.TModifyMethods.TPLD_MODIFY ? "Ladder" : method == OcApiTCP.TModifyMethods.TPARM_MODIFY ? "Parameter" : null;
                if (area == null)
                {
                    Log("Install software");
                    return OcApiTCP.TModifyError.TME_NO_ERROR;
                }
                string[] sent = m_files.Keys.Where(k => k.StartsWith(tmp + area + "\\", StringComparison.OrdinalIgnoreCase)).ToArray();
                if (sent.Length == 0) return OcApiTCP.TModifyError.TME_NO_FILE;
                foreach (string k in sent)
                {
                    byte[] data = m_files[k].Key;
                    m_files.Remove(k);
                    string name = k.Substring(k.LastIndexOf('\\') + 1);
                    if (area == "Parameter")
                    {
                        foreach (string line in Encoding.ASCII.GetString(data).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string[] kv = line.Split('=');
                            int no, val;
                            if (kv.Length != 2 || !int.TryParse(kv[0], out no) || !int.TryParse(kv[1], out val) || PutParam(no, val) != 0)
                                return OcApiTCP.TModifyError.TME_FORMAT_ERROR;
                        }
                    }
                    else
                    {
                        WriteFile(area == "Ladder" ? Root + "\\System\\Ladder\\cnc.lad" : Root + "\\NcFiles\\" + name, data);
                    }
                    Log("Install " + name);
                }
                return OcApiTCP.TModifyError.TME_NO_ERROR;
            }
        }

        internal void AssignMainProgram(string name)
        {
            lock (this)
            {
                if (ReadFile(Root + "\\NcFiles\\" + name) == null) throw new ArgumentException("no such program: " + name);
                MainProgram = name;
                StateWords[10] = 0;
                Log("Main program " + name);
            }
        }

        internal string CurrentBlock
        {
            get
            {
                byte[] data = MainProgram == "" ? null : ReadFile(Root + "\\NcFiles\\" + MainProgram);
                if (data == null) return "";
                string[] lines = Encoding.ASCII.GetString(data).Split('\n');
                int n = StateWords[10];
                return n >= 0 && n < lines.Length ? lines[n].TrimEnd('\r') : "";
            }
        }
        #endregion

        internal TVersionInfo[] Version
        {
            get
            {
                Version v = typeof(SimController).Assembly.GetName().Version;
                return new[] { new TVersionInfo { nFileMajorPart = v.Major, nFileMinorPart = v.Minor, nFileBuildPart = v.Build, nFilePrivatePart = v.Revision } };
            }
        }

        internal uint KernelVersion
        {
            get { TVersionInfo v = Version[0]; return (uint)(v.nFileMajorPart << 16 | v.nFileMinorPart << 8 | v.nFileBuildPart); }
        }

        internal static object[] Dump(Func<int, object> get, int start, int count)
        {
            object[] r = new object[count];
            for (int i = 0; i < count; i++) r[i] = get(start + i);
            return r;
        }

        internal object GetGlobalVar(int no)
        {
            double v;
            lock (this) return GlobalVars.TryGetValue(no, out v) ? (object)v : "VACANT";
        }

        internal object GetSystemVar(int group, int no)
        {
            double v;
            lock (this) return SystemVars.TryGetValue(((long)group << 32) | (uint)no, out v) ? v : 0.0;
        }

        internal void PutSystemVar(int group, int no, double value)
        {
            lock (this) SystemVars[((long)group << 32) | (uint)no] = value;
        }
    }
}
