/*
 * Declares the managed view of a dual COM interface through which .NET code drives the controller
 * kernel, with nothing implemented in managed code. Each call is bound either by its vtable slot,
 * which follows declaration order, or by its DispId through late binding, so both must stay
 * aligned with the registered type library. Most members take a channel number first and return an
 * int. Strings cross as BSTRs, and VARIANT-typed arrays cross as object. Paired get_/set_ methods
 * that share one DispId form channel-indexed COM properties, written out as plain methods.
 */
namespace Api8070
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport makes the runtime wrap the kernel object in a runtime callable wrapper and
    /// dispatch each early-bound call to the vtable slot given by the member's position.
    /// Reordering, inserting or removing members therefore shifts every later slot and calls the
    /// wrong native function. FDual plus FDispatchable also allow late-bound IDispatch calls by
    /// DispId. ComConversionLoss marks that some type-library information could not be represented
    /// exactly in these signatures.
    /// </summary>
    [Guid("01751AD4-743E-4578-9B56-96351D186D01"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComConversionLoss, ComImport]
    public interface IFCDualKernel8070
    {
        /// <summary>
        /// No member sets PreserveSig, so each int or other return is the COM [out, retval], and a
        /// failing HRESULT reaches the caller as a COMException instead of a return code. The
        /// start-mode string is marshalled into a temporary BSTR that the interop layer frees after
        /// the call.
        /// </summary>
        [DispId(1)]
        int InitKernel([In, MarshalAs(UnmanagedType.BStr)] string szStartMode);
        [DispId(2)]
        int CloseKernel();
        /// <summary>
        /// This getter and the setter below both carry DispId 4, so they are the propget and
        /// propput halves of one property indexed by channel. In the setter, the parameter named
        /// retval is the value being written, not a result.
        /// </summary>
        [DispId(4)]
        int get_OffsetStartSim(int numcanal);
        [DispId(4)]
        void set_OffsetStartSim(int numcanal, int retval);
        [DispId(5)]
        int NextSingleStep(int numcanal);
        [DispId(6)]
        int StartAutomBlockSearch(int numcanal);
        [DispId(7)]
        int StartBlockSearch(int numcanal);
        [DispId(8)]
        int SetMode(int numcanal, int mode);
        [DispId(9)]
        int ClearFeedhold(int numcanal);
        [DispId(10)]
        int ExecBlock(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string str_block);
        [DispId(13)]
        int KernelExist();
        [DispId(14)]
        int KernelExistSim();
        [DispId(15)]
        int StartProgram(int numcanal);
        [DispId(0x10)]
        int SetFeedhold(int numcanal);
        [DispId(0x11)]
        int KernelReset(int numcanal);
        [DispId(0x12)]
        int KernelResetSim(int numcanal);
        [DispId(0x13)]
        int ClearFeedholdSim(int numcanal);
        /// <summary>
        /// Because this method returns void, the only failure signal it can give is a COMException
        /// raised from a failing HRESULT.
        /// </summary>
        [DispId(20)]
        void AddLogOnInfo([In, MarshalAs(UnmanagedType.BStr)] string info);
        [DispId(0x15)]
        int StartKernel(int phase, int sbKernel);
        [DispId(0x16)]
        int StartKernelSim();
        [DispId(0x17)]
        int EndKernel(int phase);
        [DispId(0x18)]
        int EndKernelSim(int phase);
        [DispId(0x19)]
        void SetLogOnFile([In, MarshalAs(UnmanagedType.BStr)] string file);
        [DispId(30)]
        void StartRequest();
        [DispId(0x1f)]
        int NextSingleStepSim(int numcanal);
        /// <summary>
        /// The options argument is passed by value. The same SIMULATION_OPTIONS_T parameter also
        /// appears on ExecProgramSim, ExecSimOtherProgram and StartProgramVisuGraf2D.
        /// </summary>
        [DispId(0x20)]
        int StartProgramSim(int numcanal, SIMULATION_OPTIONS_T options);
        [DispId(0x21)]
        int SetFeedholdSim(int numcanal);
        [DispId(0x22)]
        int StartProgramSintaxCheck(int numcanal);
        [DispId(0x23)]
        int StartProgramExecTime(int numcanal);
        [DispId(0x24)]
        int SkipBlock(int numcanal, int bActivate);
        [DispId(0x25)]
        int SimulateM01(int numcanal, int bActivate);
        [DispId(0x26)]
        int SWLimitsON(int numcanal, int bActivate);
        /// <summary>
        /// The returned error object arrives as an interface pointer wrapped in a managed RCW. The
        /// attribute order here and on ReadErrorSim differs, but attribute order has no effect on
        /// marshalling.
        /// </summary>
        [DispId(0x27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CNC8070_Error ReadError(int nError);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(40)]
        CNC8070_Error ReadErrorSim(int nError);
        /// <summary>
        /// Takes the same error number used by ReadError together with an ERROR_TYPE_T selector.
        /// ResetErrorSim below has an identical signature.
        /// </summary>
        [DispId(0x29)]
        int ResetError(int nError, ERROR_TYPE_T type);
        [DispId(0x2a)]
        int ResetErrorSim(int nError, ERROR_TYPE_T type);
        [DispId(0x2c)]
        void SelectProgram(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string sprog);
        [DispId(0x2d)]
        void ExecProgram(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string sprog);
        [DispId(0x2e)]
        int SetKernelMode(int numcanal, int bManual);
        /// <summary>
        /// The out object is marshalled as a VARIANT the callee fills. Whatever it holds is
        /// converted to the matching managed type, for example a SAFEARRAY becomes a managed array,
        /// so callers must type-check the result before casting.
        /// </summary>
        [DispId(0x2f)]
        int GiveRepositionAxes(int numcanal, [MarshalAs(UnmanagedType.Struct)] out object ArrayAxes);
        [DispId(0x30)]
        int EndInspection(int numcanal);
        /// <summary>
        /// A ref short passes the address of the caller's single short variable. RepositionStrAxes
        /// and RepositionAxes below take the axis selection as a BSTR or as a VARIANT instead, all
        /// with the same tipoInspeccion argument.
        /// </summary>
        [DispId(0x31)]
        int Reposition(int numcanal, ref short array_axes, int tipoInspeccion);
        [DispId(50)]
        int ActivateInspection(int numcanal);
        [DispId(0x33)]
        int RepositionStrAxes(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string strAxes, int tipoInspeccion);
        /// <summary>
        /// The VARIANT is passed by reference, so any contents the callee leaves in it are
        /// converted back into the caller's object variable after the call.
        /// </summary>
        [DispId(0x34)]
        int RepositionAxes(int numcanal, [In, MarshalAs(UnmanagedType.Struct)] ref object ArrayAxes, int tipoInspeccion);
        [DispId(0x39)]
        int IsPossibleAutomBlockSearch(int numcanal);
        [DispId(0x3a)]
        void SelectProgramSim(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string sprog);
        [DispId(0x3b)]
        int ExecProgramSim(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string sprog, SIMULATION_OPTIONS_T options);
        /// <summary>
        /// StopConditionInSubrut, FileOffset, FileName and NumTimes form one channel-indexed group
        /// on DispIds 60 to 0x3f. NumTimes is a short while the others are int or string. The
        /// Sim-suffixed group at 0x48 to 0x4b has the same shapes under separate DispIds, so the
        /// two groups are stored independently.
        /// </summary>
        [DispId(60)]
        int get_StopConditionInSubrut(int numcanal);
        [DispId(60)]
        void set_StopConditionInSubrut(int numcanal, int retval);
        [DispId(0x3d)]
        int get_StopConditionFileOffset(int numcanal);
        [DispId(0x3d)]
        void set_StopConditionFileOffset(int numcanal, int retval);
        [DispId(0x3e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StopConditionFileName(int numcanal);
        [DispId(0x3e)]
        void set_StopConditionFileName(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string retval);
        [DispId(0x3f)]
        short get_StopConditionNumTimes(int numcanal);
        [DispId(0x3f)]
        void set_StopConditionNumTimes(int numcanal, short retval);
        /// <summary>
        /// The BlockSearchStart group mirrors the stop-condition group with the same types, on
        /// DispIds 0x40 to 0x43. A further WithPath file-name property sits at DispId 0x70.
        /// </summary>
        [DispId(0x40)]
        int get_BlockSearchStartFileOffset(int numcanal);
        [DispId(0x40)]
        void set_BlockSearchStartFileOffset(int numcanal, int retval);
        [DispId(0x41)]
        int get_BlockSearchStartInSubr(int numcanal);
        [DispId(0x41)]
        void set_BlockSearchStartInSubr(int numcanal, int retval);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x42)]
        string get_BlockSearchStartFileName(int numcanal);
        [DispId(0x42)]
        void set_BlockSearchStartFileName(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string retval);
        [DispId(0x43)]
        short get_BlockSearchStartNumTimes(int numcanal);
        [DispId(0x43)]
        void set_BlockSearchStartNumTimes(int numcanal, short retval);
        [DispId(0x48)]
        int get_StopConditionInSubrutSim(int numcanal);
        [DispId(0x48)]
        void set_StopConditionInSubrutSim(int numcanal, int retval);
        [DispId(0x49)]
        int get_StopConditionFileOffsetSim(int numcanal);
        [DispId(0x49)]
        void set_StopConditionFileOffsetSim(int numcanal, int retval);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x4a)]
        string get_StopConditionFileNameSim(int numcanal);
        [DispId(0x4a)]
        void set_StopConditionFileNameSim(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string retval);
        [DispId(0x4b)]
        short get_StopConditionNumTimesSim(int numcanal);
        [DispId(0x4b)]
        void set_StopConditionNumTimesSim(int numcanal, short retval);
        [DispId(0x4c)]
        int AreAxisRepositionated(int numcanal);
        /// <summary>
        /// TEProdTime returns a double. The TENum members return short counts, and the TETime
        /// members read one entry chosen by index for the given channel.
        /// </summary>
        [DispId(0x4d)]
        double TEProdTime(int numcanal);
        [DispId(0x4e)]
        int GetProdTimeData(int numcanal);
        [DispId(0x4f)]
        short TENumM(int numcanal);
        [DispId(80)]
        short TENumM6(int numcanal);
        [DispId(0x51)]
        short TENumT(int numcanal);
        [DispId(0x52)]
        int TETimeNumT(int numcanal, int index);
        [DispId(0x53)]
        double TETimePosic(int numcanal, int index);
        [DispId(0x54)]
        double TETimeMec(int numcanal, int index);
        [DispId(0x55)]
        int TELastPDU(int numcanal);
        [DispId(0x56)]
        int IsPossibleInspection(int numcanal);
        /// <summary>
        /// Both the index and the offsets VARIANT are passed in. The VARIANT is by reference, so
        /// changes the callee makes are copied back into the caller's object.
        /// </summary>
        [DispId(0x57)]
        int LoadOffset(int numcanal, short index, [In, MarshalAs(UnmanagedType.Struct)] ref object arrayOffsets);
        [DispId(0x58)]
        int GetAxisChannel([In, MarshalAs(UnmanagedType.BStr)] string str_axis);
        [DispId(0x59)]
        int PreSelection([In, MarshalAs(UnmanagedType.BStr)] string str_axis, double value);
        [DispId(90)]
        int ZeroSearch([In, MarshalAs(UnmanagedType.BStr)] string str_axis);
        [DispId(0x5b)]
        int GetNumChannels();
        [DispId(0x5c)]
        int ExecSimOtherProgram(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string sprog, SIMULATION_OPTIONS_T options);
        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the marshaller.
        /// sizeDest is passed through as an ordinary int, and the managed string's length comes
        /// from the BSTR itself.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x5d)]
        string GetOpenedFilesList(short modoEjec, int sizeDest);
        /// <summary>
        /// FHidden only hides this member from type-library browsers. It stays callable through
        /// both the vtable and IDispatch.
        /// </summary>
        [DispId(0x5e), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int Oscillation([In, MarshalAs(UnmanagedType.BStr)] string str_axis);
        [DispId(0x5f)]
        void ChannelStartRequest(int channel);
        [DispId(0x60)]
        int ExecBlockEx(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string str_block);
        [DispId(0x61)]
        int GetDiagnosisOptions();
        [DispId(0x62)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPuntoDeInterrupcion(short modoEjec, int sizeDest);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x63)]
        string ReconfigPuntoDeInterrupcion(int numBlqAntesPtoInterrupcion, int sizeDest);
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNumElemFifoOffAnterior(short dummy, int sizeDest);
        [DispId(0x65)]
        int get_fOptimizacionCad(int numcanal);
        [DispId(0x65)]
        void set_fOptimizacionCad(int numcanal, int retval);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x66)]
        string GetStackElem(int index, int nChannel, int modo);
        [DispId(0x67)]
        int GetAxisIndex([In, MarshalAs(UnmanagedType.BStr)] string str_axis);
        [DispId(0x68)]
        void SetCSOffsetData(double offset1, double offset2, double offset3);
        [DispId(0x69)]
        void SetCSRotationData(double rot1, double rot2, double rot3);
        [DispId(0x6a)]
        void SetCSMode(short mode);
        [DispId(0x6b)]
        void SetCSAlignedAxis(short alignedAxis);
        /// <summary>
        /// All six doubles are [In, Out] by reference, so the caller's current values are sent in
        /// and overwritten on return. C# requires each variable to be assigned before the call.
        /// </summary>
        [DispId(0x6c)]
        int GetProgrammedCS([In, Out] ref double x1, [In, Out] ref double y1, [In, Out] ref double z1, [In, Out] ref double x2, [In, Out] ref double y2, [In, Out] ref double z2);
        /// <summary>
        /// Unlike most members, the simulation flag and channel here are shorts, so callers must
        /// narrow int channel numbers explicitly.
        /// </summary>
        [DispId(0x6d)]
        int GetActiveCS([In, Out] ref double x1, [In, Out] ref double y1, [In, Out] ref double z1, [In, Out] ref double x2, [In, Out] ref double y2, [In, Out] ref double z2, short bSimul, short canal);
        /// <summary>
        /// Each ref BSTR goes in with the caller's string and comes back converted from whatever
        /// BSTR the callee leaves there.
        /// </summary>
        [DispId(110)]
        int GetCabezalPerpendicularCS([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pCab0Name, [In, Out] ref double pCab0Pos, [MarshalAs(UnmanagedType.BStr), In, Out] ref string pCab1Name, [In, Out] ref double pCab1Pos, [In, Out] ref short pSolValida, short bSimul, short canal);
        [DispId(0x6f)]
        int ProgCancel(int numcanal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x70)]
        string get_BlockSearchStartFileNameWithPath(int numcanal);
        [DispId(0x70)]
        void set_BlockSearchStartFileNameWithPath(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string retval);
        [DispId(0x71)]
        int GetDiagnosisVersion(int numcanal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x72)]
        string GetSyntaxCheckFileName(int numcanal);
        [DispId(0x73)]
        int get_BOffsetStartParaInspeccion(int numcanal);
        [DispId(0x73)]
        void set_BOffsetStartParaInspeccion(int numcanal, int retval);
        [DispId(0x74)]
        int GetAxisLog([In, MarshalAs(UnmanagedType.BStr)] string str_axis);
        [DispId(0x75)]
        int ShowWarningSimple(int nCanal, int errorID, int errorKlasse, [In, MarshalAs(UnmanagedType.BStr)] string modul, int line, int modo);
        [DispId(0x76)]
        int GiveRepositionAxes2(int numcanal, [MarshalAs(UnmanagedType.Struct), In] ref object ArrayAxes);
        [DispId(0x77)]
        int ActivateReposition(int numcanal, int modo_reposition);
        /// <summary>
        /// The callee allocates the out BSTR. The marshaller turns it into the name string and
        /// frees it. The int return is separate from the name.
        /// </summary>
        [DispId(120)]
        int GetAxisName(int index, int nCanal, [MarshalAs(UnmanagedType.BStr)] out string name);
        [DispId(0x79)]
        int FocusChannel();
        /// <summary>
        /// The converted value is delivered through the out parameter rather than the return value.
        /// </summary>
        [DispId(0x7a)]
        int ConvertLogToIdx(int numLog, out int index);
        [DispId(0x7b)]
        int GetLogicNumber(int index, int nCanal);
        [DispId(0x7c)]
        int IsNewInspecAllowed(int numcanal);
        [DispId(0x7d)]
        int IsSpindleForReposition(int nChannel, [In, MarshalAs(UnmanagedType.BStr)] string sEje);
        [DispId(0x7e)]
        int CheckVarsReposition2(int nCanal, int nIndexAxisChannel);
        [DispId(0x7f)]
        int ReleaseKernelMem();
        [DispId(0x80)]
        int CancelReposition(int nCanal);
        [DispId(0x81)]
        void ExecProgramNoChangeProgSelect(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string sprog);
        [DispId(0x82)]
        void SelectProgramNoChangeProgSelect(int numcanal, [MarshalAs(UnmanagedType.BStr), In] string sprog);
        [DispId(0x83)]
        int IsPossibleInspection2(int numcanal);
        [DispId(0x84)]
        int SetMdiInternalMode(int numcanal);
        [DispId(0x85)]
        int EndMdiInternalMode(int numcanal);
        /// <summary>
        /// The feed rate is passed as the address of the caller's int.
        /// </summary>
        [DispId(0x86)]
        int G0orG1withF(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string pAxisName, [In] ref int pFeedRate);
        [DispId(0x87)]
        int IsResetPreInspecReady(int numcanal);
        [DispId(0x88)]
        int ResetInspec(int numcanal);
        [DispId(0x89)]
        int InspectionSaveIntPoint(int numcanal);
        [DispId(0x8a)]
        int IsInspecOnlyReposPtoIni(int numcanal);
        [DispId(0x8b)]
        int CncModel();
        [DispId(140)]
        int GetDiagnosisOptions2();
        /// <summary>
        /// The program name is passed as a BSTR by reference together with an explicit size
        /// argument.
        /// </summary>
        [DispId(0x8d)]
        int IsProgSelectInStack([MarshalAs(UnmanagedType.BStr), In] ref string pProgSelect, [In] int size);
        [DispId(0x8e)]
        int IsChannelInInspecInterruption(int numcanal);
        [DispId(0x8f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPuntoDeCancelacion(short modoEjec, int sizeDest);
        [DispId(0x90)]
        int PosibleCancelContinue(int numcanal);
        [DispId(0x91)]
        int CancelContinue(int numcanal);
        [DispId(0x92)]
        int StartTrasCancelContinue(int numcanal);
        [DispId(0x93)]
        int EscCancelContinue(int numcanal);
        [DispId(0x94)]
        int get_CancelContinueInitialFileOffset(int numcanal);
        [DispId(0x94)]
        void set_CancelContinueInitialFileOffset(int numcanal, int retval);
        [DispId(0x95)]
        int GetIndexFromSpdlName([In, MarshalAs(UnmanagedType.BStr)] string nameSpdl);
        /// <summary>
        /// Takes the same mode and channel pair as ReleasePlcFree below.
        /// </summary>
        [DispId(150)]
        int GetPlcFree(int mode, int numcanal);
        [DispId(0x97)]
        void ReleasePlcFree(int mode, int numcanal);
        [DispId(0x98)]
        int ExecBlockNoCyStart(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string str_block);
        [DispId(0x99)]
        int GetFullOffsetStart(int numcanal, [In, MarshalAs(UnmanagedType.BStr)] string sPathFileSelect, [In] ref int pOffset);
        [DispId(0x9a)]
        int SetProgSelectOffsetStart(int numcanal, [MarshalAs(UnmanagedType.BStr), In] string sPath, [MarshalAs(UnmanagedType.BStr), In] string sFile);
        [DispId(0x9b)]
        int ApiGetMmcMode(int numcanal, int mode);
        [DispId(0x9c)]
        int ApiEndInterruption(int numcanal, int reset);
        [DispId(0x9d)]
        int MDICancel(int numcanal);
        [DispId(0x9e)]
        int MmiWarningMsgLite([In, MarshalAs(UnmanagedType.BStr)] string pErrorTxt, [In, MarshalAs(UnmanagedType.BStr)] string filename, int line);
        [DispId(0x9f)]
        int IsPossibleMDICancel(int canal);
        [DispId(160)]
        int GetMasterSpdlIdxInChnl(int canal, int mode);
        /// <summary>
        /// Writes a per-channel int that ReadValueSync below reads back for the same channel.
        /// </summary>
        [DispId(0xa1)]
        void WriteValueSync(int canal, int val_sync);
        [DispId(0xa2)]
        int ReadValueSync(int canal);
        [DispId(0xa3)]
        int ChannelWait(int canal, int bWai);
        [DispId(0xa4)]
        int GetSpdlName(int index, int numcanal, [MarshalAs(UnmanagedType.BStr)] out string name);
        [DispId(0xa5)]
        int GetSpdlPMName(int index, int numcanal, [MarshalAs(UnmanagedType.BStr)] out string name);
        [DispId(0xa6)]
        int StartProgramVisuGraf2D(int numcanal, SIMULATION_OPTIONS_T options);
        [DispId(0xa7)]
        int get_StopConditionCursorOffsetSim(int numcanal);
        [DispId(0xa7)]
        void set_StopConditionCursorOffsetSim(int numcanal, int retval);
        /// <summary>
        /// An IntPtr crosses without any marshalling. The caller owns the memory it points to, must
        /// match the layout the kernel expects, and must keep it valid for the whole call.
        /// </summary>
        [DispId(0xa8)]
        int GetDatosGraf2D(int canal, IntPtr pListaDatosGraf2D);
        [DispId(0xa9)]
        int PutTestA(int valor);
    }
}
