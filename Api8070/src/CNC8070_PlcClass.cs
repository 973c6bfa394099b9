/*
 * Wraps a COM class that takes PLC requests, returns PLC message lists and controls a
 * start-manager setting, and it raises CYStartReport events through a COM connection point. The
 * runtime creates the object from the Guid and supplies every method body. Several operations
 * exist twice, as a public DispId form that turns failures into exceptions and an IFCPlc form with
 * PreserveSig that returns raw results.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Api8070
{
    /// <summary>
    /// The ComSourceInterfaces string names the event source interface, and a double null ends the
    /// list. Renaming that interface breaks event hookup.
    /// </summary>
    [ComImport, Guid("49163E87-D865-4A93-A7CC-72A0A91BE201"), ComSourceInterfaces("Api8070.ICYStartReport\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CNC8070_PlcClass : IFCDualPlc, CNC8070_Plc, ICYStartReport_Event, IFCPlc
    {
        /// <summary>
        /// Adding a handler makes the runtime subscribe to the COM connection point for the source
        /// interface, and removing the handler unsubscribes it.
        /// </summary>
        public virtual extern event ICYStartReport_CYStartReportEventHandler CYStartReport;
        public virtual extern event ICYStartReport_CYStartChannelReportEventHandler CYStartChannelReport;
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int PlcRequest([In] PLC_INTERFACE_T action, [In] int channel, [In] short key);
        /// <summary>
        /// Each out object is received as a VARIANT, so the caller must cast the result to whatever
        /// array type the native side put in it.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetPlcMsgList([MarshalAs(UnmanagedType.Struct)] out object idArray, [MarshalAs(UnmanagedType.Struct)] out object textArray, [MarshalAs(UnmanagedType.Struct)] out object prgArray);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int SetStartManager([In] int bSetManager);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int IsAnyStartManager();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetStartManagerEx([In] int pfnFunc);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetPlcMsgList2(out Array pArray, out Array textArray, out Array prgArray);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCPlc.PlcRequest(PLC_INTERFACE_T action, int channel, short key);
        /// <summary>
        /// Unlike the public form, this one takes the three variants by ref, so the caller must
        /// initialise them, and their current values are sent in as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCPlc.GetPlcMsgList([MarshalAs(UnmanagedType.Struct)] ref object idArray, [MarshalAs(UnmanagedType.Struct)] ref object textArray, [MarshalAs(UnmanagedType.Struct)] ref object prgArray);
        /// <summary>
        /// This overload is public, not explicit, so SetStartManager(true) binds here and returns a
        /// bool with PreserveSig. SetStartManager(1) binds to the int DispId version, which throws
        /// on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual bool SetStartManager(bool bSetManager);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCPlc.IsAnyStartManager();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IFCPlc.SetStartManagerEx(int pfnFunc);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCPlc.GetPlcMsgList2(ref Array idArray, ref Array textArray, ref Array prgArray);
    }
}
