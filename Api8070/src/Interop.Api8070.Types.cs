/*
 * Declares the COM-imported interfaces through which managed code reaches the CNC objects, plus a
 * few plain managed interfaces. Each [ComImport] interface carries the IID that the runtime asks a
 * COM object for when code casts to it. Most also name a coclass, so C# code can write new on the
 * interface and get an instance of that class already cast to it. Several inherit both a dual
 * method interface and an _Event interface, so a single reference exposes the object's methods
 * together with its events.
 */
namespace Api8070
{
    using System.Runtime.InteropServices;

    // The kernel's return codes: the project names no value, so none is declared.
    public enum API_RETVALUES_T
    {
    }

    /// <summary>
    /// The CoClass attribute lets new CNC8070_Error() compile: the compiler creates
    /// CNC8070_ErrorClass and casts the result to this interface, and that cast fails if the object
    /// does not implement the interface with this Guid.
    /// </summary>
    [ComImport, Guid("38DA9A85-B8AD-421C-9358-907FFA09A344"), CoClass(typeof(CNC8070_ErrorClass))]
    public interface CNC8070_Error : IFCDualError
    {
    }

    [ComImport, Guid("6AF656DD-832F-4AB8-82BB-074B0C01C6DF"), CoClass(typeof(CNC8070_FCAutoAdjustClass))]
    public interface CNC8070_FCAutoAdjust : IFCDualAutoAdjust, IEventAutoAdjustReport_Event
    {
    }

    [ComImport, Guid("91A6EFCA-08AB-4856-9E51-09E610118294"), CoClass(typeof(CNC8070_FCF3DGrafCtrlHandlesClass))]
    public interface CNC8070_FCF3DGrafCtrlHandles : IFCDualF3DGrafCtrlHandles
    {
    }

    [ComImport, Guid("58702A67-F465-4439-B7EF-D70AE8E6CF4E"), CoClass(typeof(CNC8070_FixtureTableClass))]
    public interface CNC8070_FixtureTable : IFCDualApiFixtureTable, IFixtureReport_Event
    {
    }

    [ComImport, Guid("B199418D-20BD-46E6-9F53-F8FACB28E210"), CoClass(typeof(CNC8070_GrafDataClass))]
    public interface CNC8070_GrafData : IFCDualGrafData
    {
    }

    /// <summary>
    /// Inheriting IInitKernelReport_Event alongside the method interface means report handlers can
    /// be attached through the same reference used to call the kernel; the other interfaces with an
    /// _Event base pair methods and events the same way.
    /// </summary>
    [ComImport, Guid("01751AD4-743E-4578-9B56-96351D186D01"), CoClass(typeof(CNC8070_KernelClass))]
    public interface CNC8070_Kernel : IFCDualKernel8070, IInitKernelReport_Event
    {
    }

    [ComImport, Guid("EA9C9560-63F7-11D5-9C5E-00C04FC704AC"), CoClass(typeof(CNC8070_KernelMParamClass))]
    public interface CNC8070_KernelMParam : IFCDualKernelMParam
    {
    }

    [ComImport, Guid("E111A1D6-68FA-407A-86AC-DBA3A0F33A60"), CoClass(typeof(CNC8070_KeystrokeEngineClass))]
    public interface CNC8070_KeystrokeEngine : IFCDualKeystrokeEngine
    {
    }

    [ComImport, Guid("5197407F-2BA2-49BE-BCA5-87D71C9B575D"), CoClass(typeof(CNC8070_MachineParametersClass))]
    public interface CNC8070_MachineParameters : IFCDualMachineParameters
    {
    }

    [ComImport, Guid("43292011-6B4F-4B23-BADE-E8E3B7FFA9A0"), CoClass(typeof(CNC8070_MagazineTableClass))]
    public interface CNC8070_MagazineTable : IFCDualTMagazine, IMagazineReport_Event
    {
    }

    [ComImport, Guid("CF2D0EEF-F361-45C5-B8A5-9112B8520237"), CoClass(typeof(CNC8070_MzInforClass))]
    public interface CNC8070_MzInfor : IDualIMzInfor
    {
    }

    [ComImport, Guid("7FDE89D8-8D82-48BD-99DA-3FBE233DA4A2"), CoClass(typeof(CNC8070_OpcServerClass))]
    public interface CNC8070_OpcServer : IFCDualOpcServer
    {
    }

    [ComImport, Guid("D2FB68AF-1087-4D65-8D24-5EDCAD00DE61"), CoClass(typeof(CNC8070_OriginTableClass))]
    public interface CNC8070_OriginTable : IFCDualApiOriginTable, IOriginReport_Event
    {
    }

    [ComImport, Guid("6E892261-807C-11D7-B30D-0030052EEA1B"), CoClass(typeof(CNC8070_OscilloscopeClass))]
    public interface CNC8070_Oscilloscope : IFCDualOsc8070
    {
    }

    [ComImport, Guid("3C0F3C59-2C8F-430A-826F-14FDDFD52D7E"), CoClass(typeof(CNC8070_PParamTableClass))]
    public interface CNC8070_PParamTable : IFCDualApiPParamTable, IPParamReport_Event
    {
    }

    [ComImport, Guid("790CBEBE-72F1-4E00-9AA4-10BB0592A441"), CoClass(typeof(CNC8070_ParameterClass))]
    public interface CNC8070_Parameter : IDualParameter
    {
    }

    [ComImport, Guid("C786F7A5-167B-44EF-8197-65482A3054F1"), CoClass(typeof(CNC8070_ParameterTableClass))]
    public interface CNC8070_ParameterTable : IDualParameterTable
    {
    }

    [ComImport, Guid("272423BD-5DCB-4507-8DBD-D34532A66D84"), CoClass(typeof(CNC8070_PlaceStorageClass))]
    public interface CNC8070_PlaceStorage : IFCDualIPlaceStorage
    {
    }

    [ComImport, Guid("37C78069-A5A4-40A4-B47F-0B9385FDEA95"), CoClass(typeof(CNC8070_PlcClass))]
    public interface CNC8070_Plc : IFCDualPlc, ICYStartReport_Event
    {
    }

    [ComImport, Guid("E11BFF0B-AC2D-4E5E-B354-BAD17A902DFF"), CoClass(typeof(CNC8070_UtilitiesClass))]
    public interface CNC8070_Utilities : IFCDualUtil8070
    {
    }

    [ComImport, Guid("AAA5D119-7C6D-4C6E-B4C1-9AF6BD5E69C1"), CoClass(typeof(CNC8070_VariablesClass))]
    public interface CNC8070_Variables : IFCDualVar8070, IEventReport_Event
    {
    }

    /// <summary>
    /// No CoClass is named here or on CNC8070_Tool, so new cannot be applied to these two
    /// interfaces, and code can only hold references to them that it receives from elsewhere.
    /// </summary>
    [ComImport, Guid("6ED87B0D-F661-4A65-B65C-FD63EE129540")]
    public interface CNC8070_Edge : IFCDualIEdge
    {
    }

    [ComImport, Guid("099472BF-8AF1-45F8-86C2-C995636AF455")]
    public interface CNC8070_Tool : IFCDualITool
    {
    }

    /// <summary>
    /// The coclass named here is FCProcessExpressionClass, without the CNC8070_ prefix the other
    /// coclass interfaces use, and its events are reached through
    /// IEventProcessExpressionReport_Event.
    /// </summary>
    [ComImport, Guid("2F7E8532-DE99-45B9-92CB-1BB067AF8F38"), CoClass(typeof(FCProcessExpressionClass))]
    public interface FCProcessExpression : IFCDualProcessExpression, IEventProcessExpressionReport_Event
    {
    }

    /// <summary>
    /// A plain managed interface, not COM-imported, so it carries no IID and any managed class can
    /// implement it; the interface fixes only signatures and leaves every query and load behaviour
    /// to the implementer.
    /// </summary>
    public interface IFCIPlaceStorage
    {
        bool IsFree();
        bool IsFreeLeft();
        bool IsFreeRight();
        bool IsLoaded();
        bool IsLoadedLeft();
        bool IsLoadedRight();
        bool Enable();
        bool Disable();
        void Load(int toolID);
        void UnLoad();
        int GetRight();
        void LoadRight(int toolID);
        void UnLoadRight();
        int GetLeft();
        void LoadLeft(int toolID);
        void UnLoadLeft();
        int GetToolID();
        int GetToolID2();
        int GetStatus();
    }

    /// <summary>
    /// These six interfaces declare no members, so implementing any of them adds no obligations and
    /// they serve only as types a class can declare.
    /// </summary>
    public interface IFCKernelMParam
    {
    }

    public interface IFCMachineParameters
    {
    }

    public interface IFCOpcServer
    {
    }

    public interface IFCOsc8070
    {
    }

    public interface IFCParameter
    {
    }

    public interface IFCParameterTable
    {
    }
}
