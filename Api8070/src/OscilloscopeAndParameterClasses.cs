/*
 * Declares three COM-imported classes with no bodies: each extern member with InternalCall and
 * MethodCodeType.Runtime is handed by the runtime to the COM object created from the class Guid,
 * and DispId gives its dispatch number. Scalars pass by value, out parameters return extra
 * results, and members marked UnmanagedType.Struct carry values as a VARIANT. The parameter table
 * class also implements IFCApiPParamTable explicitly with PreserveSig, so those calls return the
 * native result as-is, including raw IntPtr for the bulk reads. Neither class holds state on the
 * managed side; all state lives in the COM object.
 */
namespace Api8070 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// CNC8070_OscilloscopeClass
    /// </summary>
    [ComImport()]
    [Guid("A23B1505-807C-11d7-B30D-0030052EEA1B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CNC8070_OscilloscopeClass : IFCDualOsc8070, CNC8070_Oscilloscope, IFCOsc8070 {
        /// <summary>
        /// OSC_CrearEstructuraTraza
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern int OSC_CrearEstructuraTraza();
        /// <summary>
        /// OSC_LiberarEstructuraTraza
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        public virtual extern int OSC_LiberarEstructuraTraza();
        /// <summary>
        /// OSC_VarClear
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        public virtual extern void OSC_VarClear([
                    In()] 
                    int canal);
        /// <summary>
        /// OSC_TriggerHabilitar
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern int OSC_TriggerHabilitar();
        /// <summary>
        /// OSC_TriggerDeshabilitar
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        public virtual extern void OSC_TriggerDeshabilitar();
        /// <summary>
        /// OSC_TriggerEstado
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        public virtual extern int OSC_TriggerEstado();
        /// <summary>
        /// OSC_TriggerCanalSet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern void OSC_TriggerCanalSet([
                    In()] 
                    int canal);
        /// <summary>
        /// OSC_TriggerCanalGet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern int OSC_TriggerCanalGet();
        /// <summary>
        /// OSC_TriggerFlancoSet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        public virtual extern void OSC_TriggerFlancoSet([
                    In()] 
                    TIPOFLANCO_T flanco);
        /// <summary>
        /// OSC_TriggerFlancoGet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern TIPOFLANCO_T OSC_TriggerFlancoGet();
        /// <summary>
        /// OSC_TriggerNivelSet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        public virtual extern void OSC_TriggerNivelSet([
                    In()] 
                    double nivel);
        /// <summary>
        /// OSC_TriggerNivelGet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        public virtual extern double OSC_TriggerNivelGet();
        /// <summary>
        /// OSC_TriggerPosicionSet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        public virtual extern void OSC_TriggerPosicionSet([
                    In()] 
                    int posicion);
        /// <summary>
        /// OSC_TriggerPosicionGet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        public virtual extern int OSC_TriggerPosicionGet();
        /// <summary>
        /// OSC_NMuestrasSet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        public virtual extern void OSC_NMuestrasSet([
                    In()] 
                    int nMuestras);
        /// <summary>
        /// OSC_NMuestrasGet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(17)]
        public virtual extern int OSC_NMuestrasGet();
        /// <summary>
        /// OSC_NMuestrasRealGet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(18)]
        public virtual extern int OSC_NMuestrasRealGet();
        /// <summary>
        /// OSC_TMuestreoSet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        public virtual extern void OSC_TMuestreoSet([
                    In()] 
                    int tMuestreo);
        /// <summary>
        /// OSC_TMuestreoGet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        public virtual extern int OSC_TMuestreoGet();
        /// <summary>
        /// OSC_TMuestreoRealGet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        public virtual extern int OSC_TMuestreoRealGet();
        /// <summary>
        /// OSC_TrazaStart
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        public virtual extern int OSC_TrazaStart();
        /// <summary>
        /// OSC_TrazaStop
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        public virtual extern void OSC_TrazaStop();
        /// <summary>
        /// OSC_DataGet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        public virtual extern double OSC_DataGet([
                    In()] 
                    int nCanal, 
                    [In()] 
                    int index);
        /// <summary>
        /// OSC_DataMinMaxGet
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        public virtual extern void OSC_DataMinMaxGet([
                    In()] 
                    int nCanal, [
                    Out()] 
                    out double pMin, [
                    Out()] 
                    out double pMax);
        /// <summary>
        /// OSC_TrazaIsStarted
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        public virtual extern short OSC_TrazaIsStarted();
        /// <summary>
        /// OSC_BusConfigApply
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        public virtual extern int OSC_BusConfigApply();
        /// <summary>
        /// OSC_BusConfigReset
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        public virtual extern int OSC_BusConfigReset();
        /// <summary>
        /// OSC_BusConfigSetNode
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        public virtual extern int OSC_BusConfigSetNode([
                    In()] 
                    int logAxis, 
                    [In()] 
                    int tipoTraza, 
                    [In()] 
                    int size);
        /// <summary>
        /// OSC_BusConfigGetNode
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(30)]
        public virtual extern int OSC_BusConfigGetNode([
                    In()] 
                    int logAxis, [
                    Out()] 
                    out int tipoTraza, [
                    Out()] 
                    out int size, [
                    Out()] 
                    out int pBForced);
        /// <summary>
        /// OSC_BusConfigGetStatus
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        public virtual extern int OSC_BusConfigGetStatus();
    }
    
    /// <summary>
    /// CNC8070_PParamTableClass
    /// </summary>
    [ComImport()]
    [Guid("E6366E83-5090-4D06-99E9-659F344D1B76")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("Api8070.IPParamReport\0\0")]
    public class CNC8070_PParamTableClass : IFCDualApiPParamTable, CNC8070_PParamTable, IPParamReport_Event, IFCApiPParamTable {
        /// <summary>
        /// Extern event with no managed backing field: because the class lists IPParamReport in
        /// ComSourceInterfaces, adding or removing a handler lets the runtime create an event sink
        /// and subscribe it to the COM object's connection point for that source interface, or drop
        /// it. Handlers run only when the COM object raises PParamReport through that interface.
        /// Nothing in this class raises the event itself.
        /// </summary>
        public virtual extern event IPParamReport_PParamReportEventHandler PParamReport;
        /// <summary>
        /// GetItemCount
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern int GetItemCount([
                    In()] 
                    PPARAM_TABLE_TYPE_T tableType);
        /// <summary>
        /// GetFirstItem
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        public virtual extern int GetFirstItem([
                    In()] 
                    PPARAM_TABLE_TYPE_T tableType);
        /// <summary>
        /// OpenReport
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern int OpenReport();
        /// <summary>
        /// CloseReport
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        public virtual extern int CloseReport();
        /// <summary>
        /// ReadGlobalPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadGlobalPParams([
                    In()] 
                    short channel);
        /// <summary>
        /// ReadLocalPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadLocalPParams([
                    In()] 
                    short channel, [
                    In()] 
                    short level);
        /// <summary>
        /// ReadGlobalPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        public virtual extern double ReadGlobalPParam([
                    In()] 
                    short channel, [
                    In()] 
                    short index);
        /// <summary>
        /// ReadLocalPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern double ReadLocalPParam([
                    In()] 
                    short channel, [
                    In()] 
                    short index, [
                    In()] 
                    short level);
        /// <summary>
        /// WriteGlobalPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern void WriteGlobalPParam([
                    In()] 
                    short channel, [
                    In()] 
                    short index, [
                    In()] 
                    double value);
        /// <summary>
        /// WriteLocalPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        public virtual extern void WriteLocalPParam([
                    In()] 
                    short channel, [
                    In()] 
                    short index, [
                    In()] 
                    short level, [
                    In()] 
                    double value);
        /// <summary>
        /// WriteGlobalPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern int WriteGlobalPParams([
                    In()] 
                    short channel, [
                    In()] 
                    ref System.Array valuesArray);
        /// <summary>
        /// WriteLocalPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        public virtual extern int WriteLocalPParams([
                    In()] 
                    short channel, [
                    In()] 
                    short level, [
                    In()] 
                    ref System.Array valuesArray);
        /// <summary>
        /// GetTableCount
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        public virtual extern int GetTableCount([
                    In()] 
                    PPARAM_TABLE_TYPE_T tableType);
        /// <summary>
        /// ReadCommonPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadCommonPParams();
        /// <summary>
        /// ReadCommonPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        public virtual extern double ReadCommonPParam([
                    In()] 
                    short index);
        /// <summary>
        /// WriteCommonPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        public virtual extern int WriteCommonPParams([
                    In()] 
                    ref System.Array valuesArray);
        /// <summary>
        /// WriteCommonPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(17)]
        public virtual extern void WriteCommonPParam([
                    In()] 
                    short index, [
                    In()] 
                    double value);
        /// <summary>
        /// ReadGlobalPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadGlobalPParamsSim([
                    In()] 
                    short channel);
        /// <summary>
        /// ReadLocalPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadLocalPParamsSim([
                    In()] 
                    short channel, [
                    In()] 
                    short level);
        /// <summary>
        /// ReadGlobalPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        public virtual extern double ReadGlobalPParamSim([
                    In()] 
                    short channel, [
                    In()] 
                    short index);
        /// <summary>
        /// ReadLocalPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        public virtual extern double ReadLocalPParamSim([
                    In()] 
                    short channel, [
                    In()] 
                    short index, [
                    In()] 
                    short level);
        /// <summary>
        /// WriteGlobalPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        public virtual extern void WriteGlobalPParamSim([
                    In()] 
                    short channel, [
                    In()] 
                    short index, [
                    In()] 
                    double value);
        /// <summary>
        /// WriteLocalPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        public virtual extern void WriteLocalPParamSim([
                    In()] 
                    short channel, [
                    In()] 
                    short index, [
                    In()] 
                    short level, [
                    In()] 
                    double value);
        /// <summary>
        /// WriteGlobalPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        public virtual extern int WriteGlobalPParamsSim([
                    In()] 
                    short channel, [
                    In()] 
                    ref System.Array valuesArray);
        /// <summary>
        /// WriteLocalPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        public virtual extern int WriteLocalPParamsSim([
                    In()] 
                    short channel, [
                    In()] 
                    short level, [
                    In()] 
                    ref System.Array valuesArray);
        /// <summary>
        /// ReadCommonPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadCommonPParamsSim();
        /// <summary>
        /// ReadCommonPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        public virtual extern double ReadCommonPParamSim([
                    In()] 
                    short index);
        /// <summary>
        /// WriteCommonPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        public virtual extern int WriteCommonPParamsSim([
                    In()] 
                    ref System.Array valuesArray);
        /// <summary>
        /// WriteCommonPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        public virtual extern void WriteCommonPParamSim([
                    In()] 
                    short index, [
                    In()] 
                    double value);
        /// <summary>
        /// GetItemCount
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IFCApiPParamTable.GetItemCount(PPARAM_TABLE_TYPE_T tableType);
        /// <summary>
        /// GetFirstItem
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IFCApiPParamTable.GetFirstItem(PPARAM_TABLE_TYPE_T tableType);
        /// <summary>
        /// OpenReport
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IFCApiPParamTable.OpenReport();
        /// <summary>
        /// CloseReport
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IFCApiPParamTable.CloseReport();
        /// <summary>
        /// ReadGlobalPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern IntPtr IFCApiPParamTable.ReadGlobalPParams(short nChannel);
        /// <summary>
        /// ReadLocalPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern IntPtr IFCApiPParamTable.ReadLocalPParams(short nChannel, short level);
        /// <summary>
        /// ReadGlobalPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern double IFCApiPParamTable.ReadGlobalPParam(short nChannel, short index);
        /// <summary>
        /// ReadLocalPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern double IFCApiPParamTable.ReadLocalPParam(short nChannel, short index, short level);
        /// <summary>
        /// WriteGlobalPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IFCApiPParamTable.WriteGlobalPParam(short nChannel, short index, double value);
        /// <summary>
        /// WriteLocalPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IFCApiPParamTable.WriteLocalPParam(short nChannel, short index, short level, double value);
        /// <summary>
        /// WriteGlobalPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int WriteGlobalPParams(short nChannel, [MarshalAs(UnmanagedType.Struct)] object valuesArray);
        /// <summary>
        /// WriteLocalPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int WriteLocalPParams(short nChannel, short level, [MarshalAs(UnmanagedType.Struct)] object valuesArray);
        /// <summary>
        /// GetTableCount
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IFCApiPParamTable.GetTableCount(PPARAM_TABLE_TYPE_T tableType);
        /// <summary>
        /// ReadCommonPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern IntPtr IFCApiPParamTable.ReadCommonPParams();
        /// <summary>
        /// ReadCommonPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern double IFCApiPParamTable.ReadCommonPParam(short index);
        /// <summary>
        /// WriteCommonPParams
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int WriteCommonPParams([MarshalAs(UnmanagedType.Struct)] object valuesArray);
        /// <summary>
        /// WriteCommonPParam
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IFCApiPParamTable.WriteCommonPParam(short index, double value);
        /// <summary>
        /// ReadGlobalPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern IntPtr IFCApiPParamTable.ReadGlobalPParamsSim(short nChannel);
        /// <summary>
        /// ReadLocalPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern IntPtr IFCApiPParamTable.ReadLocalPParamsSim(short nChannel, short level);
        /// <summary>
        /// ReadGlobalPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern double IFCApiPParamTable.ReadGlobalPParamSim(short nChannel, short index);
        /// <summary>
        /// ReadLocalPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern double IFCApiPParamTable.ReadLocalPParamSim(short nChannel, short index, short level);
        /// <summary>
        /// WriteGlobalPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IFCApiPParamTable.WriteGlobalPParamSim(short nChannel, short index, double value);
        /// <summary>
        /// WriteLocalPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IFCApiPParamTable.WriteLocalPParamSim(short nChannel, short index, short level, double value);
        /// <summary>
        /// WriteGlobalPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int WriteGlobalPParamsSim(short nChannel, [MarshalAs(UnmanagedType.Struct)] object valuesArray);
        /// <summary>
        /// WriteLocalPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int WriteLocalPParamsSim(short nChannel, short level, [MarshalAs(UnmanagedType.Struct)] object valuesArray);
        /// <summary>
        /// ReadCommonPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern IntPtr IFCApiPParamTable.ReadCommonPParamsSim();
        /// <summary>
        /// ReadCommonPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern double IFCApiPParamTable.ReadCommonPParamSim(short index);
        /// <summary>
        /// WriteCommonPParamsSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int WriteCommonPParamsSim([MarshalAs(UnmanagedType.Struct)] object valuesArray);
        /// <summary>
        /// WriteCommonPParamSim
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IFCApiPParamTable.WriteCommonPParamSim(short index, double value);
    }
    
    /// <summary>
    /// CNC8070_ParameterClass
    /// </summary>
    [ComImport()]
    [Guid("22D6A97E-AAE5-472B-833F-DC683385BC75")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CNC8070_ParameterClass : IDualParameter, CNC8070_Parameter, IFCParameter {
        /// <summary>
        /// GetArrayValue
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetArrayValue([
                    In()] 
                    short index);
        /// <summary>
        /// SetArrayValue
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        public virtual extern void SetArrayValue([
                    In(), 
                    MarshalAs(UnmanagedType.Struct)] 
                    object value, [
                    In()] 
                    short index);
        /// <summary>
        /// GetArrayDefaultValue
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetArrayDefaultValue([
                    In()] 
                    short index);
        /// <summary>
        /// GetDataType
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        public virtual extern int GetDataType();
    }
}
