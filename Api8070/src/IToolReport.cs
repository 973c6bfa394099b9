/*
 * Declares a COM dispatch interface with one ToolReport callback carrying an integer tool, and a
 * matching delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport()]
    [Guid("FABD7B2B-7191-459E-80EC-C479E3DC543C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IToolReport
    {
        [DispId(1)]
        void ToolReport(int iTool);
    }

    [ComVisible(false)]
    public delegate void IToolReport_ToolReportEventHandler(int iTool);
}
