/*
 * Declares managed views of six COM dispatch interfaces, so .NET code can call an automation
 * server without a type library at run time. None of the interfaces has a body. Each is marked
 * ComImport with an IDispatch interface type, so the runtime turns every call into
 * IDispatch::Invoke on the underlying COM object and picks the member by its DispId. An object is
 * obtained by casting a COM object to one of these types, and that cast queries for the listed
 * Guid. Many members return data through ref parameters, which the COM object may overwrite before
 * the call returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Namespace: Api8070
namespace Api8070
{
    /// <summary>
    /// The Guid is the interface ID queried when a COM object is cast to this type, so it must
    /// match what the server exposes. Because binding goes through IDispatch, the DispId on each
    /// member selects what is invoked, and declaration order does not.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("9E846BAA-4FC1-4FF5-8D42-D783AB999A64"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFCKeystrokeEngine
    {
        /// <summary>
        /// The key string crosses as a BSTR, and the method returns nothing to the caller.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendKeys([MarshalAs(UnmanagedType.BStr)] string sKeys);
    }
    /// <summary>
    /// FHidden only marks the interface as hidden in type-library browsers and has no effect on how
    /// calls are dispatched.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("E19BF6BD-75F1-4CFF-9A4A-C9C0F0A92275"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFCPlc
    {
        /// <summary>
        /// The [In] attribute changes nothing for an enum passed by value. Key is marshalled as a
        /// 16-bit integer and channel as a 32-bit one.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlcRequest([In] PLC_INTERFACE_T action, int channel, short key);
        /// <summary>
        /// Each of the three arrays travels as a VARIANT passed by reference. The caller can pass
        /// empty objects and read whatever the COM object stores back in them, and the bool result
        /// is separate from those outputs.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetPlcMsgList([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object textArray, [MarshalAs(UnmanagedType.Struct)] ref object prgArray);
        /// <summary>
        /// Under automation marshalling, bool parameters and results cross as VARIANT_BOOL.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetStartManager(bool bSetManager);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsAnyStartManager();
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetStartManagerEx(int pfnFunc);
        /// <summary>
        /// This has the same three outputs as GetPlcMsgList, but typed as System.Array references
        /// instead of objects, so callers need no cast to an array before indexing.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetPlcMsgList2(ref Array idArray, ref Array textArray, ref Array prgArray);
    }
    /// <summary>
    /// Every member except SetDualVar takes the same control object as its first argument, passed
    /// as IDispatch. That object keys compiling, activating, evaluating, the HexView property and
    /// removal.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("55EB4406-B0E5-4A37-A0E9-06B59A5B26B3"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFCProcessExpression
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetDualVar([MarshalAs(UnmanagedType.IDispatch)] object pVar);
        /// <summary>
        /// bAllReportVar, ArrayHVar and nCount are by-reference outputs the COM object can
        /// overwrite, and ArrayHVar crosses as a VARIANT. The expression text and name cross as
        /// BSTRs.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Compile([MarshalAs(UnmanagedType.IDispatch)] object pControl, [MarshalAs(UnmanagedType.IDispatch)] object pReport, [MarshalAs(UnmanagedType.BStr)] string szExpression, [MarshalAs(UnmanagedType.BStr)] string name, ref int bAllReportVar, [MarshalAs(UnmanagedType.Struct)] ref object ArrayHVar, ref int nCount);
        /// <summary>
        /// bActivate is an int rather than a bool, so the COM side receives a 32-bit integer flag.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActivateControl([MarshalAs(UnmanagedType.IDispatch)] object pControl, int bActivate);
        /// <summary>
        /// The double is delivered through result, separately from the int return value, so the
        /// caller must supply a variable to receive it.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Evaluate([MarshalAs(UnmanagedType.IDispatch)] object pControl, ref double result);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ForceOpenReportExpresion([MarshalAs(UnmanagedType.IDispatch)] object pControl);
        /// <summary>
        /// IndexerName makes the C# indexer appear as the HexView property. Both accessors share
        /// DispId 6, so reading proc[control] performs a property get and assigning to it performs
        /// a property put on the same dispatch member.
        /// </summary>
        [DispId(6), IndexerName("HexView")]
        int this[[MarshalAs(UnmanagedType.IDispatch)] object pControl]
        {
            [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// This takes the same control object that the earlier members received, so callers pass
        /// the instance they compiled or activated.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int RemoveControl([MarshalAs(UnmanagedType.IDispatch)] object pControl);
    }
    /// <summary>
    /// Every read and write method has the same shape: an id array and a values array, each a
    /// VARIANT passed by reference that the COM object may replace. The Int, Double and Var forms
    /// differ only in name and DispId.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("AA76E9C3-2250-4FDE-8AE2-55858C84C4AD"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFCRemoteVar8070
    {
        /// <summary>
        /// Both names cross as BSTRs, and the int result is the only value returned.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OpenVariable([MarshalAs(UnmanagedType.BStr)] string nameserver, [MarshalAs(UnmanagedType.BStr)] string namevar);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ReadIntArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int WriteIntArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ReadDoubleArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int WriteDoubleArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        /// <summary>
        /// CloseVariable and IsWritable take a plain int, where the array methods take VARIANTs.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CloseVariable(int handle);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ReadVarArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int WriteVarArray([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsWritable(int h_var);
    }
    /// <summary>
    /// OpenReport and CloseReport appear here and on IFCTTable with the same signatures but
    /// different DispIds (1 and 20 here, 1 and 16 there). DispIds are resolved per interface, so
    /// the two must not be mixed up.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("D64D2871-CB85-402A-88DC-AEEB09AFAD07"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFCTMagazine
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OpenReport();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetToolInfo(int numAlmacen, int toolID);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ManualLoad(int numAlmacen, int toolID, int pos);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ManualUnload(int numAlmacen, int toolID);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsBusy(int nChannel);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AutoTest(int nChannel, [MarshalAs(UnmanagedType.BStr)] string testfile);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SaveState([MarshalAs(UnmanagedType.BStr)] string savefile);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool RestoreState([MarshalAs(UnmanagedType.BStr)] string statefile);
        /// <summary>
        /// posAlmacen is an IDispatch reference the COM object can replace, so this output comes
        /// back as an automation object rather than as plain fields.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetPlaceInfo(int numAlmacen, int pos, [MarshalAs(UnmanagedType.IDispatch)] ref object posAlmacen);
        /// <summary>
        /// toLeft and toRight are written back by reference here. CheckPosition takes ints of the
        /// same names by value, so values read from this call can be passed straight into it.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ToolPlaces(int numAlmacen, int toolID, ref int toLeft, ref int toRight);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Enable(int numAlmacen, int pos);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Disable(int numAlmacen, int pos);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetNumberOfTools(int numAlmacen);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetNumberOfPlaces(int numAlmacen);
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool CheckPosition(int numAlmacen, int pos, int toLeft, int toRight);
        [DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool InitializePlace(int numAlmacen, int toolID);
        /// <summary>
        /// numAlmacen and pos are by-reference outputs, separate from the int return value.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPositionToolInSpindle(int nChannel, ref int numAlmacen, ref int pos);
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetMode(int nChannel, int newMode);
        /// <summary>
        /// The only output is the mzinfor reference, which the COM object can replace with another
        /// automation object.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetMzInformation([MarshalAs(UnmanagedType.IDispatch)] ref object mzinfor, int numAlmacen);
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CloseReport();
        /// <summary>
        /// id is a uint, marshalled as an unsigned 32-bit value, unlike the int ids elsewhere. An
        /// int id must be cast first, and in an unchecked context -1 becomes 4294967295.
        /// </summary>
        [DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteToolSim(uint id);
        [DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ActualizeTDActive(int nChannel);
    }
    /// <summary>
    /// Tools are addressed by an int id, and the edge members take a second int order after that
    /// id. OpenReport and CloseReport mirror IFCTMagazine but use their own DispIds.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("4A5B4980-6284-4E84-9472-E6EB6B770270"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface IFCTTable
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OpenReport();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetNofTools();
        /// <summary>
        /// ReadTool and WriteTool both pass the tool object by reference as IDispatch. ReadTool2
        /// instead returns it as the method result.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ReadTool(int id, [MarshalAs(UnmanagedType.IDispatch)] ref object tool);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool WriteTool(int id, [MarshalAs(UnmanagedType.IDispatch)] ref object tool);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CreateTool(int idTool);
        /// <summary>
        /// CreateTool2 takes no arguments, and its only output is the int it returns.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CreateTool2();
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteTool(int idTool);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsATool(int idTool);
        /// <summary>
        /// pArray is a SAFEARRAY value passed by reference with no MarshalAs override, unlike the
        /// VARIANT-wrapped arrays on the other interfaces.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ReadAllToolIds(ref SAFEARRAY pArray);
        /// <summary>
        /// The edge is an IDispatch reference the COM object may replace. order is the same plain
        /// int that DeleteEdge, ReadEdge and WriteEdge take after the tool id.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddEdge(int id, [MarshalAs(UnmanagedType.IDispatch)] ref object edge, int order);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteEdge(int id, int order);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ReadEdge(int id, int order, [MarshalAs(UnmanagedType.IDispatch)] ref object edge);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool WriteEdge(int id, int order, [MarshalAs(UnmanagedType.IDispatch)] ref object edge);
        /// <summary>
        /// sEje crosses as a BSTR. ReadOffset returns offset and offsetwear through refs, while
        /// WriteOffset takes the same two as plain ints, so a read-then-write round trip uses
        /// matching id, order and sEje values.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ReadOffset(int id, int order, [MarshalAs(UnmanagedType.BStr)] string sEje, ref int offset, ref int offsetwear);
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool WriteOffset(int id, int order, [MarshalAs(UnmanagedType.BStr)] string sEje, int offset, int offsetwear);
        [DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CloseReport();
        /// <summary>
        /// The return attribute marshals the result as an IDispatch pointer, which the runtime
        /// wraps in a managed object, and numMz is a VARIANT passed by reference.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object ReadTool2(int id, [MarshalAs(UnmanagedType.Struct)] ref object numMz);
    }
}
