/*
 * Exposes a native origin-table COM object, forwarding each extern call to it. Its methods read
 * and write integer offsets and fine offsets addressed by origin and axis number, and return
 * origin names. Every operation is declared twice: as a public virtual method with a DispId, and
 * as an explicit IFCApiOriginTable implementation marked PreserveSig with the same return type.
 * Notifications come through the OriginReport event, bound to the IOriginReport source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport]
    [Guid("342f53cd-78a7-45d8-a372-029df350f49f")]
    [ComSourceInterfaces("Api8070.IOriginReport\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CNC8070_OriginTableClass : IFCDualApiOriginTable,
                                            CNC8070_OriginTable,
                                            IOriginReport_Event,
                                            IFCApiOriginTable
    {
        /// <summary>
        /// Adding or removing a handler is forwarded to the COM object's IOriginReport connection.
        /// Handlers run only when the native object raises the event.
        /// </summary>
        public virtual extern event IOriginReport_OriginReportEventHandler OriginReport;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int OpenReport();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CloseReport();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int GetItemCount();

        /// <summary>
        /// The offset is exchanged as a plain int on both get and set. GetFineOffset and
        /// SetFineOffset take the same numOrigin and numAxis pair.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetOriginOffset([In] int numOrigin, [In] int numAxis);

        /// <summary>
        /// This returns void, so on this non-PreserveSig path a failure can surface only as an
        /// exception.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetOriginOffset([In] int numOrigin, [In] int numAxis, [In] int offset);

        /// <summary>
        /// The native BSTR result is converted into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOriginName([In] int numOrigin);

        /// <summary>
        /// valuesArray is marshaled as a VARIANT in both directions. The caller's object goes in,
        /// and whatever the native side writes comes back in the same variable.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetOriginNames(
            [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int GetFineOffset([In] int numOrigin, [In] int numAxis);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetFineOffset([In] int numOrigin, [In] int numAxis, [In] int offset);

        /// <summary>
        /// These explicit implementations are reached only through an IFCApiOriginTable reference.
        /// PreserveSig passes the native return value back directly rather than converting a
        /// failing HRESULT into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCApiOriginTable.OpenReport();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCApiOriginTable.CloseReport();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCApiOriginTable.GetItemCount();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCApiOriginTable.GetOriginOffset(int numOrigin, int numAxis);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IFCApiOriginTable.SetOriginOffset(int numOrigin, int numAxis, int offset);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern string IFCApiOriginTable.GetOriginName(int numOrigin);

        /// <summary>
        /// This is declared without In and Out attributes, but as a ref parameter it is still
        /// passed in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IFCApiOriginTable.GetOriginNames(
            [MarshalAs(UnmanagedType.Struct)] ref object valuesArray);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCApiOriginTable.GetFineOffset(int numOrigin, int numAxis);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IFCApiOriginTable.SetFineOffset(int numOrigin, int numAxis, int offset);
    }
}
