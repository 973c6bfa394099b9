// Stands in for the data types of the controller vendor's Calleno.OpenCNC library (alarm, file,
// parameter, PLC timer/counter, version and workpiece-frame records) and its resource map.
using System;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;

[assembly: AssemblyVersion("2.4.1.0")]

namespace Calleno.OpenCNC
{
    public enum EAlarmClassID
    {
        ALARM_NoAlarm, ALARM_Compiler, ALARM_COORD, ALARM_MACRO, ALARM_MOTION, ALARM_OPERATION, ALARM_PLC,
        ALARM_PLCHINT, ALARM_SPINDLE, ALARM_USERMSG, ALARM_SERVO, ALARM_YASKAWA, ALARM_CALLENO,
    }

    public struct TAlarmInfo
    {
        public EAlarmClassID ClassID;
        public int AlarmID;
        public int ObjectID;
        public string HintText;
        public DateTime Time;
    }

    public struct TMyFileInfo
    {
        public string cFileName;
        public uint nFileSizeHigh;
        public uint nFileSizeLow;
        public FILETIME ftLastWriteTime;
        public uint dwFileAttributes;
    }

    public struct TParamSpec
    {
        public int No;
        public string Title;
        public int LBound;
        public int UBound;
    }

    public struct TPlcTimer
    {
        public int Elapse;
        public int Setting;
        public short State;
    }

    public struct TPlcCounter
    {
        public int Count;
        public int Setting;
        public short State;
    }

    public struct TVersionInfo
    {
        public int nFileMajorPart;
        public int nFileMinorPart;
        public int nFileBuildPart;
        public int nFilePrivatePart;
    }

    public struct TWorkpieceFrame
    {
        public double[] Origin;
    }

    /// <summary>Text resources of the controller reached by the global connection.</summary>
    public static class ResMap
    {
        public static string RemoteLookup(string key)
        {
            return SimController.Global().Lookup(key);
        }
    }
}
