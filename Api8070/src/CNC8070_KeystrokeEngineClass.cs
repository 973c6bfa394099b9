/*
 * Forwards a key string to a COM keystroke component; SendKeys can be reached as a public method
 * and also as an explicit IFCKeystrokeEngine implementation.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("DBAEE442-C2E5-45DA-8186-D0CE8A25BBB3"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class CNC8070_KeystrokeEngineClass : IFCDualKeystrokeEngine, CNC8070_KeystrokeEngine, IFCKeystrokeEngine
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendKeys([In, MarshalAs(UnmanagedType.BStr)] string sKeys);
        /// <summary>
        /// Because of PreserveSig on this void method, a failing HRESULT on this interface path is
        /// not raised as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IFCKeystrokeEngine.SendKeys([MarshalAs(UnmanagedType.BStr)] string sKeys);
    }
}
