/*
 * Five COM interfaces are declared here as bodiless managed stubs; the runtime implements each
 * call and forwards it to an object obtained elsewhere and cast to one of these types. Each
 * interface is dual and dispatchable, so a call can go through the vtable or through IDispatch by
 * the DispId shown. Because no member uses PreserveSig, an int return is the method's out-retval
 * value rather than the HRESULT, and a failing HRESULT surfaces as a .NET exception. Strings cross
 * as BSTRs, object parameters marked Struct as VARIANTs, and IDispatch or Interface parameters as
 * COM interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Api8070
{
	/// <summary>
	/// The Guid is the IID used in QueryInterface when an object is cast to this interface, so it
	/// must equal the server's IID exactly; TypeLibType 4160 is the dual flag (64) plus the
	/// dispatchable flag (4096).
	/// </summary>
	[Guid("2F7E8532-DE99-45B9-92CB-1BB067AF8F38")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IFCDualProcessExpression
	{
		/// <summary>
		/// For a ComImport interface the declaration order fixes each method's vtable slot, so
		/// methods must stay in the server's order; reordering or inserting members sends
		/// early-bound calls to the wrong slot even when every DispId still matches.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetDualVar([In] [MarshalAs(UnmanagedType.IDispatch)] object pVar);

		/// <summary>
		/// szExpression goes in as a BSTR, while token, bAllReportVar, ArrayHVar and nCount come
		/// back through out parameters beside the int retval; ArrayHVar arrives as a VARIANT, so
		/// the caller must check its runtime type before casting it.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Compile([In] [MarshalAs(UnmanagedType.IDispatch)] object pControl, [In] [MarshalAs(UnmanagedType.IDispatch)] object pReport, [In] [MarshalAs(UnmanagedType.BStr)] string szExpression, [MarshalAs(UnmanagedType.BStr)] out string token, out int bAllReportVar, [MarshalAs(UnmanagedType.Struct)] out object ArrayHVar, out int nCount);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ActivateControl([In] [MarshalAs(UnmanagedType.IDispatch)] object pControl, [In] int bActivate);

		/// <summary>
		/// The computed double comes back through result, separately from the int retval.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Evaluate([In] [MarshalAs(UnmanagedType.IDispatch)] object pControl, out double result);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int ForceOpenReportExpresion([In] [MarshalAs(UnmanagedType.IDispatch)] object pControl);

		/// <summary>
		/// DispIds are matched against the server's dispatch table, so this one stays 7 as declared
		/// and must not be renumbered to follow the previous method.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int RemoveControl([In] [MarshalAs(UnmanagedType.IDispatch)] object pControl);
	}
	/// <summary>
	/// Server and variable names travel as BSTRs, values move as VARIANT arrays, and an int handle
	/// named h_var is taken by CloseVariable and IsWritable.
	/// </summary>
	[Guid("42BDA7F8-86E5-4D6F-9FB8-158C0FB24B98")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IFCDualRemoteVar8070
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int OpenVariable([In] [MarshalAs(UnmanagedType.BStr)] string nameserver, [In] [MarshalAs(UnmanagedType.BStr)] string namevar);

		/// <summary>
		/// Both arrays are passed by reference as VARIANTs; valueArray is [In][Out], so after the
		/// call the caller's local is overwritten with whatever the server left in that variant.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int ReadIntArray([In] [MarshalAs(UnmanagedType.Struct)] ref object idArray, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);

		/// <summary>
		/// Unlike ReadIntArray, valueArray here carries only [In], even though it is passed by ref.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int WriteIntArray([In] [MarshalAs(UnmanagedType.Struct)] ref object idArray, [In] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);

		/// <summary>
		/// Same id and value pattern as ReadIntArray for doubles; WriteDoubleArray below mirrors
		/// WriteIntArray.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int ReadDoubleArray([In] [MarshalAs(UnmanagedType.Struct)] ref object idArray, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int WriteDoubleArray([In] [MarshalAs(UnmanagedType.Struct)] ref object idArray, [In] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int CloseVariable([In] int h_var);

		/// <summary>
		/// TypeLibFunc 64 is the hidden flag, which hides the method from type-library browsers but
		/// does not change how code calls it.
		/// </summary>
		[DispId(7)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int CloseRemoteServer([In] [MarshalAs(UnmanagedType.BStr)] string nameserver, [In] int bOnlyVarsConnected);

		[TypeLibFunc(64)]
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int CloseRemoteServerUnico([In] [MarshalAs(UnmanagedType.BStr)] string nameserver);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		void AddServerConectado([In] [MarshalAs(UnmanagedType.BStr)] string nameserver);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		void DeleteServerConectado([In] [MarshalAs(UnmanagedType.BStr)] string nameserver);

		/// <summary>
		/// Same shape as the int and double readers, with the element type of valueArray left to
		/// whatever the VARIANT holds.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int ReadVarArray([In] [MarshalAs(UnmanagedType.Struct)] ref object idArray, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int WriteVarArray([In] [MarshalAs(UnmanagedType.Struct)] ref object idArray, [In] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int IsWritable([In] int h_var);
	}
	[TypeLibType(4160)]
	[ComImport]
	[Guid("501D2861-C0DA-11D6-8B08-00B0D0D67E96")]
	public interface IFCDualSintaxFun
	{
		/// <summary>
		/// The BSTR is the retval itself; nCursorPos has no [In] attribute, which for a by-value
		/// int means the same as [In].
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCNCHlpFileName([In] [MarshalAs(UnmanagedType.BStr)] string sTxtLine, int nCursorPos);
	}
	/// <summary>
	/// Most methods take numAlmacen, toolID, pos or nChannel as plain ints and report through an
	/// int retval.
	/// </summary>
	[Guid("43292011-6B4F-4B23-BADE-E8E3B7FFA9A0")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IFCDualTMagazine
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int OpenReport();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetToolInfo([In] int numAlmacen, [In] int toolID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		int ManualLoad([In] int numAlmacen, [In] int toolID, [In] int pos);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int ManualUnload([In] int numAlmacen, [In] int toolID);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int IsBusy([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(6)]
		int AutoTest([In] int nChannel, [In] [MarshalAs(UnmanagedType.BStr)] string testfile);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int SaveState([In] [MarshalAs(UnmanagedType.BStr)] string savefile);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(8)]
		int RestoreState([In] [MarshalAs(UnmanagedType.BStr)] string statefile);

		/// <summary>
		/// posAlmacen comes back as a runtime callable wrapper around a COM pointer; the caller
		/// holds that reference and may release it with Marshal.ReleaseComObject when finished.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetPlaceInfo([In] int numAlmacen, [In] int pos, [MarshalAs(UnmanagedType.Interface)] out CNC8070_PlaceStorage posAlmacen);

		/// <summary>
		/// toLeft and toRight come back as out ints; CheckPosition takes the same pair as inputs
		/// along with numAlmacen and pos.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int ToolPlaces([In] int numAlmacen, [In] int toolID, out int toLeft, out int toRight);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Enable([In] int numAlmacen, [In] int pos);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Disable([In] int numAlmacen, [In] int pos);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetNumberOfTools([In] int numAlmacen);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetNumberOfPlaces([In] int numAlmacen);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(15)]
		int CheckPosition([In] int numAlmacen, [In] int pos, [In] int toLeft, [In] int toRight);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int InitializePlace([In] int numAlmacen, [In] int toolID);

		/// <summary>
		/// numAlmacen and pos are returned here as outs, the same kinds of value that GetPlaceInfo,
		/// Enable and Disable take as inputs.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetPositionToolInSpindle([In] int nChannel, out int numAlmacen, out int pos);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int SetMode([In] int nChannel, [In] int newMode);

		/// <summary>
		/// The method returns void, so mzinfor is its only result; its out parameter comes before
		/// numAlmacen, and that order is part of the vtable signature.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetMzInformation([MarshalAs(UnmanagedType.Interface)] out CNC8070_MzInfor mzinfor, [In] int numAlmacen);

		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int CloseReport();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(21)]
		int DeleteToolSim([In] int id);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(22)]
		int ActualizeTDActive([In] int nChannel);
	}
	/// <summary>
	/// Tools are addressed by an int id and edges by id plus an int order, with tool and edge data
	/// exchanged as COM interface pointers.
	/// </summary>
	[TypeLibType(4160)]
	[Guid("1743B041-4816-4C56-BDC2-8BB1CC7C4290")]
	[ComImport]
	public interface IFCDualTTable
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int OpenReport();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(2)]
		int GetNofTools();

		/// <summary>
		/// iTool is produced by the server; WriteTool below takes the same interface type by ref,
		/// marked [In].
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int ReadTool([In] int id, [MarshalAs(UnmanagedType.Interface)] out CNC8070_Tool iTool);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		int WriteTool([In] int id, [In] [MarshalAs(UnmanagedType.Interface)] ref CNC8070_Tool iTool);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		int CreateTool([In] int idTool);

		/// <summary>
		/// Unlike CreateTool, no id is passed in; the int retval is the only output.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int CreateTool2();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
		int DeleteTool([In] int idTool);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int IsATool([In] int idTool);

		/// <summary>
		/// pArray is a System.Array, which interop marshals as a SAFEARRAY; its element type comes
		/// from the server.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int ReadAllToolIds(out Array pArray);

		/// <summary>
		/// AddEdge, DeleteEdge, ReadEdge and WriteEdge all locate an edge by the pair id and order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(10)]
		int AddEdge([In] int id, [In] [MarshalAs(UnmanagedType.Interface)] ref CNC8070_Edge iEdge, [In] int order);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(11)]
		int DeleteEdge([In] int id, [In] int order);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(12)]
		int ReadEdge([In] int id, [In] int order, [MarshalAs(UnmanagedType.Interface)] out CNC8070_Edge iEdge);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(13)]
		int WriteEdge([In] int id, [In] int order, [In] [MarshalAs(UnmanagedType.Interface)] ref CNC8070_Edge iEdge);

		/// <summary>
		/// offset and offsetwear are ints; WriteOffset takes the same id, order and sEje triple to
		/// write both values back.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int ReadOffset([In] int id, [In] int order, [In] [MarshalAs(UnmanagedType.BStr)] string sEje, out int offset, out int offsetwear);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(15)]
		int WriteOffset([In] int id, [In] int order, [In] [MarshalAs(UnmanagedType.BStr)] string sEje, [In] int offset, [In] int offsetwear);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int CloseReport();

		/// <summary>
		/// Unlike ReadTool, the tool interface is the retval itself, and numMz comes back as a
		/// VARIANT that the caller must type-check.
		/// </summary>
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		CNC8070_Tool ReadTool2([In] int id, [MarshalAs(UnmanagedType.Struct)] out object numMz);
	}
}
