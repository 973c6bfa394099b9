// Stands in for Calleno.OpenCNC.Cnc, the vendor library's in-process controller API: static areas
// (state words, PLC, variables, parameters, frames, tools, alarms...) of the controller that
// OcApiTCP.Connect selected, read and written in the simulated controller (SimController).
using System;
using System.Linq;

namespace Calleno.OpenCNC
{
    public static class Cnc
    {
        public enum ECncMode { ECncMode_NULL, ECncMode_EDIT, ECncMode_AUTO, ECncMode_MDI, ECncMode_JOG, ECncMode_INCJOG, ECncMode_MPG, ECncMode_HOME }
        public enum ECncStatus { CNC_NOTREADY, CNC_Ready, CNC_Start, CNC_FeedHold, CNC_Stop }
        public enum ToolCompenstation { G10L10, G10L11, G10L12, G10L13, T_LengthGeometry, T_LengthWear, T_RadiusGeometry, T_RadiusWear, T_ToolNose }

        public class TMillTool
        {
            public double RadiusGeometry, RadiusWear, LengthGeometry, LengthWear;
            internal TMillTool Copy() { return (TMillTool)MemberwiseClone(); }
        }

        public class TLatheTool
        {
            public double[] LengthWear, LengthGeometry;
            public double RadiusGeometry, RadiusWear;
            public short ToolNose;
            internal TLatheTool Copy()
            {
                TLatheTool t = (TLatheTool)MemberwiseClone();
                t.LengthWear = (double[])LengthWear.Clone();
                t.LengthGeometry = (double[])LengthGeometry.Clone();
                return t;
            }
        }

        public struct TOPLog
        {
            public DateTime Time;
            public string Text;
        }

        public class TMillToolTable
        {
            readonly SimController c;
            internal TMillToolTable(SimController c) { this.c = c; }
            public int Length { get { return SimController.MillTools; } }
            public TMillTool this[int id] { get { lock (c) return c.MillTable[id].Copy(); } }
            public void PutMillTool(TMillTool tool, int id, ToolCompenstation what)
            {
                lock (c)
                {
                    TMillTool t = c.MillTable[id];
                    switch (what)
                    {
                        case ToolCompenstation.G10L10: t.LengthGeometry = tool.LengthGeometry; break;
                        case ToolCompenstation.G10L11: t.LengthWear = tool.LengthWear; break;
                        case ToolCompenstation.G10L12: t.RadiusGeometry = tool.RadiusGeometry; break;
                        case ToolCompenstation.G10L13: t.RadiusWear = tool.RadiusWear; break;
                        default: throw new ArgumentException("not a mill compensation: " + what);
                    }
                }
            }
        }

        public class TLatheToolTable
        {
            readonly SimController c;
            internal TLatheToolTable(SimController c) { this.c = c; }
            public int Length { get { return SimController.LatheTools; } }
            public TLatheTool this[int id] { get { lock (c) return c.LatheTable[id].Copy(); } }
            public void PutLatheTool(TLatheTool tool, int id, int axis, ToolCompenstation what)
            {
                lock (c)
                {
                    TLatheTool t = c.LatheTable[id];
                    switch (what)
                    {
                        case ToolCompenstation.T_LengthWear: t.LengthWear[axis] = tool.LengthWear[axis]; break;
                        case ToolCompenstation.T_LengthGeometry: t.LengthGeometry[axis] = tool.LengthGeometry[axis]; break;
                        case ToolCompenstation.T_RadiusGeometry: t.RadiusGeometry = tool.RadiusGeometry; break;
                        case ToolCompenstation.T_RadiusWear: t.RadiusWear = tool.RadiusWear; break;
                        case ToolCompenstation.T_ToolNose: t.ToolNose = tool.ToolNose; break;
                        default: throw new ArgumentException("not a lathe compensation: " + what);
                    }
                }
            }
        }

        /// <summary>Reads the operation log from the newest entry backwards.</summary>
        public class OPLogReader
        {
            readonly SimController c;
            int m_read;
            public OPLogReader() : this(SimController.Global()) { }
            internal OPLogReader(SimController c) { this.c = c; }
            public int EstimateTotalCount { get { lock (c) return c.OpLog.Count - m_read; } }
            public TOPLog[] ReadNext(uint count)
            {
                lock (c)
                {
                    TOPLog[] r = Enumerable.Reverse(c.OpLog).Skip(m_read).Take((int)count).ToArray();
                    m_read += r.Length;
                    return r;
                }
            }
        }

        public static StateArea State { get { return new StateArea(SimController.Global()); } }
        public static PlcArea PLC { get { return new PlcArea(SimController.Global()); } }
        public static GlobalVarArea GlobalVar { get { return new GlobalVarArea(SimController.Global()); } }
        public static SystemVarArea SystemVar { get { return new SystemVarArea(SimController.Global()); } }
        public static ParamArea Param { get { return new ParamArea(SimController.Global()); } }
        public static IntArea DebugVar { get { SimController c = SimController.Global(); return new IntArea(c, c.DebugVars); } }
        public static RegistryVarArea RegistryVar { get { return new RegistryVarArea(SimController.Global()); } }
        public static FrameArea WorkpieceFrame { get { return new FrameArea(SimController.Global()); } }
        public static AlarmArea Alarm { get { return new AlarmArea(SimController.Global()); } }
        public static OptionArea OptionProtect { get { return new OptionArea(SimController.Global()); } }
        public static OptionArea Hardware { get { return new OptionArea(SimController.Global()); } }
        public static UseTimeArea UseTime { get { return new UseTimeArea(SimController.Global()); } }
        public static ToolTableArea ToolTable { get { return new ToolTableArea(SimController.Global()); } }
        public static TVersionInfo[] Version { get { return SimController.Global().Version; } }

        public static long GetCncFreeSpace() { return SimController.Global().FreeSpace; }
        public static string GetCncDirFiles(string dir) { return SimController.Global().ListNames(dir); }
        public static string LookupCncDirs(string key) { return SimController.Global().LookupDir(key); }

        public static void AssignMainProgram(string name, int block, int mode)
        {
            SimController.Global().AssignMainProgram(name);
        }
    }

    public sealed class StateArea
    {
        readonly SimController c;
        internal StateArea(SimController c) { this.c = c; }
        public int this[int no] { get { lock (c) return c.StateWords[no]; } }
        public int[] Dump(int start, int count) { lock (c) return c.StateWords.Skip(start).Take(count).ToArray(); }
        public Cnc.ECncMode CncMode { get { return (Cnc.ECncMode)this[5]; } }
        public Cnc.ECncStatus CncStatus { get { return (Cnc.ECncStatus)this[4]; } }
        public int CurrentLineno { get { return this[10]; } }
        public string CurrentMainProgram { get { return c.MainProgram; } }
        public string CurrentProgram { get { return c.MainProgram; } }
        /// <summary>Relative position of each axis ID (state words 141 on), in controller units.</summary>
        public IntArea RelativePosition { get { return new IntArea(c, c.StateWords, 141); } }
    }

    /// <summary>A run of int words: R registers, debug variables, or a window of the state words.</summary>
    public sealed class IntArea
    {
        readonly SimController c;
        readonly int[] a;
        readonly int offset;
        internal IntArea(SimController c, int[] a, int offset = 0) { this.c = c; this.a = a; this.offset = offset; }
        public int Length { get { return a.Length - 1; } }
        public int this[int no]
        {
            get { lock (c) return a[offset + no]; }
            set { lock (c) a[offset + no] = value; }
        }
        public int[] Dump(int start, int count) { lock (c) return a.Skip(offset + start).Take(count).ToArray(); }
        /// <summary>Text stored from register no on, four characters a register, up to a NUL.</summary>
        public string GetString(int no)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            lock (c)
                for (int i = no; i < a.Length; i++)
                    for (int b = 0; b < 4; b++)
                    {
                        char ch = (char)((a[i] >> (8 * b)) & 0xFF);
                        if (ch == 0) return sb.ToString();
                        sb.Append(ch);
                    }
            return sb.ToString();
        }
    }

    public sealed class ByteArea
    {
        readonly SimController c;
        readonly byte[] a;
        internal ByteArea(SimController c, byte[] a) { this.c = c; this.a = a; }
        public int Length { get { return a.Length - 1; } }
        public byte this[int no]
        {
            get { lock (c) return a[no]; }
            set { lock (c) a[no] = value; }
        }
        public byte[] Dump(int start, int count) { lock (c) return a.Skip(start).Take(count).ToArray(); }
    }

    public sealed class PlcArea
    {
        readonly SimController c;
        internal PlcArea(SimController c) { this.c = c; }
        public ByteArea IBit { get { return new ByteArea(c, c.IBits); } }
        public ByteArea OBit { get { return new ByteArea(c, c.OBits); } }
        public ByteArea CBit { get { return new ByteArea(c, c.CBits); } }
        public ByteArea SBit { get { return new ByteArea(c, c.SBits); } }
        public ByteArea ABit { get { return new ByteArea(c, c.ABits); } }
        public IntArea RRegister { get { return new IntArea(c, c.RRegs); } }
        public TimerArea Timer { get { return new TimerArea(c); } }
        public CounterArea Counter { get { return new CounterArea(c); } }
    }

    public sealed class TimerArea
    {
        readonly SimController c;
        internal TimerArea(SimController c) { this.c = c; }
        public int Length { get { return c.Timers.Length - 1; } }
        public TPlcTimer[] Dump(int start, int count) { lock (c) return c.Timers.Skip(start).Take(count).ToArray(); }
    }

    public sealed class CounterArea
    {
        readonly SimController c;
        internal CounterArea(SimController c) { this.c = c; }
        public int Length { get { return c.Counters.Length - 1; } }
        public TPlcCounter[] Dump(int start, int count) { lock (c) return c.Counters.Skip(start).Take(count).ToArray(); }
    }

    /// <summary>Macro (global) variables: a number never written reads as "VACANT".</summary>
    public sealed class GlobalVarArea
    {
        readonly SimController c;
        internal GlobalVarArea(SimController c) { this.c = c; }
        public object this[int no]
        {
            get { return c.GetGlobalVar(no); }
            set { lock (c) c.GlobalVars[no] = Convert.ToDouble(value); }
        }
        public object[] Dump(int start, int count) { return SimController.Dump(c.GetGlobalVar, start, count); }
    }

    public sealed class SystemVarArea
    {
        readonly SimController c;
        internal SystemVarArea(SimController c) { this.c = c; }
        public object this[int group, int no]
        {
            get { return c.GetSystemVar(group, no); }
            set { c.PutSystemVar(group, no, Convert.ToDouble(value)); }
        }
        public object[] Dump(int group, int start, int count) { return SimController.Dump(no => c.GetSystemVar(group, no), start, count); }
    }

    /// <summary>Parameters: a write outside the schema's bounds is refused and leaves the value.</summary>
    public sealed class ParamArea
    {
        readonly SimController c;
        internal ParamArea(SimController c) { this.c = c; }
        public int this[int no]
        {
            get { lock (c) return c.Params[no]; }
            set { c.PutParam(no, value); }
        }
        /// <summary>0, or ErrorDataNumber (3) / ErrorData (5) for a number or value the schema refuses.</summary>
        public int PutValue(int no, int value) { return c.PutParam(no, value); }
        public TParamSpec[] GetSchema() { lock (c) return c.Schema.ToArray(); }
    }

    public sealed class RegistryVarArea
    {
        readonly SimController c;
        internal RegistryVarArea(SimController c) { this.c = c; }
        public int this[int no] { get { int v; lock (c) return c.RegistryVars.TryGetValue(no, out v) ? v : 0; } }
    }

    public sealed class FrameArea
    {
        readonly SimController c;
        internal FrameArea(SimController c) { this.c = c; }
        public TWorkpieceFrame this[int no]
        {
            get { lock (c) return new TWorkpieceFrame { Origin = (double[])c.WorkFrames[no].Origin.Clone() }; }
            set { lock (c) { c.WorkFrames[no].Origin = (double[])value.Origin.Clone(); c.Log("Workpiece frame " + no); } }
        }
    }

    public sealed class AlarmArea
    {
        readonly SimController c;
        internal AlarmArea(SimController c) { this.c = c; }
        public int PendingCount { get { lock (c) return c.Pending.Count; } }
        public TAlarmInfo[] GetPending() { lock (c) return c.Pending.ToArray(); }
        public TAlarmInfo[] GetHistory() { lock (c) return c.History.ToArray(); }
    }

    public sealed class OptionArea
    {
        readonly SimController c;
        internal OptionArea(SimController c) { this.c = c; }
        public string Model { get { return c.Model; } }
        public string Machine { get { return c.Machine; } }
        public string SerialNo { get { return c.SerialNo; } }
        public string MainBoardPlatformName { get { return c.Model + " board"; } }
        public int getEnabledAxes() { return SimController.AxisSlots; }
    }

    public sealed class UseTimeArea
    {
        readonly SimController c;
        internal UseTimeArea(SimController c) { this.c = c; }
        public int Status { get { return c.UseStatus; } }
        public int TimeRemain { get { return c.UseRemain; } }
        public int TimeSet { get { return c.UseHours; } }
        public int TimeStart { get { return c.UseStartPacked; } }
    }

    public sealed class ToolTableArea
    {
        readonly SimController c;
        internal ToolTableArea(SimController c) { this.c = c; }
        public Cnc.TLatheToolTable Lathe { get { return new Cnc.TLatheToolTable(c); } }
        public Cnc.TMillToolTable Mill { get { return new Cnc.TMillToolTable(c); } }
    }
}
