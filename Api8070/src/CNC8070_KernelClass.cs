using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Api8070;

[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("C75237CD-229E-46F9-896B-F571D5368F7F")]
[ComSourceInterfaces("Api8070.IInitKernelReport\0\0")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class CNC8070_KernelClass : IFCDualKernel8070, CNC8070_Kernel, IInitKernelReport_Event, IFCKernel8070
{
    public virtual extern event IInitKernelReport_ReportEventHandler Report;
    //
    // Summary:
    //     Initialize Kernel in mode given.
    //
    // Parameters:
    //   szStartMode:
    //     [in] type of start (VH8070, M01S0). The Default value is VH8070.
    //
    // Returns:
    //     API_RETVALUES_T result
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int InitKernel(
        [MarshalAs(UnmanagedType.BStr)][In] string szStartMode);

    //
    // Summary:
    //     Closes Kernel.
    //
    // Returns:
    //     API_RETVALUES_T result
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int CloseKernel();

    // Summary:
    //     Indicates start offset in simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     Returns if start offset found.
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_OffsetStartSim([In] int numcanal);

    //
    // Summary:
    //     Indicates start offset in simulation mode.
    //
    // Returns:
    //     Returns if start offset found.
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_OffsetStartSim([In] int numcanal, [In] int retval);

    //
    // Summary:
    //     Executes a single step over the selected program in [IFCKernel8070.SelectProgram](f84b6fc4-6bb1-f126-bf2a-91073d0a2f3d.htm).
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int NextSingleStep([In] int numcanal);

    //
    // Summary:
    //     Initializes the automatic block search of the program selected in [IFCKernel8070.SelectProgram](f84b6fc4-6bb1-f126-bf2a-91073d0a2f3d.htm)
    //     to search the block indicated in [IFCKernel8070.BlockSearchStartFileOffset](77828b47-e5cf-28a3-cbaa-024968e1f0d0.htm).
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int StartAutomBlockSearch([In] int numcanal);

    //
    // Summary:
    //     Initializes the block search mode in the selected program with IFCKernel8070::SelectProgram.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int StartBlockSearch([In] int numcanal);

    //
    // Summary:
    //     Sets the operation mode of the Kernel.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   mode:
    //     [in] new mode:
    //     M_AUTOMATIC_SB = 1
    //     M_AUTOMATIC_IN_SB = 2
    //     M_AUTOMATIC_OUT_SB = 3
    //     M_AUTOMATIC_MEM_SB = 7
    //     M_MDA = 4
    //     M_MANUAL = 5
    //     M_INCHING = 6
    //     M_INSPECTION = 8
    //     M_INCJOG = 9
    //     M_GUIDED = 11
    //     M_DIS_AUTOMATIC = 1280 # 0x0500
    //     M_DIS_AUTOMATIC_IN_SB = 1536 # 0x0600
    //     M_DIS_INCHING = 1537 # 0x0601
    //     M_DIS_AUTOMATIC_OUT_SB = 1792 # 0x0700
    //     M_DIS_MDA = 1281 # 0x0501
    //     M_DIS_MANUAL = 1538 # 0x0602
    //     M_DIS_INCJOG = 1539 # 0x0603
    //     M_TEACHIN = 12
    //     M_3DANIMATION = 64 # 0x00040
    //     M_AUTOMATIC_VG = 65 # 0x00041
    //     M_AUTOMATIC_IN_VG = 66 # 0x00042
    //     M_AUTOMATIC_OUT_VG = 67 # 0x00043
    //     M_AUTOMATIC_MEM_VG = 71 # 0x00047
    //     M_MDA_VG = 68 # 0x00044
    //     M_GUIDED_VG = 75 # 0x0004B
    //     M_MANUAL_VG = 69 # 0x00045
    //     M_INSPECTION_VG = 72 # 0x00048
    //     M_CAPP = 128 # 0x00080
    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int SetMode([In] int numcanal, [In] int mode);

    //
    // Summary:
    //     Deactivates the Kernel Stop state through feedhold.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ClearFeedhold([In] int numcanal);

    //
    // Summary:
    //     Executes the block given using [IFCKernel8070.ExecProgram](26a562ab-fb4e-cd38-d9a5-0325dc42a738.htm).
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   str_block:
    //     [in] The block to executed
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ExecBlock(
        [In] int numcanal, 
        [MarshalAs(UnmanagedType.BStr)][In] string str_block);

    //
    // Summary:
    //     Indicates whether Kernel is initialized.
    //
    // Returns:
    //     Returns true if Kernel is initialized.
    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int KernelExist();

    //
    // Summary:
    //     Indicates whether the simulation mode is initialized.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(14)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int KernelExistSim();

    //
    // Summary:
    //     Executes the given program selected in [IFCKernel8070.SelectProgram](f84b6fc4-6bb1-f126-bf2a-91073d0a2f3d.htm).
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int StartProgram([In] int numcanal);

    //
    // Summary:
    //     Sets the kernel to the stop state through feedhold.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(16)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int SetFeedhold([In] int numcanal);

    //
    // Summary:
    //     Resets a programm and the api kerne.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int KernelReset([In] int numcanal);

    //
    // Summary:
    //     Resets a programm and the api kerne in API's simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int KernelResetSim([In] int numcanal);

    //
    // Summary:
    //     Deactivates the Kernel Stop state through feedhold in API's simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(19)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ClearFeedholdSim([In] int numcanal);

    //
    // Summary:
    //     It is introduced in the kernel log file the information indicated in the call
    //
    // Parameters:
    //   info:
    //     [in] info logger.
    [DispId(20)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void AddLogOnInfo(
        [MarshalAs(UnmanagedType.BStr)][In] string info);

    //
    // Summary:
    //     Starts the kernel phase for machine startup.
    //
    // Parameters:
    //   phase:
    //     [in] Phase number (unused at the moment).
    //   sbKernel:
    //     [in] true = Synchronous kernel / false = Asynchronous kernel.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(21)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int StartKernel([In] int phase, [In] int sbKernel);

    //
    // Summary:
    //     Starts the API`s simulation mode.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(22)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int StartKernelSim();

    //
    // Summary:
    //     Ends the kernel phase for machine startup.
    //
    // Parameters:
    //   phase:
    //     [in] Phase number (unused at the moment).
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(23)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int EndKernel([In] int phase);

    //
    // Summary:
    //     Ends the API`s simulation mode.
    //
    // Parameters:
    //   phase:
    //     [in] this parameter is unused.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(24)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int EndKernelSim([In] int phase);

    //
    // Summary:
    //     Sets the log file where traces will be put out,follow the workpath
    //
    // Parameters:
    //   file:
    //     [in] file filename (include the path).
    [DispId(25)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetLogOnFile(
        [MarshalAs(UnmanagedType.BStr)][In] string file);

    //
    // Summary:
    //     Indicates that there was a request started.
    [DispId(30)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void StartRequest();

    //
    // Summary:
    //     Executes a single step over the selected program in [IFCKernel8070.SelectProgram](f84b6fc4-6bb1-f126-bf2a-91073d0a2f3d.htm).
    //     Only affects the API's simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(31)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int NextSingleStepSim([In] int numcanal);

    //
    // Summary:
    //     Executes the selected program using [IFCKernel8070.SelectProgram](f84b6fc4-6bb1-f126-bf2a-91073d0a2f3d.htm)
    //     in API's simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   options:
    //     [in] Simulation options.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(32)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int StartProgramSim([In] int numcanal, [In] SIMULATION_OPTIONS_T options);

    //
    // Summary:
    //     Sets the Kernel to the stop state through feedhold in simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(33)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int SetFeedholdSim([In] int numcanal);

    //
    // Summary:
    //     Executes a run of the syntax of the program selected in [IFCKernel8070.SelectProgram](f84b6fc4-6bb1-f126-bf2a-91073d0a2f3d.htm).
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(34)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int StartProgramSintaxCheck([In] int numcanal);

    //
    // Summary:
    //     Executes the run of execution times of the program selected in [IFCKernel8070.SelectProgram](f84b6fc4-6bb1-f126-bf2a-91073d0a2f3d.htm).
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(35)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int StartProgramExecTime([In] int numcanal);

    //
    // Summary:
    //     Indicates whether the run has to be done giving the option to not execute the
    //     skippable blocks.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   bActivate:
    //     [in] Not execute the skippable blocks true/false.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(36)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int SkipBlock([In] int numcanal, [In] int bActivate);

    //
    // Summary:
    //     Indicates whether the run has to be done giving the option to not execute the
    //     M01.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   bActivate:
    //     [in] Not execute M01 true/false.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(37)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int SimulateM01([In] int numcanal, [In] int bActivate);

    //
    // Summary:
    //     Indicates whether the run has to be carried out without taking into account
    //     the travel limits.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   bActivate:
    //     [in] Pay attention to the limits true/false.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(38)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int SWLimitsON([In] int numcanal, [In] int bActivate);

    //
    // Summary:
    //     Obtains the object in which to manage an error.
    //
    // Parameters:
    //   nError:
    //     [in] Error identifier.
    //
    // Returns:
    //     Interface to the object containing the error.
    [DispId(39)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern CNC8070_Error ReadError([In] int nError);

    //
    // Summary:
    //     Obtains the object in which to manage an error in simulation mode.
    //
    // Parameters:
    //   nError:
    //     [in] Error identifier.
    //
    // Returns:
    //     Interface to the object containing the error.
    [DispId(40)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern CNC8070_Error ReadErrorSim([In] int nError);

    //
    // Summary:
    //     Resets a programm error.
    //
    // Parameters:
    //   nError:
    //     [in] The error code.
    //   type:
    //     [in] Type of error (1 PLC, 2 NC).
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(41)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ResetError([In] int nError, [In] ERROR_TYPE_T type);

    //
    // Summary:
    //     Resets a programm error in API's simulation mode.
    //
    // Parameters:
    //   nError:
    //     [in] The error code.
    //   type:
    //     [in] Type of error (1 PLC, 2 NC).
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(42)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ResetErrorSim([In] int nError, [In] ERROR_TYPE_T type);

    //
    // Summary:
    //     Indicates the program to be executed in Run or in Simulation.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   sprog:
    //     [in] Program Name to be selecte.
    [DispId(44)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SelectProgram(
        [In] int numcanal, 
        [MarshalAs(UnmanagedType.BStr)][In] string sprog);

    //
    // Summary:
    //     Executes a program in the real machine.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   sprog:
    //     [in] Program name to be executed.
    [DispId(45)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ExecProgram(
        [In] int numcanal, 
        [MarshalAs(UnmanagedType.BStr)][In] string sprog);

    //
    // Summary:
    //     Initializes the reposition mode
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   bManual:
    //     [in] true = manual mode  false= Automatic mode
    //
    // Returns:
    //     true = If the mode has been successful
    [DispId(46)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int SetKernelMode([In] int numcanal, [In] int bManual);

    //
    // Summary:
    //     Indicates the repositioning axes
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   ArrayAxes:
    //     [out] array of axis type.
    //
    // Returns:
    //     number of axes to reposition by type.
    [DispId(47)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GiveRepositionAxes([In] int numcanal, [MarshalAs(UnmanagedType.Struct)] out object ArrayAxes);

    //
    // Summary:
    //     Terminate the inspection procedure.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(48)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int EndInspection([In] int numcanal);

    //
    // Summary:
    //     Repositions given axes.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   array_axes:
    //     [in] Array of axes (array of shorts) with the axes to be repositioned set to
    //     true.
    //   tipoInspeccion:
    //     [in] Position mode (0 no motion / 1 contour / 2 initial position).
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(49)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int Reposition([In] int numcanal, 
                                 [In] ref short array_axes, 
                                 [In] int tipoInspeccion);

    //
    // Summary:
    //     Activates the reposition mode once the block search has been done.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(50)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ActivateInspection([In] int numcanal);

    //
    // Summary:
    //     Repositions the given axes.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   strAxes:
    //     [in] String with the names of the axes to be repositioned.
    //   tipoInspeccion:
    //     [in] Position mode (0 no motion / 1 contour / 2 initial position).
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(51)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int RepositionStrAxes([In] int numcanal, [MarshalAs(UnmanagedType.BStr)][In] string strAxes, [In] int tipoInspeccion);

    //
    // Summary:
    //     Repositions the given axes.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   ArrayAxes:
    //     [in] Array of the axes to be repositioned.
    //   tipoInspeccion:
    //     [in] Position mode (0 no motion / 1 contour / 2 initial position).
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(52)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int RepositionAxes([In] int numcanal, [MarshalAs(UnmanagedType.Struct)][In] ref object ArrayAxes, [In] int tipoInspeccion);

    //
    // Summary:
    //     Indicates whether the block search has to be started automatically when the
    //     offset has been set.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     true if the block search has to be started automatically.
    [DispId(57)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int IsPossibleAutomBlockSearch([In] int numcanal);

    //
    // Summary:
    //     Indicates the program to be executed in simulation.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   sprog:
    //     [in] program name.
    [DispId(58)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SelectProgramSim(
        [In] int numcanal, 
        [MarshalAs(UnmanagedType.BStr)][In] string sprog);

    //
    // Summary:
    //     Executes a program selected in simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   sprog:
    //     [in] Program Name to be executed.
    //   options:
    //     [in] Simulation options.
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(59)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ExecProgramSim([In] int numcanal, [MarshalAs(UnmanagedType.BStr)][In] string sprog, [In] SIMULATION_OPTIONS_T options);

    //
    // Summary:
    //     Indicates the condition to stop in a subroutine after the offset is reached.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     1.
    [DispId(60)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_StopConditionInSubrut([In] int numcanal);

    //
    // Summary:
    //     Indicates the condition to stop in a subroutine after the offset is reached.
    //
    // Returns:
    //     1.
    [DispId(60)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_StopConditionInSubrut([In] int numcanal, [In] int retval);

    //
    // Summary:
    //     Indicates the executed block offset that makes the kernel stop.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     offset that makes the kernel stop.
    [DispId(61)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_StopConditionFileOffset([In] int numcanal);

    //
    // Summary:
    //     Indicates the executed block offset that makes the kernel stop.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     offset that makes the kernel stop.
    [DispId(61)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_StopConditionFileOffset([In] int numcanal, [In] int retval);

    //
    // Summary:
    //     Indicates the name of the file from which the condition to stop is applied in
    //     api running mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(62)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_StopConditionFileName([In] int numcanal);

    //
    // Summary:
    //     Indicates the name of the file from which the condition to stop is applied in
    //     api running mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(62)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_StopConditionFileName([In] int numcanal, [MarshalAs(UnmanagedType.BStr)][In] string retval);

    //
    // Summary:
    //     Indicates the step condition to stop in api running mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(63)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern short get_StopConditionNumTimes([In] int numcanal);

    //
    // Summary:
    //     Indicates the step condition to stop in api running mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(63)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_StopConditionNumTimes([In] int numcanal, [In] short retval);

    //
    // Summary:
    //     Indicates the executed block offset that the kernel needs to start with in block
    //     search.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     offset to start the block search.
    [DispId(64)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_BlockSearchStartFileOffset([In] int numcanal);

    //
    // Summary:
    //     Indicates the executed block offset that the kernel needs to start with in block
    //     search.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     offset to start the block search.
    [DispId(64)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_BlockSearchStartFileOffset([In] int numcanal, [In] int retval);

    //
    // Summary:
    //     Indicates whether we need to start the block search at an offset inside a subroutine.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_BlockSearchStartInSubr([In] int numcanal);

    //
    // Summary:
    //     Indicates whether we need to start the block search at an offset inside a subroutine.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_BlockSearchStartInSubr([In] int numcanal, [In] int retval);

    //
    // Summary:
    //     Indicates the name of the file from which the block search is applied in api
    //     running mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(66)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_BlockSearchStartFileName([In] int numcanal);

    //
    // Summary:
    //     Indicates the name of the file from which the block search is applied in api
    //     running mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(66)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_BlockSearchStartFileName([In] int numcanal, [MarshalAs(UnmanagedType.BStr)][In] string retval);

    //
    // Summary:
    //     Indicates the number of times the offset to start the block search has to be
    //     detected.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     Number of times the offset to start the block search has to be detected.
    [DispId(67)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern short get_BlockSearchStartNumTimes([In] int numcanal);

    //
    // Summary:
    //     Indicates the number of times the offset to start the block search has to be
    //     detected.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     Number of times the offset to start the block search has to be detected.
    [DispId(67)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_BlockSearchStartNumTimes([In] int numcanal, [In] short retval);

    //
    // Summary:
    //     Indicates the condition to stop in a subroutine after the offset is reached in
    //     API's simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     1.
    [DispId(72)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_StopConditionInSubrutSim([In] int numcanal);

    //
    // Summary:
    //     Indicates the condition to stop in a subroutine after the offset is reached in
    //     API's simulation mode.
    //
    // Returns:
    //     1.
    [DispId(72)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_StopConditionInSubrutSim([In] int numcanal, [In] int retval);

    //
    // Summary:
    //     Indicates the executed block offset that makes the kernel stop in API's simulation
    //     mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     offset that makes the kernel stop.
    [DispId(73)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_StopConditionFileOffsetSim([In] int numcanal);

    //
    // Summary:
    //     Indicates the executed block offset that makes the kernel stop in API's simulation
    //     mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     offset that makes the kernel stop.
    [DispId(73)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_StopConditionFileOffsetSim([In] int numcanal, [In] int retval);

    //
    // Summary:
    //     Indicates the name of the file from which the condition to stop is applied in
    //     api simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(74)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_StopConditionFileNameSim([In] int numcanal);

    [DispId(74)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_StopConditionFileNameSim([In] int numcanal, [MarshalAs(UnmanagedType.BStr)][In] string retval);

    //
    // Summary:
    //     Indicates the step condition to stop in api simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(75)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern short get_StopConditionNumTimesSim([In] int numcanal);

    //
    // Summary:
    //     Indicates the step condition to stop in api simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(75)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_StopConditionNumTimesSim([In] int numcanal, [In] short retval);

    //
    // Summary:
    //     Indicates if the axes had been repositionated.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     true if the axes are been repositionated.
    [DispId(76)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int AreAxisRepositionated([In] int numcanal);

    //
    // Summary:
    //     Indicates cycle time without M/T times.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(77)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern double TEProdTime([In] int numcanal);

    //
    // Summary:
    //     Gets cycle time and M/T times.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     Returns API_OK if success.
    [DispId(78)]
    [MethodImpl(MethodImplOptions.InternalCall)]

    public virtual extern int GetProdTimeData([In] int numcanal);

    //
    // Summary:
    //     Indicates number of M caused by last run number of M/T times.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(79)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern short TENumM([In] int numcanal);

    //
    // Summary:
    //     Indicates number of M6 caused by last run number of M/T times.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(80)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern short TENumM6([In] int numcanal);

    //
    // Summary:
    //     Indicates number of T caused by last run number of M/T times.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(81)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern short TENumT([In] int numcanal);

    //
    // Summary:
    //     Gets the number of the M/T time selected by an index.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   index:
    //     [in] Index to select an index for the M/T time.
    //
    // Returns:
    //     Returns M/T time selected.
    [DispId(82)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int TETimeNumT([In] int numcanal, [In] int index);

    //
    // Summary:
    //     Gets the M/T time due to positioning given an index.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   index:
    //     [in] Index to select an index for the M/T time.
    [DispId(83)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern double TETimePosic([In] int numcanal, [In] int index);

    //
    // Summary:
    //     Gets the M/T time due to machining given an index.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   index:
    //     [in] Index to select an index for the M/T time.
    [DispId(84)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern double TETimeMec([In] int numcanal, [In] int index);

    //
    // Summary:
    //     Indicates whether the last part of the program ended with M30.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(85)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int TELastPDU([In] int numcanal);

    //
    // Summary:
    //     Checks if the Simulation mode has been executed before the Start mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     true Inspection mode correct
    [DispId(86)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int IsPossibleInspection([In] int numcanal);

    //
    // Summary:
    //     Loads the values of the axes that are to be moved after selecting a block and
    //     before reaching it with the inspection.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   index:
    //     [in] index of the inspection selected.
    //   arrayOffsets:
    //     [in] array of the axes and offsets to be moved.
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(87)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int LoadOffset([In] int numcanal, 
                                 [In] short index, 
                                 [MarshalAs(UnmanagedType.Struct)][In] ref object arrayOffsets);

    [DispId(88)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetAxisChannel([MarshalAs(UnmanagedType.BStr)][In] string str_axis);

    //
    // Summary:
    //     Sets a programmed value so that it executes it.
    //
    // Parameters:
    //   str_axis:
    //     [in] indicates the name of the axis in question.
    //   value:
    //     [in] value to be programmed.
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(89)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int PreSelection(
        [MarshalAs(UnmanagedType.BStr)][In] string str_axis, 
        [In] double value);

    //
    // Summary:
    //     Orders the zero search of an axis of the CNC by means of the PLC.
    //
    // Parameters:
    //   str_axis:
    //     [in] indicates the name of the axis in question.
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(90)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ZeroSearch(
        [MarshalAs(UnmanagedType.BStr)][In] string str_axis);

    //
    // Summary:
    //     Gets the number of CNC channels.
    //
    // Returns:
    //     number of channels in CNC.
    [DispId(91)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetNumChannels();

    //
    // Summary:
    //     Executes a program selected in simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   sprog:
    //     [in] Program Name to be executed.
    //   options:
    //     [in] simulation options.
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(92)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ExecSimOtherProgram([In] int numcanal, [MarshalAs(UnmanagedType.BStr)][In] string sprog, [In] SIMULATION_OPTIONS_T options);

    //
    // Summary:
    //     Get a list o all opened files
    //
    // Parameters:
    //   modoEjec:
    //     [in] Execution mode.
    //   sizeDest:
    //     [in] Size of list in bytes
    [DispId(93)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetOpenedFilesList([In] short modoEjec, [In] int sizeDest);

    //
    // Summary:
    //     Starts the axis oscillation to facilitate maintenance tasks such as taking the
    //     axis out of its guide. Once the oscillation previously started has been stopped,
    //     PLC will be able to move the orbited axis regularly.
    //
    // Parameters:
    //   str_axis:
    //     [in] Axis nome.
    [DispId(94)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int Oscillation(
        [MarshalAs(UnmanagedType.BStr)][In] string str_axis);

    //
    // Summary:
    //     Indicates that a new request has been started.
    //
    // Parameters:
    //   channel:
    //     Channel number.
    [DispId(95)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ChannelStartRequest([In] int channel);

    //
    // Summary:
    //     Executes the given block using [IFCKernel8070.ExecProgram](26a562ab-fb4e-cd38-d9a5-0325dc42a738.htm).
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   str_block:
    //     [in] The block to executed
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(96)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ExecBlockEx([In] int numcanal, [MarshalAs(UnmanagedType.BStr)][In] string str_block);

    //
    // Summary:
    //     Gets diagnosis options (active or inactive).
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(97)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetDiagnosisOptions();

    //
    // Summary:
    //     Gets the current block that we are going to execute
    //
    // Parameters:
    //   modoEjec:
    //     [in] indicates the type of block with which to work (Mdi or Log).
    //   sizeDest:
    //     [in] indicates the buffer size.
    //
    // Returns:
    //     Returns a string containing the block.
    [DispId(98)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetPuntoDeInterrupcion([In] short modoEjec, [In] int sizeDest);

    //
    // Summary:
    //     Gets the block to execute once it gives the number of blocks that we need in
    //     order to go back from the current block that we are going to execute.
    //
    // Parameters:
    //   numBlqAntesPtoInterrupcion:
    //     [in] Indicates the type of block with which to work (Mdi or Log).
    //   sizeDest:
    //     [in] Indicates the buffer size.
    //
    // Returns:
    //     Returns a string containing the block.
    [DispId(99)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string ReconfigPuntoDeInterrupcion([In] int numBlqAntesPtoInterrupcion, [In] int sizeDest);

    //
    // Summary:
    //     Gets the block previous to the interruption point.
    //
    // Parameters:
    //   dummy:
    //     [in] non-user parameter.
    //   sizeDest:
    //     [in] Indicatesthe buffer size.
    //
    // Returns:
    //     Returns a string containing the block.
    [DispId(100)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetNumElemFifoOffAnterior([In] short dummy, [In] int sizeDest);

    // Summary:
    //     Indica si se quiere habilitar la optimizacion de Curva Compleja
    //
    // Parameters:
    //   numcanal:
    //     [in] Default canal. Deprecated parameter
    //
    // Returns:
    //     true si se quiere la optimizacion
    [DispId(101)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_fOptimizacionCad([In] int numcanal);
    //
    // Summary:
    //     Indica si se quiere habilitar la optimizacion de Curva Compleja
    //
    // Parameters:
    //   numcanal:
    //     [in] Default canal. Deprecated parameter
    //
    // Returns:
    //     true si se quiere la optimizacion
    [DispId(101)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_fOptimizacionCad([In] int numcanal, [In] int retval);




    //
    // Summary:
    //     Gets the stack element in order a desired execution mode given.
    //
    // Parameters:
    //   index:
    //     [in] index of the stack element.
    //   nChannel:
    //     [in] channel of execution.
    //   modo:
    //     [in] execution mode.
    //
    // Returns:
    //     The stack element in order a desired execution mode given.
    [DispId(102)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetStackElem([In] int index, [In] int nChannel, [In] int modo);


    //
    // Summary:
    //     Returns the axis index for channel.
    //
    // Parameters:
    //   str_axis:
    //     [in] The name of the axis.
    //
    // Returns:
    //     the axis index for channel.
    [DispId(103)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetAxisIndex(
        [MarshalAs(UnmanagedType.BStr)][In] string str_axis);


    // Summary:
    //     Sets the data to transform the WorkPiece coordinates to Machine coordinates by
    //     applying the Offset and Rotation parameters.
    //
    // Parameters:
    //   offset1:
    //     [in] Offset to the first axis.
    //   offset2:
    //     [in] Offset to the second axis.
    //   offset3:
    //     [in] Offset to the third axis of the workpiece, in millimeters or progressional
    //     units of the axis.
    [DispId(104)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetCSOffsetData([In] double offset1, [In] double offset2, [In] double offset3);


    // Summary:
    //     Sets the data to transform the WorkPiece coordinates to Machine coordinates by
    //     applying the Offset and Rotation parameters.
    //
    // Parameters:
    //   rot1:
    //     [in] Rotation to the first axis.
    //   rot2:
    //     [in] Rotation to the second axis.
    //   rot3:
    //     [in] Rotation to the third axis of the workpiece, in millimeters or progressional
    //     units of the axis.
    [DispId(105)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetCSRotationData([In] double rot1, [In] double rot2, [In] double rot3);


    // Summary:
    //     Sets if any type of transformations are being applied to the workpiece coordinates.
    //
    // Parameters:
    //   mode:
    //     [in] the mode to apply the transformations.
    [DispId(106)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetCSMode([In] short mode);

    // Summary:
    //     Sets the axis aligned with Z1 in coordinate system 2. AXIS_X, AXIS_Y, AXIS_Z.
    //
    // Parameters:
    //   alignedAxis:
    //     [in] The axis aligned with Z1.         AXIS_X, AXIS_Y, AXIS_Z.
    [DispId(107)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetCSAlignedAxis([In] short alignedAxis);


    //
    // Summary:
    //     Obtains the programmed coordinate rotation angles.
    //
    // Parameters:
    //   x1:
    //     [out] reference angle for the axis X of CS1 (see disambiguation "Reference planes
    //     CS1(G680)").
    //   y1:
    //     [out] reference angle for the axis Y of CS1 (see disambiguation "Reference planes
    //     CS1(G680)").
    //   z1:
    //     [out] reference angle for the axis Z of CS1 (see disambiguation "Reference planes
    //     CS1(G680)").
    //   x2:
    //     [out] reference angle for the axis X of CS2 (see disambiguation "Reference planes
    //     CS2(G691)").
    //   y2:
    //     [out] reference angle for the axis Y of CS2 (see disambiguation "Reference planes
    //     CS2(G681)").
    //   z2:
    //     [out] reference angle for the axis Z of CS2 (see disambiguation "Reference planes
    //     CS2(G681)").
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(108)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetProgrammedCS([In] [Out] ref double x1, [In] [Out] ref double y1, [In] [Out] ref double z1, [In] [Out] ref double x2, [In] [Out] ref double y2, [In] [Out] ref double z2);

    // Summary:
    //     Obtains the active coordinate rotation angles.
    //
    // Parameters:
    //   x1:
    //     [out] reference angle for the axis X of CS1 (see disambiguation "Reference planes
    //     CS1(G680)").
    //   y1:
    //     [out] reference angle for the axis Y of CS1 (see disambiguation "Reference planes
    //     CS1(G680)").
    //   z1:
    //     [out] reference angle for the axis Z of CS1 (see disambiguation "Reference planes
    //     CS1(G680)").
    //   x2:
    //     [out] reference angle for the axis X of CS2 (see disambiguation "Reference planes
    //     CS2(G691)").
    //   y2:
    //     [out] reference angle for the axis Y of CS2 (see disambiguation "Reference planes
    //     CS2(G681)").
    //   z2:
    //     [out] reference angle for the axis Z of CS2 (see disambiguation "Reference planes
    //     CS2(G681)").
    //   bSimul:
    //     Indicates whether or not you need to apply the correction associated with the
    //     simulation options.
    //
    //   canal:
    //     Canal for which we want to obtain the information.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(109)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetActiveCS([In] [Out] ref double x1, [In] [Out] ref double y1, [In] [Out] ref double z1, [In] [Out] ref double x2, [In] [Out] ref double y2, [In] [Out] ref double z2, [In] short bSimul, [In] short canal);


    // Summary:
    //     Gets the spindle names that do not need to be moved in the coordinate system
    //     by the requested perpendicularity solution number.
    //
    // Parameters:
    //   pCab0Name:
    //     [out] indicates the spindle name for the point 0.
    //   pCab0Pos:
    //     [out] pointer to store the position of the spindle for point 0.
    //   pCab1Name:
    //     [out] indicates the second spindle name.
    //   pCab1Pos:
    //     [out] pointer to store the position of the spindle for point1.
    //   pSolValida:
    //     [out] valid solution (0 or 1).
    //   bSimul:
    //     Simulation option.
    //   canal:
    //     Canal for which we want to obtain the information.
    //
    // Returns:
    //     Returns if the spindles have moved not (API_OK)
    [DispId(110)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetCabezalPerpendicularCS([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string pCab0Name, [In] [Out] ref double pCab0Pos, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string pCab1Name, [In] [Out] ref double pCab1Pos, [In] [Out] ref short pSolValida, [In] short bSimul, [In] short canal);



    //
    // Summary:
    //     Ordinary cancellation of the execution of a program and the movement of the
    //     axes.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(111)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ProgCancel([In] int numcanal);

    // Summary:
    //     Indicates the name of the file with path from which the block search is applied
    //     in api running mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(112)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_BlockSearchStartFileNameWithPath([In] int numcanal);

    // Summary:
    //     Indicates the name of the file with path from which the block search is applied
    //     in api running mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(112)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_BlockSearchStartFileNameWithPath([In] int numcanal, [MarshalAs(UnmanagedType.BStr)][In] string retval);

    //
    // Summary:
    //     Gets diagnosis version.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(113)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetDiagnosisVersion([In] int numcanal);

    //
    // Summary:
    //     Gets the name of the file over which the syntax check will be done.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    [DispId(114)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetSyntaxCheckFileName([In] int numcanal);

    //
    // Summary:
    //     Determines the start of inspection mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     non zero block
    [DispId(115)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_BOffsetStartParaInspeccion([In] int numcanal);

    //
    // Summary:
    //     Determines the start of inspection mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     non zero block
    [DispId(115)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_BOffsetStartParaInspeccion([In] int numcanal, [In] int retval);

    //
    // Summary:
    //     Returns the logic number given an axis index.
    //
    // Parameters:
    //   str_axis:
    //     [in] The name of the axis.
    //
    // Returns:
    //     the index for the given axis.
    [DispId(116)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetAxisLog(
        [MarshalAs(UnmanagedType.BStr)][In] string str_axis);


    //
    // Summary:
    //     Displays a window with an simple warning.
    //
    // Parameters:
    //   nCanal:
    //     [in] Channel to work with.
    //   modo:
    //     [in] Type of execution.
    //   errorID:
    //     [in] Numerical identifier of the error
    //   errorKlasse:
    //     [in] Type of error: WARNING = 1, ERROR_S_TYPE = 2
    //   modul:
    //     [in] Name of file where error has occurred.
    //   line:
    //     [in] Line number in file where error has occurred.
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(117)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ShowWarningSimple([In] int nCanal, [In] int errorID, [In] int errorKlasse, [MarshalAs(UnmanagedType.BStr)][In] string modul, [In] int line, [In] int modo);

    //
    // Summary:
    //     Indicates the repositioning axes
    //
    // Parameters:
    //   numcanal:
    //     [in] Channel containing the axes
    //   ArrayAxes:
    //     [out] array of axis type.
    //
    // Returns:
    //     number of axes to reposition by type.
    [DispId(118)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GiveRepositionAxes2([In] int numcanal, [MarshalAs(UnmanagedType.Struct)][In] ref object ArrayAxes);

    //
    // Summary:
    //     Indicates the repositioning axes
    //
    // Parameters:
    //   numcanal:
    //     [in] Channel containing the axes
    //   modo_reposition:
    //     [in] Mode to use in reposition
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(119)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ActivateReposition([In] int numcanal, [In] int modo_reposition);

    [DispId(120)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetAxisName(
        [In] int index, 
        [In] int nCanal, 
        [Out] [MarshalAs(UnmanagedType.BStr)] out string name);

    //
    // Summary:
    //     Returns the first channel with focus.
    //
    // Returns:
    //     first channel with focus.
    [DispId(121)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int FocusChannel();


    //
    // Summary:
    //     Returns a index in the channel given the logic index.
    //
    // Returns:
    //     the index in the channel.
    [DispId(122)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ConvertLogToIdx([In] int numLog, [Out] out int index);


    //
    // Summary:
    //     Returns a logic number in the channel given the index.
    //
    // Parameters:
    //   index:
    //     [in] The index of the axes.
    //   nCanal:
    //     [in] The channel number.
    //
    // Returns:
    //     the logic number.
    [DispId(123)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetLogicNumber([In] int index, [In] int nCanal);


    //
    // Summary:
    //     Informes if inspection offset is allowed or not.
    //
    // Parameters:
    //   numcanal:
    //     [IN] Channel number.
    [DispId(124)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int IsNewInspecAllowed([In] int numcanal);

    //
    // Summary:
    //     Informes if the spindle is possible to be moved.
    //
    // Parameters:
    //   nChannel:
    //     [IN] Channel.
    //   sEje:
    //     [IN] Axis name.
    //
    // Returns:
    //     1 If it's o.k..
    [DispId(125)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int IsSpindleForReposition(
        [In] int nChannel, 
        [In] [MarshalAs(UnmanagedType.BStr)] string sEje);

    //
    // Summary:
    //     Checks if a repposition is possible.
    //
    // Parameters:
    //   nCanal:
    //     [IN] Channel.
    //   nIndexAxisChannel:
    //     [IN] Axis index.
    //
    // Returns:
    //     1 If it's o.k..
    [DispId(126)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int CheckVarsReposition2(int nCanal, int nIndexAxisChannel);

    //
    // Summary:
    //     Releases the CNC kernel reserved memory if it has been loaded previously.
    [DispId(127)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ReleaseKernelMem();

    // Summary:
    //     Cancels a reposition procedure
    //
    // Parameters:
    //   nCanal:
    //     [IN] Default canal. Deprecated parameter.
    [DispId(128)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int CancelReposition(int nCanal);

    //
    // Summary:
    //     Execute a program and doesn't change subprogram selected.
    //
    // Parameters:
    //   numcanal:
    //     [IN] Channel Number.
    //   sprog:
    //     [IN] Program path.
    [DispId(129)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ExecProgramNoChangeProgSelect(
        [In] int numcanal, 
        [MarshalAs(UnmanagedType.BStr)][In] string sprog);

    //
    // Summary:
    //     Indicates the program to be executed in Simulation.
    //
    // Parameters:
    //   numcanal:
    //     [IN] Channel.
    //   sprog:
    //     [IN] Program path.
    [DispId(130)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SelectProgramNoChangeProgSelect(
        [In] int numcanal, 
        [MarshalAs(UnmanagedType.BStr)][In] string sprog);

    //
    // Summary:
    //     Checks if the simulation mode has been executed before the Start mode.
    //
    // Parameters:
    //   numcanal:
    //     [IN] Channel.
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(131)]
    public virtual extern int IsPossibleInspection2([In] int numcanal);

    //
    // Summary:
    //     Messages will not be stopped in the MMI.
    //
    // Parameters:
    //   numcanal:
    //     [IN] Channel.
    [DispId(132)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int SetMdiInternalMode([In] int numcanal);

    //
    // Summary:
    //     Messages will be stopped in the MMI.
    //
    // Parameters:
    //   numcanal:
    //     [IN] Channel.
    [DispId(133)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int EndMdiInternalMode([In] int numcanal);

    //
    // Summary:
    //     Get feedrate from G0 movemnt
    //
    // Parameters:
    //   numcanal:
    //     [IN] Channel.
    //   pAxisName:
    //     [IN] Axis name.
    //   pFeedRate:
    //     [IN/OUT] row value.
    //
    // Returns:
    //     value by feedrate G0
    [DispId(134)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int G0orG1withF([In] int numcanal, [In] [MarshalAs(UnmanagedType.BStr)] string pAxisName, [In] ref int pFeedRate);

    //
    // Summary:
    //     Know if it's possible to reset interrupted programs in moders InspeccionSinPre
    //     and ModoSinRepos
    //
    // Returns:
    //     1 it's possible.
    [DispId(135)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int IsResetPreInspecReady([In] int numcanal);

    //
    // Summary:
    //     Resets interrupted programs in moders InspeccionSinPre and ModoSinRepos
    //
    // Returns:
    //     Returns API_OK success.
    [DispId(136)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ResetInspec([In] int numcanal);

    //
    // Summary:
    //     Save positions of program inspection for restoration later.
    //
    // Returns:
    //     API_OK success.
    [DispId(137)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int InspectionSaveIntPoint([In] int numcanal);

    //
    // Summary:
    //     Informs if only the inspection on repositioning of initial point is done.
    //
    // Parameters:
    //   numcanal:
    //     [IN] Default canal. Deprecated parameter.
    //
    // Returns:
    //     API_OK success.
    [DispId(138)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int IsInspecOnlyReposPtoIni([In] int numcanal);

    //
    // Summary:
    //     Informs the model of the cnc is used.
    //
    // Returns:
    //     Model of the CNC : 1-8070i, 2-8070e, 3-8065i, 0-error.
    [DispId(139)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int CncModel();

    //
    // Summary:
    //     Returns if the diagnosis options has been activated.
    //
    // Returns:
    //     API) RETVALUES_T.
    [DispId(140)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetDiagnosisOptions2();


    /// <summary>
    /// Informs whether it number is on the stack of programs that have been executing
    /// </summary>
    [DispId(141)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int IsProgSelectInStack([In, MarshalAs(UnmanagedType.BStr)] ref string pProgSelect, [In] int size);

    //
    // Summary:
    //     Indicates if channel is usefule inspection
    //
    // Parameters:
    //   numcanal:
    //     [IN] Channel.
    [DispId(142)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int IsChannelInInspecInterruption([In] int numcanal);



    //
    // Summary:
    //     Gets the current block that we are going to execute
    //
    // Parameters:
    //   modoEjec:
    //     [IN] Working mode.
    //   sizeDest:
    //     [IN] Size Buffer.
    //
    // Returns:
    //     buffer with current block.
    [DispId(143)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetPuntoDeCancelacion([In] short modoEjec, [In] int sizeDest);

    //
    // Summary:
    //     Knows if it's possible to do an cancel and the continue from point interrupted
    //
    // Returns:
    //     (API_RETVALUES_T)
    [DispId(144)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int PosibleCancelContinue([In] int numcanal);


    //
    // Summary:
    //     Cancels a program that is interrupted by the Cancel & Continue.
    //
    // Parameters:
    //   numcanal:
    //     [IN]
    //
    // Returns:
    //     (API_RETVALUES_T)
    [DispId(145)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int CancelContinue([In] int numcanal);

    //
    // Summary:
    //     Init interruption kernel process.
    //
    // Parameters:
    //   numcanal:
    //     [IN]
    //
    // Returns:
    //     (API_RETVALUES_T)
    [DispId(146)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int StartTrasCancelContinue([In] int numcanal);


    //
    // Summary:
    //     Accept interrumption kernel process.
    //
    // Parameters:
    //   numcanal:
    //     [IN]
    //
    // Returns:
    //     (API_RETVALUES_T)
    [DispId(147)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int EscCancelContinue([In] int numcanal);

    //
    // Summary:
    //     Indicates the file identification offset in execution mode that makes the kernel
    //     start after a Cancel & Continue.
    //
    // Parameters:
    //   numcanal:
    //     [IN]
    [DispId(148)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_CancelContinueInitialFileOffset([In] int numcanal);


    //
    // Summary:
    //     Indicates the file identification offset in execution mode that makes the kernel
    //     start after a Cancel & Continue.
    //
    // Parameters:
    //   numcanal:
    //     [IN]
    [DispId(148)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_CancelContinueInitialFileOffset([In] int numcanal, [In] int retval);


    //
    // Summary:
    //     Indicates if this spindle has master.
    //
    // Parameters:
    //   nameSpdl:
    //     The spindle logic index.
    //
    // Returns:
    //     The spindle index.
    [DispId(149)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetIndexFromSpdlName([MarshalAs(UnmanagedType.BStr)][In] string nameSpdl);


    //
    // Summary:
    //     Gets Plc mode.
    //
    // Parameters:
    //   mode:
    //     [IN] Plc mode.
    //   numcanal:
    //     [IN] Channel.
    //
    // Returns:
    //     plc mode (0 free, 1 busy).
    [DispId(150)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetPlcFree(
        [In] int mode, 
        [In] int numcanal);


    //
    // Summary:
    //     Releases the Plc.
    //
    // Parameters:
    //   mode:
    //     [IN] Plc mode.
    //   numcanal:
    //     [IN] Channel.
    [DispId(151)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ReleasePlcFree([In] int mode, [In] int numcanal);

    //
    // Summary:
    //     Executes the given block but there is Cycle Start on the MCP.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   str_block:
    //     [in] The block to executed
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(152)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ExecBlockNoCyStart([In] int numcanal, [MarshalAs(UnmanagedType.BStr)][In] string str_block);

    //
    // Summary:
    //     Returns the complet offset line from the current selected program.
    //
    // Parameters:
    //   numcanal:
    //     Canal for which we want to obtain the information.
    //   sPathFileSelect:
    //     Path of the current selected program.
    //   pOffset:
    //     Offset line of the current selected program.
    [DispId(153)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetFullOffsetStart(
        [In] int numcanal, 
        [MarshalAs(UnmanagedType.BStr)][In] string sPathFileSelect, 
        [In] ref int pOffset);

    //
    // Summary:
    //     Sets the offset start fot the prog select from aux.dat.
    //
    // Parameters:
    //   numcanal:
    //     [IN] index channel in Flexium.
    //   sPath:
    //     [IN] path of the file to be selected.
    //   sFile:
    //     [IN] name of the file to be selected.
    //
    // Returns:
    //     0 if it all well.
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(154)]
    public virtual extern int SetProgSelectOffsetStart(
        [In] int numcanal, 
        [MarshalAs(UnmanagedType.BStr)][In] string sPath, 
        [MarshalAs(UnmanagedType.BStr)][In] string sFile);

    //
    // Summary:
    //     Get for diferent signals of the system in diferent channels.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   mode:
    //     Signal to identified flags in the system. This signals are:
    //      {UrgEmgcy:2, MMan:3, MInc:4, MAuto:5, MCycle:6, MainProgNoMdi:7, B_Search:8, MainProgNoSearch:9, IsMMan:10, ModoReposic:11, ModoSimPrePro:12, ApiSimulando:13,
    //      TorneroOpcionM0:14, TorneroOpcioM1:15, TorneroOpcionM2:16, ExecCicloM20:17, ModoSimLookAhead:18, IniSimDCache:19, IniSimCalcCentri:20, SimulaM1:21, ModoPostPro:22,
    //      ModoPreInspeccion:23}
    //
    // Returns:
    //     Retur 1 if the signal is actived and 0 instead.
    [DispId(155)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ApiGetMmcMode([In] int numcanal, [In] int mode);

    //
    // Summary:
    //     When a offset has been searched using [IFCKernel8070.StartBlockSearch](ab27358f-383b-5fee-b0ec-bb35ee05e531.htm)
    //     o [IFCKernel8070.StartAutomBlockSearch](ce78a615-26d5-419b-5e2f-7480856cd5c9.htm),
    //     this function orders to stop for it to be reset o not depending on input param.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   reset:
    //     [in] Reset kernel (1) or not (0).
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(156)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ApiEndInterruption([In] int numcanal, [In] int reset);

    //
    // Summary:
    //     Resets a program and the api kernel.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     API_RETVALUES_T.
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(157)]
    public virtual extern int MDICancel([In] int numcanal);

    //
    // Summary:
    //     It stops programme manager without stop the program execution .
    //
    // Parameters:
    //   pErrorTxt:
    //     [in] The text of the message (only for visualization).
    //   filename:
    //     [in] The file name.(if this field and the next one are filled and not equal to
    //     NULL, they will be also used for selecting the message text instead of the
    //     MsgIdx field).
    //   line:
    //     [in] The current line.
    //
    // Returns:
    //     API_RETVALUES_T.
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(158)]
    public virtual extern int MmiWarningMsgLite(
        [MarshalAs(UnmanagedType.BStr)][In] string pErrorTxt, 
        [MarshalAs(UnmanagedType.BStr)][In] string filename, 
        [In] int line);

    //
    // Summary:
    //     It informs is the channel allows a mdi cancel.
    //
    // Parameters:
    //   canal:
    //     [IN] Channel.
    //
    // Returns:
    //     True if is possible.
    [DispId(159)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int IsPossibleMDICancel([In] int canal);

    //
    // Summary:
    //     Returns the master spindle in the channel given.
    //
    // Parameters:
    //   canal:
    //     The channel to get the spindle master.
    //   mode:
    //     The type of mode.
    //
    // Returns:
    //     The first channel spindle master.
    [DispId(160)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetMasterSpdlIdxInChnl([In] int canal, [In] int mode);

    //
    // Summary:
    //     Memory reserved to simulation 2d
    //
    // Parameters:
    //   val_sync:
    //     Value that content memory.
    [DispId(161)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void WriteValueSync([In] int canal, [In] int val_sync);


    //
    // Summary:
    //     Initialization of syncronizated parameters between programacion manager and
    //     visualización gráfica 2D (Sim 2D)
    //
    // Parameters:
    //   canal:
    //     Channel.
    //
    // Returns:
    //     Sim2d channel.
    [DispId(162)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ReadValueSync([In] int canal);


    //
    // Summary:
    //     Initialization of syncronizated parameters between programacion manager and
    //     visualización gráfica 2D (Sim 2D)
    //
    // Parameters:
    //   canal:
    //     Channel.
    //   bWai:
    //     Channel.
    //
    // Returns:
    //     Sim2d channel.
    [DispId(163)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ChannelWait([In] int canal, [In] int bWai);

    //
    // Summary:
    //     Obtain the name of the spindle that corresponds to the given index.
    //
    // Parameters:
    //   index:
    //     Index to the spindle that you want to know its name.
    //   numcanal:
    //     [IN] index channel in Flexium.
    //   name:
    //     [OUT] the name of the spindle.
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(164)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetSpdlName(
        [In] int index, 
        [In] int numcanal, 
        [Out] [MarshalAs(UnmanagedType.BStr)] out string name);

    //
    // Summary:
    //     Obtain the name of the spindle that corresponds to the given index.
    //
    // Parameters:
    //   index:
    //     Index to the spindle that you want to know its name.
    //   numcanal:
    //     [IN] index channel in Flexium.
    //   name:
    //     [OUT] the name of the pm spindle.
    //
    // Returns:
    //     API_RETVALUES_T.
    [DispId(165)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetSpdlPMName(
        [In] int index, 
        [In] int numcanal,
        [Out] [MarshalAs(UnmanagedType.BStr)] out string name);

    //
    // Summary:
    //     Executes the selected program using [IFCKernel8070.SelectProgram](f84b6fc4-6bb1-f126-bf2a-91073d0a2f3d.htm)
    //     in API's simulation mode.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //   options:
    //     [in] Simulation options.
    //
    // Returns:
    //     API_RETVALUES_T
    [DispId(166)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int StartProgramVisuGraf2D([In] int numcanal, [In] SIMULATION_OPTIONS_T options);

    //
    // Summary:
    //     Indicates the executed block offset that makes the kernel stop in API's simulation
    //     mode in End Visualization 2D.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     offset that makes the kernel stop.
    [DispId(167)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_StopConditionCursorOffsetSim([In] int numcanal);

    //
    // Summary:
    //     Indicates the executed block offset that makes the kernel stop in API's simulation
    //     mode in End Visualization 2D.
    //
    // Parameters:
    //   numcanal:
    //     [in] Index channel in Flexium context.
    //
    // Returns:
    //     offset that makes the kernel stop.
    [DispId(167)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_StopConditionCursorOffsetSim([In] int numcanal, [In] int retval);


    //
    // Summary:
    //     Get current data of graf2D (position, angle and type of tool).
    //
    // Parameters:
    //   canal:
    //     canal number.
    //   pListaDatosGraf2D:
    //     list of data of graph2D.
    //
    // Returns:
    //     0 si es correcto.
    [DispId(168)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetDatosGraf2D([In] int canal, [In] IntPtr pListaDatosGraf2D);


    //
    // Summary:
    //     Simulates the value (only for debugging).
    //
    // Parameters:
    //   valor:
    //     [IN] value.
    //
    // Returns:
    //     returns API_OK.
    [DispId(169)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int PutTestA([In] int valor);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.InitKernel([MarshalAs(UnmanagedType.BStr)] string szStartMode);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.CloseKernel();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.NextSingleStep(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.StartAutomBlockSearch(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.StartBlockSearch(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.SetMode(int numcanal, int mode);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ClearFeedhold(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ExecBlock(int numcanal, [MarshalAs(UnmanagedType.BStr)] string str_block);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern bool IFCKernel8070.KernelExist();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern bool IFCKernel8070.KernelExistSim();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.StartProgram(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.SetFeedhold(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.KernelReset(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.KernelResetSim(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ClearFeedholdSim(int numcanal);

    //
    // Summary:
    //     It is introduced in the kernel log file the information indicated in the call.
    //
    // Parameters:
    //   info:
    //     [in] info logger.
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    extern void IFCKernel8070.AddLogOnInfo([MarshalAs(UnmanagedType.BStr)] string info);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int StartKernel(int phase, bool bSKernel);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    extern int IFCKernel8070.StartKernelSim();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    extern int IFCKernel8070.EndKernel(int phase);
    
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    extern int IFCKernel8070.EndKernelSim(int phase);
    
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    extern void IFCKernel8070.SetLogOnFile([MarshalAs(UnmanagedType.BStr)] string file);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.StartRequest();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.NextSingleStepSim(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.StartProgramSim(int numcanal, SIMULATION_OPTIONS_T options);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.SetFeedholdSim(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.StartProgramSintaxCheck(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.StartProgramExecTime(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.SkipBlock(int numcanal, int bActivate);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.SimulateM01(int numcanal, int bActivate);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.SWLimitsON(int numcanal, int bActivate);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    extern IFCError IFCKernel8070.ReadError(int nError);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    extern IFCError IFCKernel8070.ReadErrorSim(int nError);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ResetError(int nError, ERROR_TYPE_T type);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ResetErrorSim(int nError, ERROR_TYPE_T type);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.SelectProgram(int numcanal, [MarshalAs(UnmanagedType.BStr)] string sprog);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ExecProgram(int numcanal, [MarshalAs(UnmanagedType.BStr)] string sprog);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern bool SetKernelMode(int numcanal, bool bManual);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GiveRepositionAxes(int numcanal, [MarshalAs(UnmanagedType.Struct)] ref object ArrayAxes);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.EndInspection(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.Reposition(int numcanal, ref short array_axes, int tipoInspeccion);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ActivateInspection(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.RepositionStrAxes(int numcanal, [MarshalAs(UnmanagedType.BStr)] string strAxes, int tipoInspeccion);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.RepositionAxes(int numcanal, [MarshalAs(UnmanagedType.Struct)] ref object ArrayAxes, int tipoInspeccion);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern bool IFCKernel8070.IsPossibleAutomBlockSearch(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.SelectProgramSim(int numcanal, [MarshalAs(UnmanagedType.BStr)] string sprog);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern API_RETVALUES_T ExecProgramSim(int numcanal, SIMULATION_OPTIONS_T options, [MarshalAs(UnmanagedType.BStr)] string sprog);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern bool IFCKernel8070.AreAxisRepositionated(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern double IFCKernel8070.TEProdTime(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetProdTimeData(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern short IFCKernel8070.TENumM(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern short IFCKernel8070.TENumM6(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern short IFCKernel8070.TENumT(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.TETimeNumT(int numcanal, int index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern double IFCKernel8070.TETimePosic(int numcanal, int index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern double IFCKernel8070.TETimeMec(int numcanal, int index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern bool IFCKernel8070.TELastPDU(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern bool IFCKernel8070.IsPossibleInspection(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.LoadOffset(int numcanal, short index, [MarshalAs(UnmanagedType.Struct)] ref object ArrayAxes);

    extern int IFCKernel8070.this[int numcanal]
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        set;
    }

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_BlockSearchStartInSubr(int numcanal, short p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetAxisChannel([MarshalAs(UnmanagedType.BStr)] string axisName);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.PreSelection([MarshalAs(UnmanagedType.BStr)] string str_axis, double value);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ZeroSearch([MarshalAs(UnmanagedType.BStr)] string str_axis);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetNumChannels();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern int ExecSimOtherProgram(int numcanal, SIMULATION_OPTIONS_T options, [MarshalAs(UnmanagedType.BStr)] string sprog);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IFCKernel8070.GetOpenedFilesList(short modoEjec, int sizeDest);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    extern API_RETVALUES_T IFCKernel8070.Oscillation([MarshalAs(UnmanagedType.BStr)] string str_axis);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.ChannelStartRequest(int channel);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.ExecBlockEx(int numcanal, [MarshalAs(UnmanagedType.BStr)] string str_block);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetDiagnosisOptions();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IFCKernel8070.GetPuntoDeInterrupcion(short modoEjec, int sizeDest);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IFCKernel8070.ReconfigPuntoDeInterrupcion(int numBloqAnt, int sizeDest);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IFCKernel8070.GetNumElemFifoOffAnterior(short dummy, int sizeDest);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IFCKernel8070.GetStackElem(int index, int nChannel, int modo);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetAxisIndex([MarshalAs(UnmanagedType.BStr)] string axisName);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.SetCSOffsetData(double offset1, double offset2, double offset3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.SetCSRotationData(double rot1, double rot2, double rot3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.SetCSMode(short mode);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.SetCSAlignedAxis(short alignedAxis);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetProgrammedCS(ref double x1, ref double y1, ref double z1, ref double x2, ref double y2, ref double z2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetActiveCS(ref double x1, ref double y1, ref double z1, ref double x2, ref double y2, ref double z2, short bSimul, short canal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetCabezalPerpendicularCS([MarshalAs(UnmanagedType.BStr)] ref string pCab0Name, ref double pCab0Pos, [MarshalAs(UnmanagedType.BStr)] ref string pCab1Name, ref double pCab1Pos, ref short pSolValida, short bSimul, short canal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ProgCancel(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.GetDiagnosisVersion(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_GetSyntaxCheckFileName(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetAxisLog([MarshalAs(UnmanagedType.BStr)] string axisName);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.ShowWarningSimple(int nCanal, int errorID, int errorKlasse, [MarshalAs(UnmanagedType.BStr)] string modul, int line, int modo);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GiveRepositionAxes2(int numcanal, [MarshalAs(UnmanagedType.Struct)] ref object ArrayAxes);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.ActivateReposition(int numcanal, int modo_reposition);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern int GetAxisName(int index, int nCanal, [MarshalAs(UnmanagedType.BStr)] string name);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.FocusChannel();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.ConvertLogToIdx(int numLog, ref int index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetLogicNumber(int index, int nCanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.IsNewInspecAllowed(int nCanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.IsSpindleForReposition(int nChannel, [MarshalAs(UnmanagedType.LPWStr)] string sEje);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.CheckVarsReposition2(int nCanal, int nIndexAxisChannel);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.ReleaseKernelMem();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.CancelReposition(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ExecProgramNoChangeProgSelect(int numcanal, [MarshalAs(UnmanagedType.BStr)] string sprog);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.SelectProgramNoChangeProgSelect(int numcanal, [MarshalAs(UnmanagedType.BStr)] string sprog);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.IsPossibleInspection2(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.SetMdiInternalMode(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.EndMdiInternalMode(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.G0orG1withF(int numcanal, [MarshalAs(UnmanagedType.LPWStr)] string pAxisName, ref int pFeedRate);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.IsResetPreInspecReady(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.ResetInspec(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.InspectionSaveIntPoint(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.IsInspecOnlyReposPtoIni(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.CncModel();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetDiagnosisOptions2();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern int IsProgSelectInStack([MarshalAs(UnmanagedType.BStr)] ref string pProgSelect);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.IsChannelInInspecInterruption(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IFCKernel8070.GetPuntoDeCancelacion(short modoEjec, int sizeDest);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.PosibleCancelContinue(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.CancelContinue(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.StartTrasCancelContinue(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.EscCancelContinue(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetIndexFromSpdlName([MarshalAs(UnmanagedType.BStr)] string nameSpdl);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetPlcFree(int mode, int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.ReleasePlcFree(int mode, int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.ExecBlockNoCyStart(int numcanal, [MarshalAs(UnmanagedType.BStr)] string str_block);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.GetFullOffsetStart(int numcanal, [MarshalAs(UnmanagedType.BStr)] string strPathFileSelect, ref int pOffset);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern void SetProgSelectOffsetStart(int numcanal, [MarshalAs(UnmanagedType.BStr)] string strPath, [MarshalAs(UnmanagedType.BStr)] string strFile, ref int pOffset);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.ApiGetMmcMode(int numcanal, int mode);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.ApiEndInterruption(int numcanal, int reset);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.MDICancel(int numcanal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.MmiWarningMsgLite([MarshalAs(UnmanagedType.BStr)] string pErrorTxt, [MarshalAs(UnmanagedType.BStr)] string filename, int line);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.IsPossibleMDICancel(int canal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetMasterSpdlIdxInChnl(int canal, int mode);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern void IFCKernel8070.WriteValueSync(int canal, int val_sync);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.ReadValueSync(int canal);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.ChannelWait(int canal, int bWait);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern int GetSpdlName(int index, int numcanal, [MarshalAs(UnmanagedType.BStr)] string name);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern int GetSpdlPMName(int index, int numcanal, [MarshalAs(UnmanagedType.BStr)] string name);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern API_RETVALUES_T IFCKernel8070.StartProgramVisuGraf2D(int numcanal, SIMULATION_OPTIONS_T options);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.GetDatosGraf2D(int canal, System.IntPtr pListaDatosGraf2D);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    extern int IFCKernel8070.PutTestA(int valor);
}
