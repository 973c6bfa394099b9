/*
 * Exposes a COM utility object to managed code as a runtime-callable class. Each extern member has
 * no managed body, so the runtime forwards every call to the COM object created for this class's
 * GUID. The same operations appear twice: once as public members of the dual interface, numbered
 * by dispatch ID, and once as explicit IFCUtil8070 implementations marked PreserveSig. A class or
 * dual-interface reference binds the public members, whose failing HRESULTs become exceptions. An
 * IFCUtil8070 reference binds the explicit ones, whose native results come back unchanged. No
 * state is kept on the managed side; every path, language, INI, version and status lookup happens
 * in the COM server.
 */
namespace Api8070
{
    /// <summary>
    /// ComImport makes a new expression create the COM object with the GUID below instead of a
    /// managed instance. ClassInterface value 0 (None) means no extra class interface is generated,
    /// so only the listed interfaces are exposed. TypeLibType value 2 (FCanCreate) marks the
    /// coclass as creatable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    [global::System.Runtime.InteropServices.Guid("34C31FE4-0A7D-4D2F-AFC8-DE42F2AABB81")]
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    public class CNC8070_UtilitiesClass : IFCDualUtil8070, CNC8070_Utilities, IFCUtil8070
   	{
    
        /// <summary>
        /// Dispatch IDs 1 to 19 number the dual-interface members in order, and late-bound callers
        /// invoke members by these IDs. Changing one stops it matching the server's dispatch table.
        /// The returned BSTR is copied into a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Get8070PathRemote([global::System.Runtime.InteropServices.In()] global::Api8070.PATH8070_T path8070);
        
        /// <summary>
        /// Takes the same PATH8070_T selector as Get8070PathRemote and returns a string the same
        /// way; only the COM method reached differs, with dispatch ID 2 instead of 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Get8070Path([global::System.Runtime.InteropServices.In()] global::Api8070.PATH8070_T path8070);
        
        /// <summary>
        /// TypeLibFunc value 64 is FHidden: the member is hidden from type-library browsers but
        /// still callable. Here bFreeDll is an int that defaults to 1. The public overload further
        /// down takes a bool that defaults to false, so the type of the third argument decides
        /// which overload is bound.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string LoadTex([global::System.Runtime.InteropServices.In()] int id, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szDllName, [global::System.Runtime.InteropServices.In()] int bFreeDll = 1);
        
        /// <summary>
        /// Hidden like most members here. Because there is no PreserveSig, a failing HRESULT
        /// surfaces as a COMException rather than as the int result.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(4)]
        public virtual extern int GetResourceHandle([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szDllSname);
        
        /// <summary>
        /// Reports the inch setting as an int for a channel number and a CNC_MODE_T pair. The
        /// IFCUtil8070 version returns bool instead.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(5)]
        public virtual extern int IsVisualizationInInches([global::System.Runtime.InteropServices.In()] int numcanal, [global::System.Runtime.InteropServices.In()] global::Api8070.CNC_MODE_T mode);
        
        /// <summary>
        /// Takes the same channel and mode pair as IsVisualizationInInches. Here bModoInches is an
        /// int; the public overload further down takes a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(6)]
        public virtual extern void PutVisualizationInInches([global::System.Runtime.InteropServices.In()] int numcanal, [global::System.Runtime.InteropServices.In()] global::Api8070.CNC_MODE_T mode, [global::System.Runtime.InteropServices.In()] int bModoInches);
        
        /// <summary>
        /// Takes no arguments. The int result comes straight from the server unless the HRESULT
        /// signals failure.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(7)]
        public virtual extern int GetTuneServiceLevel();
        
        /// <summary>
        /// The three shorts are In/Out refs: their current values are sent, and the server's values
        /// are copied back into the caller's variables. C# requires them to be assigned before the
        /// call. The int result is separate from the three version parts.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(8)]
        public virtual extern int GetCNCVersion([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref short pVersion, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref short pRevision, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref short pSubrevision);
        
        /// <summary>
        /// Uses the same In/Out pattern as GetCNCVersion, with day, month and year written back
        /// into the three shorts.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(9)]
        public virtual extern int GetCNCDate([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref short pDay, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref short pMonth, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref short pYear);
        
        /// <summary>
        /// Unlike most neighbours it is not hidden, so type-library browsers list it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(10)]
        public virtual extern int AreNewGraphicsActive();
        
        /// <summary>
        /// ReadIniFile, ReadStringIniFile, WriteStringIniFile and CloseIniFile all take the INI
        /// file name as their first argument, so that string names the file across the calls.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(11)]
        public virtual extern int ReadIniFile([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szNameIniFile);
        
        /// <summary>
        /// All four strings go across as BSTRs, including pDefault. The result comes back as a new
        /// managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(12)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ReadStringIniFile([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szIniName, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pSection, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pKey, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pDefault);
        
        /// <summary>
        /// Returns nothing, so here a failed write shows only as an exception. The PreserveSig void
        /// version reached through IFCUtil8070 gives the caller no status at all.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(13)]
        public virtual extern void WriteStringIniFile([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szIniName, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pSection, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pKey, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pValue);
        
        /// <summary>
        /// Takes the same file name used with ReadIniFile and the string read and write calls.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(14)]
        public virtual extern void CloseIniFile([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szIniName);
        
        /// <summary>
        /// Passes a DRIVE8070_T and returns a DRIVESTATUS8070_T by value, with no string marshaling
        /// involved.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(15)]
        public virtual extern global::Api8070.DRIVESTATUS8070_T UTIL8070_DriveStatus([global::System.Runtime.InteropServices.In()] global::Api8070.DRIVE8070_T drive);
        
        /// <summary>
        /// Visible and takes no arguments; the language string is copied from a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(16)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Get8070Language();
        
        /// <summary>
        /// The parameter is named szIniName here and szFileName in the IFCUtil8070 version. The
        /// name does not affect marshaling, since both are BSTRs.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [global::System.Runtime.InteropServices.DispId(17)]
        public virtual extern int IsUnicodeFile([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szIniName);
        
        /// <summary>
        /// Not hidden. nSimul is passed as a plain int alongside the text.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(18)]
        public virtual extern void WriteTxtInBlackBox([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pTxt, [global::System.Runtime.InteropServices.In()] int nSimul);
        
        /// <summary>
        /// codigoBuscado goes in by value, while infoText, infoFile and infobPopup are In/Out refs
        /// filled by the server. The two strings travel as BSTRs in both directions, so any text
        /// they hold before the call is also sent.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(19)]
        public virtual extern int error_to_txt([global::System.Runtime.InteropServices.In()] int codigoBuscado, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string infoText, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string infoFile, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref int infobPopup);
        
        /// <summary>
        /// The members from here on, apart from the public LoadTex and PutVisualizationInInches
        /// overloads, are explicit implementations reachable only through an IFCUtil8070 reference.
        /// PreserveSig keeps each native signature as written, so results return directly and no
        /// HRESULT is turned into an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string global::Api8070.IFCUtil8070.Get8070PathRemote(global::Api8070.PATH8070_T path8070);
        
        /// <summary>
        /// Takes the same PATH8070_T argument as the dual Get8070Path and differs only in the
        /// interface used and in error handling.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string global::Api8070.IFCUtil8070.Get8070Path(global::Api8070.PATH8070_T path8070);
        
        /// <summary>
        /// Public rather than explicit, so it overloads the dual LoadTex. For example, LoadTex(5,
        /// name, true) binds here, while LoadTex(5, name, 1) binds the int overload with its
        /// default of 1.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string LoadTex(int id, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szDllName, [global::System.Runtime.InteropServices.In()] bool bFreeDll = false);
        
        /// <summary>
        /// Returns the same handle as the dual GetResourceHandle, but as a raw int with no
        /// exception on failure.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern int global::Api8070.IFCUtil8070.GetResourceHandle([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szDllSname);
        
        /// <summary>
        /// Returns bool where the dual version returns int. The four-byte native value maps to
        /// false for zero and true for anything else.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern bool global::Api8070.IFCUtil8070.IsVisualizationInInches(int numcanal, global::Api8070.CNC_MODE_T mode);
        
        /// <summary>
        /// Public bool overload, sent as a four-byte value: nonzero for true, zero for false.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        public virtual extern void PutVisualizationInInches(int numcanal, global::Api8070.CNC_MODE_T mode, bool bModoInches);
        
        /// <summary>
        /// Returns the raw int, with no exception path.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern int global::Api8070.IFCUtil8070.GetTuneServiceLevel();
        
        /// <summary>
        /// Without In/Out attributes, these ref shorts still carry the server's values back to the
        /// caller.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern int global::Api8070.IFCUtil8070.GetCNCVersion(ref short pVersion, ref short pRevision, ref short pSubrevision);
        
        /// <summary>
        /// Fills the same three shorts as the dual GetCNCDate. The int result is returned
        /// unchecked.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern int global::Api8070.IFCUtil8070.GetCNCDate(ref short pDay, ref short pMonth, ref short pYear);
        
        /// <summary>
        /// Returns the raw int; a failed call raises no exception.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern int global::Api8070.IFCUtil8070.AreNewGraphicsActive();
        
        /// <summary>
        /// Returns the server's int as-is, so callers must interpret it themselves.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern int global::Api8070.IFCUtil8070.ReadIniFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szNameIniFile);
        
        /// <summary>
        /// Sends the same four BSTR strings as the dual version, with the result string returned
        /// directly.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string global::Api8070.IFCUtil8070.ReadStringIniFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szIniName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pSection, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pKey, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pDefault);
        
        /// <summary>
        /// The void PreserveSig signature gives the caller no indication of whether the write
        /// succeeded.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern void global::Api8070.IFCUtil8070.WriteStringIniFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szIniName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pSection, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pKey, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pValue);
        
        /// <summary>
        /// Closes by the same file name used for reading and writing, with no status returned.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern void global::Api8070.IFCUtil8070.CloseIniFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szIniName);
        
        /// <summary>
        /// Passes the drive value by value and returns the status unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern global::Api8070.DRIVESTATUS8070_T global::Api8070.IFCUtil8070.UTIL8070_DriveStatus(global::Api8070.DRIVE8070_T drive);
        
        /// <summary>
        /// Takes no arguments and returns the language string copied from a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string global::Api8070.IFCUtil8070.Get8070Language();
        
        /// <summary>
        /// Same check as the dual IsUnicodeFile, under the parameter name szFileName.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern int global::Api8070.IFCUtil8070.IsUnicodeFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szFileName);
        
        /// <summary>
        /// Passes text and nSimul exactly as the dual version does, but with no status or exception
        /// path.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern void global::Api8070.IFCUtil8070.WriteTxtInBlackBox([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pTxt, int nSimul);
        
        /// <summary>
        /// The refs here lack In/Out attributes, yet the two strings are BSTR refs and infobPopup
        /// is an int ref, so the server's values still reach the caller. The int result is returned
        /// unchecked.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        extern int global::Api8070.IFCUtil8070.error_to_txt(int codigoBuscado, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string infoText, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string infoFile, ref int infobPopup);
    }
}
