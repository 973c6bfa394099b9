/*
 * Exposes a native magazine-table COM object to managed code. Every member is extern, so the
 * runtime forwards each call to the object created under the class GUID, and no managed logic runs
 * here. Each of the 22 operations is declared twice: once as a public virtual method with a
 * DispId, and once as a PreserveSig version. For 19 operations that second version is an explicit
 * IFCTMagazine implementation; for the other three it is a public overload. The two versions often
 * differ in return type (int versus bool) or in out versus ref parameters. Notifications arrive
 * through the MagazineReport event, which is bound to the IMagazineReport source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Api8070
{
    /// <summary>
    /// Constructing this class with new asks COM to create the object registered under this GUID.
    /// If that class is not registered, construction throws a COMException. The ComSourceInterfaces
    /// string is a null-separated list that names IMagazineReport as the event source.
    /// </summary>
    [ComImport]
    [Guid("eebe94f7-7940-49bf-8090-0fb9f20a1245")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Api8070.IMagazineReport\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CNC8070_MagazineTableClass : IFCDualTMagazine,
                                              CNC8070_MagazineTable,
                                              IMagazineReport_Event,
                                              IFCTMagazine
    {
        /// <summary>
        /// Adding or removing a handler is forwarded to the COM object's IMagazineReport
        /// connection. Handlers run when the native object raises the event, not because of any
        /// managed code in this class.
        /// </summary>
        public virtual extern event IMagazineReport_MagazineReportEventHandler MagazineReport;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int OpenReport();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int GetToolInfo([In] int numAlmacen, [In] int toolID);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ManualLoad([In] int numAlmacen, [In] int toolID, [In] int pos);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ManualUnload([In] int numAlmacen, [In] int toolID);

        /// <summary>
        /// This version returns int, while the IFCTMagazine version returns bool, so the same query
        /// gives a different type depending on whether the caller holds the class or the interface
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int IsBusy([In] int nChannel);

        /// <summary>
        /// The file name is marshaled as a BSTR, so the managed string is copied into a COM string
        /// for the call. SaveState and RestoreState pass their file names the same way.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AutoTest([In] int nChannel, [In] [MarshalAs(UnmanagedType.BStr)] string testfile);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int SaveState([In] [MarshalAs(UnmanagedType.BStr)] string savefile);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int RestoreState([In] [MarshalAs(UnmanagedType.BStr)] string statefile);

        /// <summary>
        /// The place object comes back through an out parameter marshaled as an interface pointer
        /// and typed as CNC8070_PlaceStorage. The int is the call's result value.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPlaceInfo([In] int numAlmacen, [In] int pos,
                                               [MarshalAs(UnmanagedType.Interface)]
                                               out CNC8070_PlaceStorage posAlmacen);

        /// <summary>
        /// Both toLeft and toRight are out parameters here, so callers need not initialize them.
        /// The IFCTMagazine version takes them by ref instead.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ToolPlaces([In] int numAlmacen, [In] int toolID, out int toLeft, out int toRight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern int Enable([In] int numAlmacen, [In] int pos);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int Disable([In] int numAlmacen, [In] int pos);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern int GetNumberOfTools([In] int numAlmacen);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNumberOfPlaces([In] int numAlmacen);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern int CheckPosition([In] int numAlmacen, [In] int pos, [In] int toLeft, [In] int toRight);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int InitializePlace([In] int numAlmacen, [In] int toolID);

        /// <summary>
        /// The magazine number and position come back as out values. The IFCTMagazine version takes
        /// them by ref, so it needs initialized variables.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPositionToolInSpindle([In] int nChannel, out int numAlmacen, out int pos);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SetMode([In] int nChannel, [In] int newMode);

        /// <summary>
        /// This method returns nothing; the result comes back only through mzinfor, typed as
        /// CNC8070_MzInfor, which is the interface that CNC8070_MzInforClass implements. The
        /// magazine number comes after the out parameter, not before it.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMzInformation(
            [MarshalAs(UnmanagedType.Interface)] out CNC8070_MzInfor mzinfor, [In] int numAlmacen);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern int CloseReport();

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int DeleteToolSim([In] int id);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ActualizeTDActive([In] int nChannel);

        /// <summary>
        /// PreserveSig hands the native return value straight back instead of turning a failing
        /// HRESULT into an exception, so callers on this path must check the returned value
        /// themselves. These explicit implementations can be reached only through an IFCTMagazine
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCTMagazine.OpenReport();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCTMagazine.GetToolInfo(int numAlmacen, int toolID);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCTMagazine.ManualLoad(int numAlmacen, int toolID, int pos);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCTMagazine.ManualUnload(int numAlmacen, int toolID);

        /// <summary>
        /// This returns bool, while the class-level IsBusy returns int. The same holds for
        /// AutoTest, SaveState, RestoreState, Enable, Disable, CheckPosition, InitializePlace,
        /// SetMode and ActualizeTDActive.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IFCTMagazine.IsBusy(int nChannel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IFCTMagazine.AutoTest(int nChannel, [MarshalAs(UnmanagedType.BStr)] string testfile);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IFCTMagazine.SaveState([MarshalAs(UnmanagedType.BStr)] string savefile);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IFCTMagazine.RestoreState([MarshalAs(UnmanagedType.BStr)] string statefile);

        /// <summary>
        /// This public overload can coexist with the int GetPlaceInfo above only because its last
        /// parameter is ref object rather than out CNC8070_PlaceStorage; C# cannot overload on ref
        /// versus out alone. The object is marshaled as IDispatch in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool GetPlaceInfo(int numAlmacen, int pos,
                                                [MarshalAs(UnmanagedType.IDispatch)] ref object posAlmacen);

        /// <summary>
        /// Here toLeft and toRight are ref, so they must be assigned before the call, and their
        /// incoming values are passed to the native side as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCTMagazine.ToolPlaces(int numAlmacen, int toolID, ref int toLeft, ref int toRight);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IFCTMagazine.Enable(int numAlmacen, int pos);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IFCTMagazine.Disable(int numAlmacen, int pos);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCTMagazine.GetNumberOfTools(int numAlmacen);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCTMagazine.GetNumberOfPlaces(int numAlmacen);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IFCTMagazine.CheckPosition(int numAlmacen, int pos, int toLeft, int toRight);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IFCTMagazine.InitializePlace(int numAlmacen, int toolID);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCTMagazine.GetPositionToolInSpindle(int nChannel, ref int numAlmacen, ref int pos);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IFCTMagazine.SetMode(int nChannel, int newMode);

        /// <summary>
        /// This overload is told apart from the earlier GetMzInformation by its ref object
        /// parameter, which is marshaled as IDispatch. The magazine number again comes after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void GetMzInformation(
            [MarshalAs(UnmanagedType.IDispatch)] ref object mzinfor, int numAlmacen);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCTMagazine.CloseReport();
        /// <summary>
        /// This takes uint where the class-level DeleteToolSim takes int, which is what lets both
        /// public overloads exist. A call such as DeleteToolSim(5) binds to the int version, so
        /// reaching this one needs a uint argument or a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteToolSim(uint id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IFCTMagazine.ActualizeTDActive(int nChannel);
    }
}
