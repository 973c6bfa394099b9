/*
 * Declares two imported COM interfaces that let managed code call a native component:
 * IFCDualUtil8070 covers utility services such as paths, INI file access, version and date data,
 * language and error text, and IFCDualVar8070 covers named variables that are read, written and
 * reported on. Neither has a managed implementation; the runtime builds each call from the
 * interface Guid, the member order, the DispIds and the marshaling attributes. In IFCDualVar8070,
 * OpenVariable maps a BSTR name to an int, and most other members of that interface take an int
 * h_var of the same type.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x1040 combines FDual and FDispatchable, so the interface can be called through
    /// its vtable or late-bound through IDispatch by DispId. Because it is ComImport, the
    /// declaration order of members fixes the vtable slots; adding, removing or reordering a member
    /// shifts every later slot and sends calls to the wrong native function, and the Guid must
    /// match the native interface ID.
    /// </summary>
    [ComImport, Guid("E11BFF0B-AC2D-4E5E-B354-BAD17A902DFF"), TypeLibType((short) 0x1040)]
    public interface IFCDualUtil8070
    {
        /// <summary>
        /// InternalCall means there is no managed body and the runtime forwards the call to the COM
        /// object. Without PreserveSig, a failing HRESULT is thrown as an exception, and the
        /// declared return value is the native out-value. A returned BSTR is copied into a managed
        /// string and then freed by the marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get8070PathRemote([In] PATH8070_T path8070);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get8070Path([In] PATH8070_T path8070);
        /// <summary>
        /// TypeLibFunc 0x40 is FHidden, which hides the member from type library browsers but still
        /// leaves it callable. The default bFreeDll = 1 is compiled into each caller, so a C# call
        /// that omits it passes 1, and changing the default here affects only callers that are
        /// recompiled.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LoadTex([In] int id, [MarshalAs(UnmanagedType.BStr)] string szDllName, [In] int bFreeDll = 1);
        [TypeLibFunc((short) 0x40), DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        int GetResourceHandle([In, MarshalAs(UnmanagedType.BStr)] string szDllSname);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int IsVisualizationInInches([In] int numcanal, [In] CNC_MODE_T mode);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        void PutVisualizationInInches([In] int numcanal, [In] CNC_MODE_T mode, [In] int bModoInches);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7), TypeLibFunc((short) 0x40)]
        int GetTuneServiceLevel();
        /// <summary>
        /// In/Out ref shorts are passed as pointers: C# requires each variable to be assigned
        /// before the call, and any values the native side writes are visible to the caller
        /// afterwards, apart from the int return.
        /// </summary>
        [DispId(8), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCNCVersion([In, Out] ref short pVersion, [In, Out] ref short pRevision, [In, Out] ref short pSubrevision);
        [TypeLibFunc((short) 0x40), DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCNCDate([In, Out] ref short pDay, [In, Out] ref short pMonth, [In, Out] ref short pYear);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        int AreNewGraphicsActive();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(11)]
        int ReadIniFile([MarshalAs(UnmanagedType.BStr), In] string szNameIniFile);
        /// <summary>
        /// All four strings go in as BSTRs; a null managed string arrives as a null BSTR rather
        /// than an empty one.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadStringIniFile([MarshalAs(UnmanagedType.BStr), In] string szIniName, [In, MarshalAs(UnmanagedType.BStr)] string pSection, [In, MarshalAs(UnmanagedType.BStr)] string pKey, [In, MarshalAs(UnmanagedType.BStr)] string pDefault);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13), TypeLibFunc((short) 0x40)]
        void WriteStringIniFile([In, MarshalAs(UnmanagedType.BStr)] string szIniName, [MarshalAs(UnmanagedType.BStr), In] string pSection, [In, MarshalAs(UnmanagedType.BStr)] string pKey, [In, MarshalAs(UnmanagedType.BStr)] string pValue);
        [TypeLibFunc((short) 0x40), DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseIniFile([In, MarshalAs(UnmanagedType.BStr)] string szIniName);
        [TypeLibFunc((short) 0x40), DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        DRIVESTATUS8070_T UTIL8070_DriveStatus([In] DRIVE8070_T drive);
        /// <summary>
        /// DispIds run on from 15 in hex (0x10 is 16), and late-bound callers depend on each value
        /// staying unique and unchanged within the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get8070Language();
        [DispId(0x11), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int IsUnicodeFile([In, MarshalAs(UnmanagedType.BStr)] string szIniName);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        void WriteTxtInBlackBox([MarshalAs(UnmanagedType.BStr), In] string pTxt, [In] int nSimul);
        /// <summary>
        /// infoText and infoFile are In/Out BSTR references, so the native side may free the
        /// incoming strings and hand back new ones, which replace the caller's variables;
        /// infobPopup is updated the same way.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        int error_to_txt([In] int codigoBuscado, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string infoText, [MarshalAs(UnmanagedType.BStr), In, Out] ref string infoFile, [In, Out] ref int infobPopup);
    }

    /// <summary>
    /// Uses the same dual and dispatchable flags as IFCDualUtil8070 but has its own Guid, so it is
    /// queried and called as a separate COM interface.
    /// </summary>
    [Guid("AAA5D119-7C6D-4C6E-B4C1-9AF6BD5E69C1"), ComImport, TypeLibType((short) 0x1040)]
    public interface IFCDualVar8070
    {
        /// <summary>
        /// Returns an int for the given name; the other members of this interface accept that int
        /// type as h_var.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int OpenVariable([MarshalAs(UnmanagedType.BStr), In] string namevar);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void CloseVariable([In] int h_var);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadTxt([In] int h_var, [In] int size = -1);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        int OpenReport([In] int h_var);
        /// <summary>
        /// UnmanagedType.Struct on an object parameter passes it as a VARIANT, so the managed
        /// value's type sets the variant type; for example, a boxed int is sent as VT_I4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int HandleReport([In] int h_var, [In] int param1, [MarshalAs(UnmanagedType.Struct), In] object param2);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void GeneraReport([In] int h_var);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        int CloseReport([In] int h_var);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        int IsReport([In] int h_var);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        int IsReportOpened([In] int h_var);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        int GetNIntegers([In] int h_var);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void SetNIntegers([In] int h_var, [In] int nIntegers);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        int GetNDecimals([In] int h_var);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void SetNDecimals([In] int h_var, [In] int nDecimals);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int GetPad([In] int h_var);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPad([In] int h_var, int bPad);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        int IsWritable([In] int h_var);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SimulateRead([In] int h_var);
        [DispId(0x12), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int GetVariableCount();
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVariableList();
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        int IsValid([In] int h_var);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        int WriteTxt([In] int h_var, [MarshalAs(UnmanagedType.BStr), In] string value);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        int SetName([In] int h_var, [MarshalAs(UnmanagedType.BStr), In] string namevar);
        /// <summary>
        /// pSink is passed as an IDispatch pointer, so the argument must be an object that the
        /// marshaler can expose through IDispatch.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        void OpenReport2([In] int h_var, [MarshalAs(UnmanagedType.IDispatch), In] object pSink);
        /// <summary>
        /// index1 and index2 default to -1, so a call such as ReadInt(h) sends (h, -1, -1).
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        int ReadInt([In] int h_var, [In] int index1 = -1, [In] int index2 = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        int WriteInt([In] int h_var, [In] int newval, [In] int index1 = -1, [In] int index2 = -1);
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        double ReadDouble([In] int h_var, [In] int index1 = -1, [In] int index2 = -1);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        int WriteDouble([In] int h_var, [In] double newval, [In] int index1 = -1, [In] int index2 = -1);
        /// <summary>
        /// The VARIANT result is converted to a managed object whose runtime type follows the
        /// variant type, so callers must cast or test the returned object.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadBin([In] int h_var, [In] int size);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        int WriteBin([In] int h_var, [MarshalAs(UnmanagedType.Struct), In] object orig, [In] int size);
        [DispId(30), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int UpdateCache([In] int hvar);
        /// <summary>
        /// pH_vars is marshaled as a pointer to an int, and numH_vars is passed beside it as a
        /// 16-bit count; nothing in the signature links the two values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadTxtArray([In] ref int pH_vars, [In] short numH_vars);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        void SetHexView([In] int hvar, [In] int bHexView);
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        int GetStatusByte([In] int lFullStatus);
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        int GetSubstatusByte([In] int lFullStatus);
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLastError();
        [DispId(0x24), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAllVariablesListForced();
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        int GetAllVariableCount();
        /// <summary>
        /// idArray goes in by VARIANT reference, while valueArray is In/Out, so the native side can
        /// replace the caller's object with a new value, such as a different array.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
        int ReadIntArray([In, MarshalAs(UnmanagedType.Struct)] ref object idArray, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)]
        int WriteIntArray([In, MarshalAs(UnmanagedType.Struct)] ref object idArray, [In, MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        int ReadDoubleArray([In, MarshalAs(UnmanagedType.Struct)] ref object idArray, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        int WriteDoubleArray([In, MarshalAs(UnmanagedType.Struct)] ref object idArray, [In, MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
        void DesconectarVariables();
        /// <summary>
        /// Has the same signature shape as OpenReport2, but a different DispId and vtable slot, so
        /// the two members are not interchangeable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        void OpenReport2S([In] int h_var, [In, MarshalAs(UnmanagedType.IDispatch)] object pSink);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        int OpenReportS([In] int h_var);
        /// <summary>
        /// The enum return is marshaled as its underlying integer type, so a native value that does
        /// not match a named member still arrives as an unnamed enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)]
        VARIABLETYPE_T GetVariableType([In] int h_var);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadVar([In] int h_var, [In] int index1 = -1, [In] int index2 = -1);
        /// <summary>
        /// newval is marshaled as a VARIANT just like ReadVar's result, and a round trip works only
        /// with managed types that the marshaler maps to a variant type.
        /// </summary>
        [DispId(0x2f), MethodImpl(MethodImplOptions.InternalCall)]
        int WriteVar([In] int h_var, [MarshalAs(UnmanagedType.Struct), In] object newval, [In] int index1 = -1, [In] int index2 = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        int ReadVarArray([In, MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct), In, Out] ref object valueArray);
        [DispId(0x31), MethodImpl(MethodImplOptions.InternalCall)]
        int WriteVarArray([In, MarshalAs(UnmanagedType.Struct)] ref object idArray, [In, MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        int AplicarTransfInches([In] int h_var);
        /// <summary>
        /// Has the same parameters and index defaults as WriteInt, but occupies its own slot and
        /// DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        int ForceWriteInt([In] int h_var, [In] int newval, [In] int index1 = -1, [In] int index2 = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        int GetFilterDelay([In] int h_var);
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall)]
        void SetFilterDelay([In] int h_var, [In] int delay);
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall)]
        int AplicarTransfInchesEx([In] int h_var);
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall)]
        int IsReportOpened2([In] int h_var, [MarshalAs(UnmanagedType.IDispatch), In] object pSink);
        [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall)]
        int BroadcastReport([In] int h_var);
        /// <summary>
        /// valueArray is an In/Out VARIANT reference, so the caller's object can be replaced by the
        /// native side; size is passed by value beside it.
        /// </summary>
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)]
        int ReadNDoubleArray([In] int h_var, [MarshalAs(UnmanagedType.Struct), In, Out] ref object valueArray, [In] int size);
    }
}
