/*
 * Declares a COM interface for setting and releasing a jog client, either with no arguments or, in
 * the ...2 variants, with a sink object passed as an IUnknown pointer.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, Guid("2F44E33C-D2A8-498C-916F-E5C962427EAB"), TypeLibType(0x1040)]
    public interface IFCDualJog
    {
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall)]
        void SetJogClient();
        [DispId(0x2f), MethodImpl(MethodImplOptions.InternalCall)]
        void ResetStateJog();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        void ReleaseJogClient();
        /// <summary>
        /// bActivate is a plain int rather than bool, so callers pass a numeric flag.
        /// </summary>
        [DispId(0x31), MethodImpl(MethodImplOptions.InternalCall)]
        void ExtendedJogKeyReports(int bActivate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void SetJogClient2([In, MarshalAs(UnmanagedType.IUnknown)] object pSink);
        /// <summary>
        /// Takes the same kind of IUnknown sink parameter as SetJogClient2; the runtime obtains an
        /// IUnknown pointer for the managed object on each call.
        /// </summary>
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]
        void ReleaseJogClient2([In, MarshalAs(UnmanagedType.IUnknown)] object pSink);
    }
}
