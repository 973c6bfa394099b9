/*
 * Declares a hidden COM dispatch interface with one MagazineReport callback carrying an integer
 * tool value, and a delegate of the same signature for event handlers.
 */
using System;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport()]
    [Guid("99D889C9-D9E4-491B-955E-320A9257DFD0")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMagazineReport
    {
        [DispId(1)]
        void MagazineReport(int iTool);
    }

    [ComVisible(false)]
    public delegate void IMagazineReport_MagazineReportEventHandler(int iTool);
}
