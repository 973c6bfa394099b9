/*
 * Declares managed views of native COM dual interfaces so .NET code can call a server that reports
 * axis numbers and names, accepts key strings, manages machine-parameter tables and their folder
 * and file backup and restore, starts and stops a service, configures and reads sampled traces,
 * and handles PLC requests and message lists. None of these interfaces holds managed state; each
 * call goes straight to whatever COM object the caller casts. The cast makes the runtime call
 * QueryInterface with the interface's Guid, and if the object does not support it the cast throws
 * InvalidCastException.
 */
namespace Api8070
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    
    
    /// <summary>
    /// TypeLibType 4160 is FDual plus FDispatchable, so the interface can be called both through
    /// its vtable and through IDispatch. Vtable slots follow declaration order, so members must
    /// keep the order the native type library uses.
    /// </summary>
    [Guid("EA9C9560-63F7-11D5-9C5E-00C04FC704AC")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IFCDualKernelMParam
    {
        
        /// <summary>
        /// InternalCall on a ComImport member means there is no managed body and the runtime
        /// forwards the call to the COM object. PreserveSig is not set, so a failing HRESULT is
        /// thrown as COMException and the C# return value is the method's retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        short GetLogAxisNum([In()] short shAxisNum);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        short GetSlaveAxisLogNum([In()] short shAxisNum);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        short GetNumAxis();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAxisName([In()] short shAxisNum);
    }
    
    /// <summary>
    /// Holds a single key-sending method and no other members.
    /// </summary>
    [Guid("E111A1D6-68FA-407A-86AC-DBA3A0F33A60")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IFCDualKeystrokeEngine
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void SendKeys([In()] [MarshalAs(UnmanagedType.BStr)] string sKeys);
    }
    
    /// <summary>
    /// Combines access to parameter tables addressed by int ids with pairs of backup and restore
    /// calls. Most pairs take a file or folder path as a BSTR and an int flag, and differ only in
    /// their name prefix.
    /// </summary>
    [Guid("5197407F-2BA2-49BE-BCA5-87D71C9B575D")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IFCDualMachineParameters
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CNC8070_ParameterTable GetDataTable([In()] int datatable);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int GetTableList(out System.Array idArray, out System.Array textArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultValueName([In()] int idParameter, [In()] int datatable);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void UpdateParameter([In()] int datatable, [In()] [MarshalAs(UnmanagedType.Interface)] CNC8070_Parameter parameter);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void UpdateArrayParameter([In()] int datatable, [In()] int index, [In()] [MarshalAs(UnmanagedType.Interface)] CNC8070_Parameter parameter);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void ValidateDataTable([In()] int datatable, [In()] short mmInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int CanGetDataTable([In()] int datatable);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SetDataTable([In()] int datatable, [In()] [MarshalAs(UnmanagedType.Interface)] CNC8070_ParameterTable TABLE);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int GetAxisDataTableID_FromName([In()] [MarshalAs(UnmanagedType.BStr)] string nombre);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        int GetAxisDataTableID_FromLogAxisNr([In()] ushort logAxisNr);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        int BringTablesUpToDate();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        int BackupToFolder_MachineParameter([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFolder, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        int BackupToFolder_DriveParameter([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFolder);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        int RestoreFromFolder_MachineParameter([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFolder, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        int RestoreFromFolder_DriveParameter([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFolder);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        int GenMP_BackupToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        int GenMP_RestoreFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        int AxisMP_BackupToFile([In()] int axisNr, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        int AxisMP_RestoreFromFile([In()] int axisNr, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        int ManualMP_BackupToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        int ManualMP_RestoreFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        int MFunctionMP_BackupToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        int MFunctionMP_RestoreFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        int KinMP_BackupToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        int KinMP_RestoreFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        int MzMP_BackupToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        int MzMP_RestoreFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        int DRVMP_BackupToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        int DRVMP_RestoreFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        int MTBMP_BackupToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        int MTBMP_RestoreFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        int CAMMP_BackupToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        int CAMMP_RestoreFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        int HMIMP_BackupToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        int HMIMP_RestoreFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        int GetGeneralDataTableID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        int MPTable_BackupToFile([In()] int datatable, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        int MPTable_RestoreFromFile([In()] int datatable, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int bInches);
    }
    
    [Guid("7FDE89D8-8D82-48BD-99DA-3FBE233DA4A2")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IFCDualOpcServer
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int start();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int stop();
    }
    
    [Guid("6E892261-807C-11D7-B30D-0030052EEA1B")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IFCDualOsc8070
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int OSC_CrearEstructuraTraza();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int OSC_LiberarEstructuraTraza();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OSC_VarClear([In()] int canal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int OSC_TriggerHabilitar();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void OSC_TriggerDeshabilitar();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int OSC_TriggerEstado();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void OSC_TriggerCanalSet([In()] int canal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int OSC_TriggerCanalGet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void OSC_TriggerFlancoSet([In()] TIPOFLANCO_T flanco);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        TIPOFLANCO_T OSC_TriggerFlancoGet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void OSC_TriggerNivelSet([In()] double nivel);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        double OSC_TriggerNivelGet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void OSC_TriggerPosicionSet([In()] int posicion);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        int OSC_TriggerPosicionGet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void OSC_NMuestrasSet([In()] int nMuestras);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        int OSC_NMuestrasGet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        int OSC_NMuestrasRealGet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void OSC_TMuestreoSet([In()] int tMuestreo);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        int OSC_TMuestreoGet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        int OSC_TMuestreoRealGet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        int OSC_TrazaStart();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void OSC_TrazaStop();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        double OSC_DataGet([In()] int nCanal, [In()] int index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        void OSC_DataMinMaxGet([In()] int nCanal, out double pMin, out double pMax);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        short OSC_TrazaIsStarted();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        int OSC_BusConfigApply();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        int OSC_BusConfigReset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        int OSC_BusConfigSetNode([In()] int logAxis, [In()] int tipoTraza, [In()] int size);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        int OSC_BusConfigGetNode([In()] int logAxis, out int tipoTraza, out int size, out int pBForced);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        int OSC_BusConfigGetStatus();
    }
    
    [Guid("37C78069-A5A4-40A4-B47F-0B9385FDEA95")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IFCDualPlc
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int PlcRequest([In()] PLC_INTERFACE_T action, [In()] int channel, [In()] short key);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int GetPlcMsgList([MarshalAs(UnmanagedType.Struct)] out object idArray, [MarshalAs(UnmanagedType.Struct)] out object textArray, [MarshalAs(UnmanagedType.Struct)] out object prgArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int SetStartManager([In()] int bSetManager);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int IsAnyStartManager();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SetStartManagerEx([In()] int pfnFunc);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int GetPlcMsgList2(out System.Array pArray, out System.Array textArray, out System.Array prgArray);
    }
}
