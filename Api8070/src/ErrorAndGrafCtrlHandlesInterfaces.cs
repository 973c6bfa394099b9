/*
 * Imports two COM dispatch interfaces by GUID: one reports an error's source, numeric ID, heading,
 * description and type; the other reads and writes two int window handles, F3DGrafCtrl and its
 * Simu variant. Calls bind through IDispatch by DispId, so those numbers, not member order, must
 * match the COM server.
 */
using System;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport, Guid("FC26BC6C-9B27-4678-ABEE-EBF3E64B91AF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface IFCError
    {
        [DispId(1)]
        ERROR_SOURCE_T GetErrorSource();
        [DispId(2)]
        int GetErrorID();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorHeading();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription();
        [DispId(5)]
        ERROR_TYPE_T GetErrorType();
    }

    [ComImport, Guid("EE962041-2C76-4BD8-8C77-AE3E679D0D6B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IFCF3DGrafCtrlHandles
    {
        [DispId(1)]
        int GetF3DGrafCtrlHandle();
        [DispId(2)]
        void SetF3DGrafCtrlHandle(int hWnd);
        [DispId(3)]
        int GetF3DGrafCtrlSimuHandle();
        [DispId(4)]
        void SetF3DGrafCtrlSimuHandle(int hWnd);
    }
}
