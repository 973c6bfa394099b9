/*
 * Lets managed code open variables by name on a COM object and then read, write, format and watch
 * them through an int handle. OpenVariable returns that handle, and most other members take it
 * back as h_var, so it must be obtained first. No managed state exists: each extern member is
 * forwarded by the runtime to the COM object behind the instance. Members with a DispId turn
 * failing HRESULTs into exceptions, while the explicit IFCVar8070 members use PreserveSig and
 * return the native result as is. Change notices arrive through the Report event or through sink
 * objects passed to report calls.
 */
namespace Api8070
{
    /// <summary>
    /// Because of ComImport and the Guid, new CNC8070_VariablesClass() makes the runtime create the
    /// COM class registered under that CLSID, and if it is not registered, construction throws a
    /// COMException. ClassInterfaceType.None means no class interface is generated, so COM sees
    /// only the listed interfaces. The ComSourceInterfaces string follows that attribute's format
    /// of null-separated names ending in a double null, and here it names IEventReport as the only
    /// event source.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("Api8070.IEventReport\0\0")]
    [System.Runtime.InteropServices.Guid("1D56AF9F-8BAB-4BB5-A000-D97055AD50E6")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CNC8070_VariablesClass : IFCDualVar8070, CNC8070_Variables, IEventReport_Event, IFCVar8070
    {
        /// <summary>
        /// Adding a handler makes the runtime connect a sink to the COM object's IEventReport
        /// connection point through the IEventReport_Event interface, and removing the handlers
        /// disconnects it again.
        /// </summary>
        public virtual extern event IEventReport_ReportEventHandler Report;
        /// <summary>
        /// The name goes over as a BSTR, so a null string arrives as a null BSTR. The returned int
        /// is the handle that later calls expect as h_var. A failing HRESULT is raised as a
        /// COMException rather than returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern int OpenVariable([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string namevar);

        /// <summary>
        /// Returns void and carries a DispId, so the only failure signal is a COMException from the
        /// HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void CloseVariable([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// When size is omitted, -1 is passed. The marshaler copies the returned BSTR into a
        /// managed string and then frees the native one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern string ReadTxt([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int size = -1);

        /// <summary>
        /// Returns a plain int here. The IFCVar8070 form of the same call returns API_RETVALUES_T,
        /// so code that compares against that enum must go through the interface or cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern int OpenReport([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// param2 travels as a VARIANT whose type follows its runtime type: a boxed int becomes
        /// VT_I4, a double VT_R8, a string VT_BSTR, and null VT_EMPTY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern int HandleReport([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int param1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param2);

        /// <summary>
        /// Nothing comes back, so only an exception from a failing HRESULT signals trouble.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void GeneraReport([System.Runtime.InteropServices.In] int h_var);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern int CloseReport([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// IsReport and IsReportOpened return int on this path, while their IFCVar8070 counterparts
        /// return bool. The int is passed through exactly as the COM object gives it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern int IsReport([System.Runtime.InteropServices.In] int h_var);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern int IsReportOpened([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// Each getter in this group takes only the handle and returns an int. Each setter returns
        /// nothing, so a rejected value surfaces only as a COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern int GetNIntegers([System.Runtime.InteropServices.In] int h_var);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void SetNIntegers([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int nIntegers);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern int GetNDecimals([System.Runtime.InteropServices.In] int h_var);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern void SetNDecimals([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int nDecimals);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern int GetPad([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// bPad is an int on this overload, unlike the bool SetPad further down. SetPad(h, 1) binds
        /// here, while SetPad(h, true) binds to the PreserveSig version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        public virtual extern void SetPad([System.Runtime.InteropServices.In] int h_var, int bPad);

        /// <summary>
        /// Returns int on this path and bool in IFCVar8070.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        public virtual extern int IsWritable([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// FHidden keeps SimulateRead out of type-library object browsers but does not stop calls.
        /// It takes only the handle and returns a BSTR copied into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(17)]
        public virtual extern string SimulateRead([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// Hidden like SimulateRead. It takes no handle, so its count is not tied to any one
        /// variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(18)]
        public virtual extern int GetVariableCount();

        /// <summary>
        /// The whole list arrives as one BSTR. Its internal layout is set by the COM object, and
        /// splitting it is up to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(19)]
        public virtual extern string GetVariableList();

        /// <summary>
        /// Returns int on this path, while the IFCVar8070 version returns bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        public virtual extern int IsValid([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// The value is marshaled as a BSTR. The returned int is the retval, because a failing
        /// HRESULT is thrown before any value is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        public virtual extern int WriteTxt([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string value);

        /// <summary>
        /// The handle is passed by value, so this call cannot hand back a different handle; only
        /// the int result reports the outcome.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        public virtual extern int SetName([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string namevar);

        /// <summary>
        /// The marshaler passes pSink as an IDispatch pointer, and null passes a null pointer. This
        /// overload returns void, while the IFCVar8070 OpenReport2 returns int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        public virtual extern void OpenReport2([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pSink);

        /// <summary>
        /// With both indexes omitted, the call passes -1 and -1. Passing only index1 leaves index2
        /// at -1. The int result is the retval.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        public virtual extern int ReadInt([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int index1 = -1, [System.Runtime.InteropServices.In] int index2 = -1);

        /// <summary>
        /// Uses the same -1 index defaults as ReadInt. newval comes before the indexes, so
        /// positional calls must supply the value first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        public virtual extern int WriteInt([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int newval, [System.Runtime.InteropServices.In] int index1 = -1, [System.Runtime.InteropServices.In] int index2 = -1);

        /// <summary>
        /// Shares the handle and index layout, including the -1 defaults, with ReadInt, but returns
        /// a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        public virtual extern double ReadDouble([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int index1 = -1, [System.Runtime.InteropServices.In] int index2 = -1);

        /// <summary>
        /// Mirrors WriteInt with a double value. The int result is the retval, and failures are
        /// thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        public virtual extern int WriteDouble([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] double newval, [System.Runtime.InteropServices.In] int index1 = -1, [System.Runtime.InteropServices.In] int index2 = -1);

        /// <summary>
        /// Returns a VARIANT converted to object. Its runtime type depends on what the COM object
        /// fills in, so callers must check it or cast it. The IFCVar8070 ReadBin returns an IntPtr
        /// instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispId(28)]
        public virtual extern object ReadBin([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int size);

        /// <summary>
        /// orig is passed as a by-value VARIANT, so changes the callee makes to it are not copied
        /// back. size is given separately and is not derived from orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(29)]
        public virtual extern int WriteBin([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object orig, [System.Runtime.InteropServices.In] int size);

        /// <summary>
        /// Hidden. It takes the handle under the name hvar and returns int, while the IFCVar8070
        /// version returns bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(30)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern int UpdateCache([System.Runtime.InteropServices.In] int hvar);

        /// <summary>
        /// pH_vars is a ref to a single int, which the marshaler passes as that int's address.
        /// numH_vars is a short, so the count passed can be at most 32767. The result is one BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(31)]
        public virtual extern string ReadTxtArray([System.Runtime.InteropServices.In] ref int pH_vars, [System.Runtime.InteropServices.In] short numH_vars);

        /// <summary>
        /// Takes a handle and an int flag. The public bool SetHexView below takes no handle at all,
        /// so the two overloads are not interchangeable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(32)]
        public virtual extern void SetHexView([System.Runtime.InteropServices.In] int hvar, [System.Runtime.InteropServices.In] int bHexView);

        /// <summary>
        /// GetStatusByte and GetSubstatusByte take a status value instead of a handle and return an
        /// int each, so they need no open handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(33)]
        public virtual extern int GetStatusByte([System.Runtime.InteropServices.In] int lFullStatus);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(34)]
        public virtual extern int GetSubstatusByte([System.Runtime.InteropServices.In] int lFullStatus);

        /// <summary>
        /// Takes no handle, so the text it returns belongs to this instance rather than to any one
        /// variable handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(35)]
        public virtual extern string GetLastError();

        /// <summary>
        /// Hidden, and takes no handle. It returns one BSTR, and GetAllVariableCount below returns
        /// its matching int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(36)]
        public virtual extern string GetAllVariablesListForced();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(37)]
        public virtual extern int GetAllVariableCount();

        /// <summary>
        /// idArray is marked In only, so anything the callee writes into it is not copied back.
        /// valueArray is In and Out, so the caller's variable is replaced with the VARIANT the COM
        /// object returns, converted to object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(38)]
        public virtual extern int ReadIntArray([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        /// <summary>
        /// Both arrays are In only here, so neither caller variable is updated after the write.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(39)]
        public virtual extern int WriteIntArray([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        /// <summary>
        /// Uses the same In versus In-and-Out split as ReadIntArray, with double values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(40)]
        public virtual extern int ReadDoubleArray([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(41)]
        public virtual extern int WriteDoubleArray([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        /// <summary>
        /// Takes nothing and returns nothing. The only outcome a caller sees is whether a
        /// COMException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(42)]
        public virtual extern void DesconectarVariables();

        /// <summary>
        /// Marshals pSink as IDispatch, the same way as OpenReport2. It returns void here and int
        /// in IFCVar8070.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(43)]
        public virtual extern void OpenReport2S([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pSink);

        /// <summary>
        /// Takes only the handle. It returns int on this path and API_RETVALUES_T in IFCVar8070.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(44)]
        public virtual extern int OpenReportS([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// The native integer is taken as a VARIABLETYPE_T. A value with no named member still
        /// arrives as its number, so a switch over it needs a default branch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(45)]
        public virtual extern VARIABLETYPE_T GetVariableType([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// The VARIANT comes back as object: VT_I4 as int, VT_R8 as double, VT_BSTR as string, and
        /// VT_EMPTY as null. The indexes default to -1, as in ReadInt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispId(46)]
        public virtual extern object ReadVar([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int index1 = -1, [System.Runtime.InteropServices.In] int index2 = -1);

        /// <summary>
        /// newval is converted to a VARIANT by its runtime type, as with HandleReport's param2. The
        /// index defaults match ReadVar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(47)]
        public virtual extern int WriteVar([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newval, [System.Runtime.InteropServices.In] int index1 = -1, [System.Runtime.InteropServices.In] int index2 = -1);

        /// <summary>
        /// Uses the same In and In-and-Out split as ReadIntArray, but the values are VARIANTs of
        /// any type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(48)]
        public virtual extern int ReadVarArray([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        /// <summary>
        /// Both arrays are In only, so the caller's variables are not updated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(49)]
        public virtual extern int WriteVarArray([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        /// <summary>
        /// Takes the handle and returns int. IFCVar8070 returns bool for this call, and the same
        /// holds for AplicarTransfInchesEx below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(50)]
        public virtual extern int AplicarTransfInches([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// Uses the same argument order and -1 index defaults as WriteInt. It returns int here and
        /// API_RETVALUES_T in IFCVar8070.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(51)]
        public virtual extern int ForceWriteInt([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int newval, [System.Runtime.InteropServices.In] int index1 = -1, [System.Runtime.InteropServices.In] int index2 = -1);

        /// <summary>
        /// The delay is a plain int tied to a handle; this signature sets no unit for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(52)]
        public virtual extern int GetFilterDelay([System.Runtime.InteropServices.In] int h_var);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(53)]
        public virtual extern void SetFilterDelay([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] int delay);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(54)]
        public virtual extern int AplicarTransfInchesEx([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// Takes a sink as IDispatch along with the handle. It returns int here and bool in
        /// IFCVar8070.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(55)]
        public virtual extern int IsReportOpened2([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pSink);

        /// <summary>
        /// Takes only the handle and returns an int retval.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(56)]
        public virtual extern int BroadcastReport([System.Runtime.InteropServices.In] int h_var);

        /// <summary>
        /// valueArray is In and Out, as in ReadDoubleArray. Here a single handle and an explicit
        /// size replace the id array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(57)]
        public virtual extern int ReadNDoubleArray([System.Runtime.InteropServices.In] int h_var, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray, [System.Runtime.InteropServices.In] int size);

        /// <summary>
        /// From here on, the members marked IFCVar8070 are explicit implementations: they can be
        /// called only through an IFCVar8070 reference. They are also PreserveSig, so the native
        /// return value comes back unchanged and no HRESULT becomes an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.OpenVariable([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string namevar);

        /// <summary>
        /// With PreserveSig and a void return, nothing comes back and no HRESULT is checked, so
        /// nothing reports whether it worked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IFCVar8070.CloseVariable(int h_var);

        /// <summary>
        /// The -1 written here is never applied. This member is reachable only through IFCVar8070,
        /// whose own declaration decides what an omitted size becomes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string IFCVar8070.ReadTxt(int h_var, [System.Runtime.InteropServices.In] int size = -1);

        /// <summary>
        /// Returns API_RETVALUES_T, the enum form of the public OpenReport's int. Values outside
        /// the enum's names still arrive as numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern API_RETVALUES_T IFCVar8070.OpenReport(int h_var);

        /// <summary>
        /// The bool return uses the default four-byte BOOL marshaling, so any nonzero native value
        /// reads as true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IFCVar8070.HandleReport(int h_var, int param1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param2);

        /// <summary>
        /// Void with PreserveSig, so no result or HRESULT reaches the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IFCVar8070.GeneraReport(int h_var);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.CloseReport(int h_var);

        /// <summary>
        /// Follows the same BOOL rule as HandleReport. IsReportOpened below names its handle hvar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IFCVar8070.IsReport(int h_var);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IFCVar8070.IsReportOpened(int hvar);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.GetNIntegers(int h_var);

        /// <summary>
        /// SetNIntegers and SetNDecimals are void with PreserveSig on this path, so a rejected
        /// value is not reported here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IFCVar8070.SetNIntegers(int h_var, int nIntegers);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.GetNDecimals(int h_var);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IFCVar8070.SetNDecimals(int h_var, int nDecimals);

        /// <summary>
        /// GetPad returns bool here. This class declares no explicit SetPad, so the public
        /// SetPad(int, bool) below is its only bool setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IFCVar8070.GetPad(int h_var);

        /// <summary>
        /// Public and PreserveSig, with no DispId. SetPad(h, true) binds here, while SetPad(h, 1)
        /// binds to the int overload. The bool is sent as a four-byte BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPad(int h_var, bool bPad);

        /// <summary>
        /// Returns bool under the four-byte BOOL rule, as do SimulateRead's neighbours IsValid and
        /// UpdateCache below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IFCVar8070.IsWritable(int h_var);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string IFCVar8070.SimulateRead(int h_var);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.GetVariableCount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string IFCVar8070.GetVariableList();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IFCVar8070.IsValid(int h_var);

        /// <summary>
        /// Returns API_RETVALUES_T. text is marshaled as a BSTR, exactly like value in the public
        /// WriteTxt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern API_RETVALUES_T IFCVar8070.WriteTxt(int h_var, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string text);

        /// <summary>
        /// Returns the native int unchanged. Unlike WriteTxt, it is not typed as API_RETVALUES_T.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.SetName(int h_var, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string namevar);

        /// <summary>
        /// Hidden. It returns int where the public OpenReport2 returns void, so only this path
        /// shows the call's own result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        extern int IFCVar8070.OpenReport2(int h_var, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pSink);

        /// <summary>
        /// The defaults written here are not applied either, because callers go through
        /// IFCVar8070's declaration. The int returned is the native return value itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.ReadInt(int h_var, [System.Runtime.InteropServices.In] int index1 = -1, [System.Runtime.InteropServices.In] int index2 = -1);

        /// <summary>
        /// This has no defaults, unlike the explicit ReadInt. What an IFCVar8070 caller may omit
        /// depends on the interface declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern API_RETVALUES_T IFCVar8070.WriteInt(int h_var, int newval, int index1, int index2);

        /// <summary>
        /// With PreserveSig, the double is the only thing returned; there is no separate status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern double IFCVar8070.ReadDouble(int h_var, int index1, int index2);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern API_RETVALUES_T IFCVar8070.WriteDouble(int h_var, double newval, int index1, int index2);

        /// <summary>
        /// The result is a bare IntPtr, so no marshaling, copying or release of it happens on the
        /// managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern System.IntPtr IFCVar8070.ReadBin(int h_var, int size);

        /// <summary>
        /// Public, PreserveSig, and without a DispId. Passing pOrig with ref selects this overload.
        /// A ref VARIANT is marshaled in and out by default, so the caller's variable may be
        /// replaced by what the COM object leaves in it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern API_RETVALUES_T WriteBin(int h_var, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pOrig, int size);

        /// <summary>
        /// Returns bool under the four-byte BOOL rule, while the public hidden UpdateCache returns
        /// int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IFCVar8070.UpdateCache(int h_var);

        /// <summary>
        /// Follows the same ref int address and short count rules as the public ReadTxtArray.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string IFCVar8070.ReadTxtArray(ref int pH_vars, short numH_vars);

        /// <summary>
        /// Public, PreserveSig, and it takes no handle, unlike SetHexView(int, int). A call with a
        /// single bool argument binds here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetHexView(bool bHexView);

        /// <summary>
        /// Takes a status value rather than a handle and returns the native int directly;
        /// GetSubstatusByte below does the same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.GetStatusByte(int lFullStatus);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.GetSubstatusByte(int lFullStatus);

        /// <summary>
        /// The BSTR is copied into a managed string, and no HRESULT is checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string IFCVar8070.GetLastError();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string IFCVar8070.GetAllVariablesListForced();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.GetAllVariableCount();

        /// <summary>
        /// Neither parameter has In or Out here, so by the default for ref both VARIANTs are
        /// marshaled in and out. The caller's idArray variable may therefore change too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.ReadIntArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valuesArray);

        /// <summary>
        /// Both ref VARIANTs are marshaled in and out by default, unlike the public WriteIntArray,
        /// where both are In only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.WriteIntArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valuesArray);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.ReadDoubleArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valuesArray);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.WriteDoubleArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valuesArray);

        /// <summary>
        /// Void with PreserveSig, so no HRESULT is checked and nothing is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IFCVar8070.DesconectarVariables();

        /// <summary>
        /// Hidden, and returns int where the public OpenReport2S returns void. pSink is marshaled
        /// as IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        extern int IFCVar8070.OpenReport2S(int h_var, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pSink);

        /// <summary>
        /// Hidden on this path, though the DispId form is not. It returns API_RETVALUES_T
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        extern API_RETVALUES_T IFCVar8070.OpenReportS(int h_var);

        /// <summary>
        /// Uses the same enum mapping as the public GetVariableType, without any HRESULT check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern VARIABLETYPE_T IFCVar8070.GetVariableType(int h_var);

        /// <summary>
        /// The VARIANT return is converted to object directly. The defaults written here are not
        /// applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        extern object IFCVar8070.ReadVar(int h_var, [System.Runtime.InteropServices.In] int index1 = -1, [System.Runtime.InteropServices.In] int index2 = -1);

        /// <summary>
        /// Has no index defaults. newval is converted to a VARIANT by its runtime type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern API_RETVALUES_T IFCVar8070.WriteVar(int h_var, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newval, int index1, int index2);

        /// <summary>
        /// Both ref VARIANTs are marshaled in and out by default, as in the explicit ReadIntArray.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.ReadVarArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valuesArray);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.WriteVarArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object idArray, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valuesArray);

        /// <summary>
        /// Returns bool, nonzero meaning true, where the public form returns int; the same holds
        /// for AplicarTransfInchesEx below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IFCVar8070.AplicarTransfInches(int h_var);

        /// <summary>
        /// Returns API_RETVALUES_T and has no index defaults, matching the explicit WriteInt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern API_RETVALUES_T IFCVar8070.ForceWriteInt(int h_var, int newval, int index1, int index2);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.GetFilterDelay(int h_var);

        /// <summary>
        /// Void with PreserveSig, so a rejected delay is not reported on this path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IFCVar8070.SetFilterDelay(int h_var, int delay);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IFCVar8070.AplicarTransfInchesEx(int h_var);

        /// <summary>
        /// Returns bool under the four-byte BOOL rule. pSink goes over as IDispatch, with null as a
        /// null pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IFCVar8070.IsReportOpened2(int hvar, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pSink);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.BroadcastReport(int h_var);

        /// <summary>
        /// valuesArray has no In or Out, so it is marshaled both ways by default. size is passed
        /// separately by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IFCVar8070.ReadNDoubleArray(int h_var, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valuesArray, int size);
    }
}
