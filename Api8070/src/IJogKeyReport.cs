/*
 * Declares a COM dispatch interface with two jog key callbacks, each carrying a JOGKEY_REPORT_T
 * key and an integer value, plus a delegate for each signature.
 */
using System;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport()]
    [Guid("3DD50F9A-7072-4694-85FA-08E2043A2F45")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IJogKeyReport
    {
        [DispId(1)]
        void KeyReport(JOGKEY_REPORT_T jogKey, int value);

        [DispId(2)]
        void KeyReport2(JOGKEY_REPORT_T jogKey, int value, [MarshalAs(UnmanagedType.Struct)] ref object OutVal);
    }

    [ComVisible(false)]
    public delegate void IJogKeyReport_KeyReportEventHandler(JOGKEY_REPORT_T jogKey, int value);

    [ComVisible(false)]
    public delegate void IJogKeyReport_KeyReport2EventHandler(JOGKEY_REPORT_T jogKey, int value, [MarshalAs(UnmanagedType.Struct)] ref object OutVal);
}
