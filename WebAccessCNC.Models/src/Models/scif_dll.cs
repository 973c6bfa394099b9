/*
 * Declares the entry points of the native scif library and the structs passed to them through
 * P/Invoke, along with two constants. Each struct uses sequential layout, so fields are laid out
 * in declaration order and must match the native definition field for field. Fixed-size byte
 * arrays are marshalled inline rather than as pointers. Most calls return an int code, and
 * View.SCIF_SUCCESS holds the value 1 for comparing against it.
 */
using System;
using System.Runtime.InteropServices;

namespace WebAccessCNC.Models
{
    /// <summary>
    /// LNC 控制器通訊函式庫(scif)的宣告
    /// </summary>
    public static class scif_dll
    {
        /// <summary>
        /// Library name without extension; the runtime resolves it to the platform's library file
        /// at the first call, so a missing library only shows up then, as DllNotFoundException.
        /// </summary>
        private const string DllName = "scif";

        public static class View
        {
            public const int SCIF_SUCCESS = 1;
        }

        public static class MyApi
        {
            public const uint SECURITYCODE = 0;
        }

        /// <summary>
        /// Passed by ref to scif_Init, so its fifteen uint fields must keep this order and type.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DLL_USE_SETTING
        {
            public uint SoftwareType;
            public uint TalkInfoNum;
            public uint MemSizeI;
            public uint MemSizeO;
            public uint MemSizeC;
            public uint MemSizeS;
            public uint MemSizeA;
            public uint MemSizeTT;
            public uint MemSizeCT;
            public uint MemSizeR;
            public uint MemSizeTS;
            public uint MemSizeTV;
            public uint MemSizeCS;
            public uint MemSizeCV;
            public uint MemSizeF;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct LOCAL_CONTROLLER_INFO
        {
            /// <summary>
            /// Marshalled as exactly 16 bytes inline, and Name as 32; they hold raw bytes, so
            /// turning them into text is left to the caller.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] IP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] Name;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct FTP_FILE
        {
            /// <summary>
            /// A 256-byte inline name buffer is followed by a uint size, so filesize sits right
            /// after those 256 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] filename;
            public uint filesize;
        }

        /// <summary>
        /// The setting struct is passed by reference as a pointer; timeout and securityCode are
        /// passed by value.
        /// </summary>
        [DllImport(DllName)] public static extern int scif_Init(ref DLL_USE_SETTING setting, uint timeout, uint securityCode);
        [DllImport(DllName)] public static extern void scif_Destroy();
        [DllImport(DllName)] public static extern int scif_LocalDetectControllers();
        /// <summary>
        /// info is passed by reference, so whatever the native side writes into it comes back to
        /// the caller.
        /// </summary>
        [DllImport(DllName)] public static extern int scif_LocalReadController(ushort index, ref LOCAL_CONTROLLER_INFO info);
        /// <summary>
        /// CharSet.Ansi marshals ip as a null-terminated ANSI string; serverIdx is a signed byte.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Ansi)] public static extern int scif_LocalConnectIP(sbyte serverIdx, string ip);
        [DllImport(DllName)] public static extern uint scif_GetTalkMsg(sbyte serverIdx, uint msgId);
        [DllImport(DllName)] public static extern int scif_StartCombineSet(sbyte serverIdx);
        [DllImport(DllName)] public static extern int scif_FinishCombineSet(sbyte serverIdx);
        /// <summary>
        /// The cmd_ calls take a byte cmdType, a server index, a start code and a count; the mem_
        /// reads below take only a server index and a code and return an int.
        /// </summary>
        [DllImport(DllName)] public static extern int scif_cmd_ClearAll(byte cmdType, sbyte serverIdx);
        [DllImport(DllName)] public static extern int scif_cmd_ReadR(byte cmdType, sbyte serverIdx, uint code, uint count);
        [DllImport(DllName)] public static extern int scif_cmd_ReadI(byte cmdType, sbyte serverIdx, uint code, uint count);
        [DllImport(DllName)] public static extern int scif_cmd_ReadO(byte cmdType, sbyte serverIdx, uint code, uint count);
        [DllImport(DllName)] public static extern int scif_cmd_ReadC(byte cmdType, sbyte serverIdx, uint code, uint count);
        [DllImport(DllName)] public static extern int scif_cmd_ReadS(byte cmdType, sbyte serverIdx, uint code, uint count);
        [DllImport(DllName)] public static extern int scif_cmd_ReadA(byte cmdType, sbyte serverIdx, uint code, uint count);
        [DllImport(DllName)] public static extern int scif_mem_ReadR(sbyte serverIdx, uint code);
        [DllImport(DllName)] public static extern int scif_mem_ReadI(sbyte serverIdx, uint code);
        [DllImport(DllName)] public static extern int scif_mem_ReadO(sbyte serverIdx, uint code);
        [DllImport(DllName)] public static extern int scif_mem_ReadC(sbyte serverIdx, uint code);
        [DllImport(DllName)] public static extern int scif_mem_ReadS(sbyte serverIdx, uint code);
        [DllImport(DllName)] public static extern int scif_mem_ReadA(sbyte serverIdx, uint code);
        /// <summary>
        /// Both bytes are passed by reference, so the native side can write into the caller's
        /// variables.
        /// </summary>
        [DllImport(DllName)] public static extern int scif_FtpCheckDone(ref byte ftpState, ref byte crcStatus);
        /// <summary>
        /// All three strings, including userName and password, are marshalled as ANSI.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Ansi)] public static extern int scif_FtpGetFileList2(byte filter, string fileNameFilter, string userName, string password);
        [DllImport(DllName)] public static extern int scif_FtpReadFileCount();
        [DllImport(DllName)] public static extern int scif_FtpReadFile(ushort index, ref FTP_FILE file);
    }
}
