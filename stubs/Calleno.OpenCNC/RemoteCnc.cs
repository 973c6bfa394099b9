// Stands in for Calleno.OpenCNC.RemoteCnc, the vendor library's controller API over a link handle
// (RemoteOcApi.MULTITCPAddLink): the same areas as Cnc, of the simulated controller behind the link.
using System;

namespace Calleno.OpenCNC
{
    public static class RemoteCnc
    {
        static SimController L(IntPtr link) { return RemoteOcApi.Controller(link); }

        public class TLatheToolTable
        {
            public int Length { get { return SimController.LatheTools; } }
            public Cnc.TLatheTool GetLatheTool(IntPtr link, int id) { return new ToolTableArea(L(link)).Lathe[id]; }
            public void PutLatheTool(IntPtr link, Cnc.TLatheTool tool, int id, int axis, Cnc.ToolCompenstation what) { new ToolTableArea(L(link)).Lathe.PutLatheTool(tool, id, axis, what); }
        }

        public class TMillToolTable
        {
            public int Length { get { return SimController.MillTools; } }
            public Cnc.TMillTool GetMillTool(IntPtr link, int id) { return new ToolTableArea(L(link)).Mill[id]; }
            public void PutMillTool(IntPtr link, Cnc.TMillTool tool, int id, Cnc.ToolCompenstation what) { new ToolTableArea(L(link)).Mill.PutMillTool(tool, id, what); }
        }

        public class OPLogReader : Cnc.OPLogReader
        {
            public OPLogReader(IntPtr link) : base(L(link)) { }
        }

        public static class ToolTable
        {
            public static TLatheToolTable Lathe { get { return new TLatheToolTable(); } }
            public static TMillToolTable Mill { get { return new TMillToolTable(); } }
        }

        public static class State
        {
            public static int GetValue(IntPtr link, int no) { return new StateArea(L(link))[no]; }
            public static int[] Dump(IntPtr link, int start, int count) { return new StateArea(L(link)).Dump(start, count); }
            public static string CurrentMainProgram(IntPtr link) { return L(link).MainProgram; }
            public static string CurrentProgram(IntPtr link) { return L(link).MainProgram; }
        }

        public static class OptionProtect
        {
            public static string Model(IntPtr link) { return L(link).Model; }
            public static string Machine(IntPtr link) { return L(link).Machine; }
            public static string SerialNo(IntPtr link) { return L(link).SerialNo; }
            public static int getEnabledAxes(IntPtr link) { L(link); return SimController.AxisSlots; }
        }

        public static class Alarm
        {
            public static int PendingCount(IntPtr link) { return new AlarmArea(L(link)).PendingCount; }
            public static TAlarmInfo[] GetPending(IntPtr link) { return new AlarmArea(L(link)).GetPending(); }
            public static TAlarmInfo[] GetHistory(IntPtr link) { return new AlarmArea(L(link)).GetHistory(); }
        }

        public static class GlobalVar
        {
            public static object GetValue(IntPtr link, int no) { return L(link).GetGlobalVar(no); }
            public static void PutValue(IntPtr link, int no, double value) { new GlobalVarArea(L(link))[no] = value; }
            public static object[] Dump(IntPtr link, int start, int count) { return new GlobalVarArea(L(link)).Dump(start, count); }
        }

        public static class SystemVar
        {
            public static void PutValue(IntPtr link, int group, int no, double value) { L(link).PutSystemVar(group, no, value); }
            public static object[] Dump(IntPtr link, int group, int start, int count) { return new SystemVarArea(L(link)).Dump(group, start, count); }
        }

        public static class Param
        {
            public static int GetValue(IntPtr link, int no) { return new ParamArea(L(link))[no]; }
            /// <summary>0, or ErrorDataNumber (3) / ErrorData (5) for a number or value the schema refuses.</summary>
            public static int PutValue(IntPtr link, int no, int value) { return L(link).PutParam(no, value); }
            public static TParamSpec[] GetSchema(IntPtr link) { return new ParamArea(L(link)).GetSchema(); }
        }

        public static class DebugVar
        {
            public static int Length(IntPtr link) { return new IntArea(L(link), L(link).DebugVars).Length; }
            public static int[] Dump(IntPtr link, int start, int count) { return new IntArea(L(link), L(link).DebugVars).Dump(start, count); }
        }

        public static class RegistryVar
        {
            public static int GetValue(IntPtr link, int no) { return new RegistryVarArea(L(link))[no]; }
        }

        public static class WorkpieceFrame
        {
            public static TWorkpieceFrame GetWorkpieceFrame(IntPtr link, int no) { return new FrameArea(L(link))[no]; }
            public static void PutWorkpieceFrame(IntPtr link, int no, TWorkpieceFrame frame) { new FrameArea(L(link))[no] = frame; }
        }

        public static class PLC
        {
            public static class IBit
            {
                public static int Length(IntPtr link) { return new PlcArea(L(link)).IBit.Length; }
                public static byte[] Dump(IntPtr link, int start, int count) { return new PlcArea(L(link)).IBit.Dump(start, count); }
                public static void PutValue(IntPtr link, int no, byte value) { new PlcArea(L(link)).IBit[no] = value; }
            }
            public static class OBit
            {
                public static int Length(IntPtr link) { return new PlcArea(L(link)).OBit.Length; }
                public static byte[] Dump(IntPtr link, int start, int count) { return new PlcArea(L(link)).OBit.Dump(start, count); }
            }
            public static class CBit
            {
                public static int Length(IntPtr link) { return new PlcArea(L(link)).CBit.Length; }
                public static byte[] Dump(IntPtr link, int start, int count) { return new PlcArea(L(link)).CBit.Dump(start, count); }
                public static void PutValue(IntPtr link, int no, byte value) { new PlcArea(L(link)).CBit[no] = value; }
            }
            public static class SBit
            {
                public static int Length(IntPtr link) { return new PlcArea(L(link)).SBit.Length; }
                public static byte[] Dump(IntPtr link, int start, int count) { return new PlcArea(L(link)).SBit.Dump(start, count); }
                public static void PutValue(IntPtr link, int no, byte value) { new PlcArea(L(link)).SBit[no] = value; }
            }
            public static class ABit
            {
                public static int Length(IntPtr link) { return new PlcArea(L(link)).ABit.Length; }
                public static byte[] Dump(IntPtr link, int start, int count) { return new PlcArea(L(link)).ABit.Dump(start, count); }
            }
            public static class RRegister
            {
                public static int Length(IntPtr link) { return new PlcArea(L(link)).RRegister.Length; }
                public static int GetValue(IntPtr link, int no) { return new PlcArea(L(link)).RRegister[no]; }
                public static void PutValue(IntPtr link, int no, int value) { new PlcArea(L(link)).RRegister[no] = value; }
                public static int[] Dump(IntPtr link, int start, int count) { return new PlcArea(L(link)).RRegister.Dump(start, count); }
                public static string GetString(IntPtr link, int no) { return new PlcArea(L(link)).RRegister.GetString(no); }
            }
            public static class Timer
            {
                public static int Length(IntPtr link) { return new PlcArea(L(link)).Timer.Length; }
                public static TPlcTimer[] Dump(IntPtr link, int start, int count) { return new PlcArea(L(link)).Timer.Dump(start, count); }
            }
            public static class Counter
            {
                public static int Length(IntPtr link) { return new PlcArea(L(link)).Counter.Length; }
                public static TPlcCounter[] Dump(IntPtr link, int start, int count) { return new PlcArea(L(link)).Counter.Dump(start, count); }
            }
        }

        public static bool isConntected(IntPtr link) { return RemoteOcApi.Answers(link); }
        public static TVersionInfo[] GetVersionInfo(IntPtr link) { return L(link).Version; }
        public static string RemoteLookup(IntPtr link, string key) { return L(link).Lookup(key); }
        public static long GetCncFreeSpace(IntPtr link) { return L(link).FreeSpace; }
        public static string GetCncDirFiles(IntPtr link, string dir) { return L(link).ListNames(dir); }
        public static TMyFileInfo[] GetCncDirFilesInfo(IntPtr link, string dir) { return L(link).List(dir); }
        public static string LookupCncDirs(IntPtr link, string key) { return L(link).LookupDir(key); }
        public static string GetCncCurBlock(IntPtr link) { return L(link).CurrentBlock; }
    }
}
