/*
 * Declares a COM dispatch interface with one OriginReport callback carrying an integer origin, and
 * a matching delegate for event handlers.
 */
using System;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport()]
    [Guid("1E670F81-1EE7-48D2-9B1B-E0C6D588157B")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOriginReport
    {
        [DispId(1)]
        void OriginReport(int iOrigin);
    }

    [ComVisible(false)]
    public delegate void IOriginReport_OriginReportEventHandler(int iOrigin);
}
