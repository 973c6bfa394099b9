/*
 * Declares managed views of three COM dispatch interfaces and one delegate, so .NET code can reach
 * a COM server's utility services, its variable read, write and report services, and a
 * single-integer notification. The interfaces carry no code: ComImport makes the runtime forward
 * each call to the COM object behind a runtime callable wrapper. InterfaceType(2) means
 * dispatch-only, so each call goes through IDispatch::Invoke by its DispId instead of by vtable
 * slot. That makes every DispId, not member order or name, the contract with the server, and
 * renumbering one silently calls a different server method. Strings are marshalled as BSTRs and
 * object parameters as VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Api8070
{
    /// <summary>
    /// Dispatch-only interface whose one member, FixtureReport, has the same parameter list as
    /// IFixtureReport_FixtureReportEventHandler at the end of the file. TypeLibType(4096) is the
    /// dispatchable flag.
    /// </summary>
    [ComImport, TypeLibType(4096), Guid("B3840F87-EFBF-43AA-997C-CFAEE2D6ED42"), InterfaceType(2)]
    public interface IFixtureReport
    {
        /// <summary>
        /// DispId 1 is the number Invoke uses to reach this method.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FixtureReport(int iFixture);
    }

    /// <summary>
    /// Utility interface for paths, resource libraries, display units, version and date queries,
    /// ini files and error text. TypeLibType(4112) combines the dispatchable and hidden flags, so
    /// type-library browsers do not list it, but it can still be called.
    /// </summary>
    [Guid("FE2B1378-BB6B-4160-84AF-97C818B57B63"), ComImport, TypeLibType(4112), InterfaceType(2)]
    public interface IFCUtil8070
    {
        /// <summary>
        /// Both path getters take the same PATH8070_T selector and differ only in DispId. The
        /// returned BSTR is converted to a managed string.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string Get8070PathRemote(PATH8070_T path8070);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.BStr)]
        string Get8070Path(PATH8070_T path8070);
        
        /// <summary>
        /// bFreeDll defaults to false. C# bakes optional values into each call site, so changing
        /// the default here affects only callers that are recompiled.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)][DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        string LoadTex(int id, [MarshalAs(UnmanagedType.BStr)] string szDllName, [In] bool bFreeDll = false);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        int GetResourceHandle([MarshalAs(UnmanagedType.BStr)] string szDllSname);
        
        /// <summary>
        /// Read counterpart of PutVisualizationInInches; both take the same numcanal and mode pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        bool IsVisualizationInInches(int numcanal, CNC_MODE_T mode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void PutVisualizationInInches(int numcanal, CNC_MODE_T mode, bool bModoInches);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        int GetTuneServiceLevel();
        
        /// <summary>
        /// The three version parts come back through the ref shorts. C# requires callers to assign
        /// them before the call, and the int return value is separate from them.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetCNCVersion(ref short pVersion, ref short pRevision, ref short pSubrevision);
        
        /// <summary>
        /// Same pattern as GetCNCVersion: the day, month and year come back through ref shorts,
        /// separate from the int return value.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetCNCDate(ref short pDay, ref short pMonth, ref short pYear);
        
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AreNewGraphicsActive();
        
        /// <summary>
        /// ReadIniFile, ReadStringIniFile, WriteStringIniFile and CloseIniFile all take the ini
        /// file name as their first argument, which is the only value linking them across calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        int ReadIniFile([MarshalAs(UnmanagedType.BStr)] string szNameIniFile);
        
        /// <summary>
        /// pDefault is passed through as a BSTR. A null managed string marshals as a null BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        string ReadStringIniFile([MarshalAs(UnmanagedType.BStr)] string szIniName, [MarshalAs(UnmanagedType.BStr)] string pSection, [MarshalAs(UnmanagedType.BStr)] string pKey, [MarshalAs(UnmanagedType.BStr)] string pDefault);
        
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WriteStringIniFile([MarshalAs(UnmanagedType.BStr)] string szIniName, [MarshalAs(UnmanagedType.BStr)] string pSection, [MarshalAs(UnmanagedType.BStr)] string pKey, [MarshalAs(UnmanagedType.BStr)] string pValue);
        
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CloseIniFile([MarshalAs(UnmanagedType.BStr)] string szIniName);
        
        /// <summary>
        /// Takes a DRIVE8070_T and returns a DRIVESTATUS8070_T. Both are passed by value through
        /// Invoke.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        DRIVESTATUS8070_T UTIL8070_DriveStatus(DRIVE8070_T drive);
        
        [return: MarshalAs(UnmanagedType.BStr)][DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        string Get8070Language();
        
        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsUnicodeFile([MarshalAs(UnmanagedType.BStr)] string szFileName);
        
        /// <summary>
        /// nSimul is passed as a plain int next to the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(18)]
        void WriteTxtInBlackBox([MarshalAs(UnmanagedType.BStr)] string pTxt, int nSimul);
        
        /// <summary>
        /// infoText and infoFile are BSTRs passed by reference. Whatever the server writes into
        /// them replaces the caller's strings after the call, and infobPopup comes back the same
        /// way.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int error_to_txt(int codigoBuscado, [MarshalAs(UnmanagedType.BStr)] ref string infoText, [MarshalAs(UnmanagedType.BStr)] ref string infoFile, ref int infobPopup);
    }

    /// <summary>
    /// Variable access interface. Most members take an int h_var first, and OpenVariable is the
    /// member that turns a variable name into an int. ComConversionLoss marks that some
    /// type-library information could not be expressed in these managed signatures.
    /// </summary>
    [Guid("3CB73C62-66FE-49B7-9DCA-235F214B8E01"), ComImport, TypeLibType(4112), ComConversionLoss, InterfaceType(2)]
    public interface IFCVar8070
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OpenVariable([MarshalAs(UnmanagedType.BStr)] string namevar);
        
        /// <summary>
        /// Takes the same int that OpenVariable returns and has no result to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void CloseVariable(int h_var);
        
        /// <summary>
        /// size defaults to -1 at call sites that omit it. The server decides what that value
        /// selects.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string ReadTxt(int h_var, [In] int size = -1);
        
        /// <summary>
        /// The report group (OpenReport, HandleReport, GeneraReport, CloseReport, IsReport,
        /// IsReportOpened) shares the h_var argument. OpenReport returns API_RETVALUES_T, while
        /// CloseReport returns a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        API_RETVALUES_T OpenReport(int h_var);
        
        /// <summary>
        /// param2 travels as a VARIANT, so any COM-marshallable value may be passed.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool HandleReport(int h_var, int param1, [MarshalAs(UnmanagedType.Struct)] object param2);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void GeneraReport(int h_var);
        
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CloseReport(int h_var);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        bool IsReport(int h_var);
        
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsReportOpened(int hvar);
        
        /// <summary>
        /// The integer and decimal counts and the pad flag each come as a get and set pair on the
        /// same h_var.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetNIntegers(int h_var);
        
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetNIntegers(int h_var, int nIntegers);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        int GetNDecimals(int h_var);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        void SetNDecimals(int h_var, int nDecimals);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        bool GetPad(int h_var);
        
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetPad(int h_var, bool bPad);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
        bool IsWritable(int h_var);
        
        /// <summary>
        /// Returns a BSTR for an h_var, like ReadTxt, but under its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(17)]
        string SimulateRead(int h_var);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(18)]
        int GetVariableCount();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(19)]
        string GetVariableList();
        
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsValid(int h_var);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(21)]
        API_RETVALUES_T WriteTxt(int h_var, [MarshalAs(UnmanagedType.BStr)] string text);
        
        [DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetName(int h_var, [MarshalAs(UnmanagedType.BStr)] string namevar);
        
        /// <summary>
        /// Hidden (TypeLibFunc 64) variant of OpenReport that also hands the server a sink object,
        /// passed as a raw IDispatch pointer.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(64)]
        int OpenReport2(int h_var, [MarshalAs(UnmanagedType.IDispatch)] object pSink);
        
        /// <summary>
        /// index1 and index2 default to -1 here, but WriteInt requires them explicitly. A read with
        /// omitted indices therefore pairs with a write passing -1, -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(24)]
        int ReadInt(int h_var, [In] int index1 = -1, [In] int index2 = -1);
        
        [DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T WriteInt(int h_var, int newval, int index1, int index2);
        
        /// <summary>
        /// Unlike ReadInt and ReadVar, ReadDouble has no defaults, so both indices must always be
        /// given.
        /// </summary>
        [DispId(26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double ReadDouble(int h_var, int index1, int index2);
        
        [DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T WriteDouble(int h_var, double newval, int index1, int index2);
        
        /// <summary>
        /// Returns an unmanaged address instead of a marshalled value. The caller must copy the
        /// data out itself, for example with Marshal.Copy, using the same size.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(28)]
        IntPtr ReadBin(int h_var, int size);
        
        /// <summary>
        /// pOrig is a VARIANT passed by reference, so the server may replace the caller's object.
        /// size is a separate count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(29)]
        API_RETVALUES_T WriteBin(int h_var, [MarshalAs(UnmanagedType.Struct)] ref object pOrig, int size);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
        bool UpdateCache(int h_var);
        
        /// <summary>
        /// The int array is passed as a single ref int, and numH_vars gives how many handles the
        /// server should read.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(31)]
        string ReadTxtArray(ref int pH_vars, short numH_vars);
        
        [DispId(32), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetHexView(bool bHexView);
        
        /// <summary>
        /// GetStatusByte and GetSubstatusByte take the same lFullStatus value and each return one
        /// part of it as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(33)]
        int GetStatusByte(int lFullStatus);
        
        [DispId(34), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSubstatusByte(int lFullStatus);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(35)]
        string GetLastError();
        
        [DispId(36), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string GetAllVariablesListForced();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(37)]
        int GetAllVariableCount();
        
        /// <summary>
        /// The array read and write members take idArray and valuesArray as VARIANTs by reference.
        /// For reads, the server can fill valuesArray in place and the caller sees the new
        /// contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(38)]
        int ReadIntArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        
        [DispId(39), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int WriteIntArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(40)]
        int ReadDoubleArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        
        [DispId(41), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int WriteDoubleArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        
        [DispId(42), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DesconectarVariables();
        
        /// <summary>
        /// OpenReport2S and OpenReportS are hidden counterparts of OpenReport2 and OpenReport with
        /// their own DispIds.
        /// </summary>
        [TypeLibFunc(64), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(43)]
        int OpenReport2S(int h_var, [MarshalAs(UnmanagedType.IDispatch)] object pSink);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(44), TypeLibFunc(64)]
        API_RETVALUES_T OpenReportS(int h_var);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(45)]
        VARIABLETYPE_T GetVariableType(int h_var);
        
        /// <summary>
        /// Returns a VARIANT unwrapped to object, so the caller must check its runtime type, for
        /// example with GetVariableType. Indices default to -1 as in ReadInt.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(46)]
        object ReadVar(int h_var, [In] int index1 = -1, [In] int index2 = -1);
        
        /// <summary>
        /// newval is sent as a VARIANT. The indices have no defaults.
        /// </summary>
        [DispId(47), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T WriteVar(int h_var, [MarshalAs(UnmanagedType.Struct)] object newval, int index1, int index2);
        
        [DispId(48), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ReadVarArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(49)]
        int WriteVarArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(50)]
        bool AplicarTransfInches(int h_var);
        
        /// <summary>
        /// Same parameter list and return type as WriteInt, reached through DispId 51 instead of
        /// 25.
        /// </summary>
        [DispId(51), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ForceWriteInt(int h_var, int newval, int index1, int index2);
        
        /// <summary>
        /// Get and set pair for an int delay per h_var.
        /// </summary>
        [DispId(52), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetFilterDelay(int h_var);
        
        [DispId(53), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetFilterDelay(int h_var, int delay);
        
        [DispId(54), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AplicarTransfInchesEx(int h_var);
        
        /// <summary>
        /// Like IsReportOpened but also passes a sink object as IDispatch, matching OpenReport2.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(55)]
        bool IsReportOpened2(int hvar, [MarshalAs(UnmanagedType.IDispatch)] object pSink);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(56)]
        int BroadcastReport(int h_var);
        
        /// <summary>
        /// Writes doubles into the VARIANT valuesArray by reference for one h_var, with size as a
        /// separate count.
        /// </summary>
        [DispId(57), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ReadNDoubleArray(int h_var, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray, int size);
    }

    /// <summary>
    /// Delegate with the same int parameter as IFixtureReport.FixtureReport. ComVisible(false)
    /// keeps it out of any exported type library.
    /// </summary>
    [ComVisible(false)]
    public delegate void IFixtureReport_FixtureReportEventHandler(int iFixture);
}
