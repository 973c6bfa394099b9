/*
 * Wraps a COM configuration object that hands out two lists, axis info and channel info, each
 * returned as a COM interface pointer that the runtime wraps for managed use.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9B4FCE79-5395-4C03-BFB4-C1C327132FF8"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class JHConfigurationClass : IJHConfiguration, JHConfiguration
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual JHAxisInfoList GetAxesInfo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual JHChannelInfoList GetChannelInfo();
    }
}
