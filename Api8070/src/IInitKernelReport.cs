/*
 * Declares a late-bound COM dispatch interface with one Report callback taking two integers, plus
 * a matching delegate so handlers can receive it as a .NET event.
 */
using System;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport()]
    [Guid("FB3A28DD-6C41-47EE-94F4-1615E3B0E4B9")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IInitKernelReport
    {
        [DispId(1)]
        void Report(int param1, int param2);
    }

    [ComVisible(false)]
    public delegate void IInitKernelReport_ReportEventHandler(int param1, int param2);
}
