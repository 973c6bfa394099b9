/*
 * Wraps a COM channel info object bound by its CLSID; its only declared member is the hidden
 * Output call, which hands a connection name to the COM side as a BSTR.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("DFB3989C-33BA-4327-8C51-CBC14B523967"), ClassInterface(ClassInterfaceType.None)]
    public class JHChannelInfoClass : IJHChannelInfo, JHChannelInfo, IJHLoggingInternal
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public extern virtual void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }
}
