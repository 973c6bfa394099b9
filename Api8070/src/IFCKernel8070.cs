/*
 * Declares a late-bound COM automation interface that managed code uses to start and stop a
 * kernel, run programs, blocks and searches on a channel, read and reset errors, drive
 * repositioning, and read or set per-channel stop-condition and block-search values. Every member
 * is reached through IDispatch by its DispId, so the numbers in the DispId attributes decide which
 * COM member a call lands on, not the order of the declarations. Most calls take a channel number
 * first and report their outcome through a returned API_RETVALUES_T, int or bool, which the caller
 * has to inspect. Many operations come with a Sim-suffixed twin that has the same or a similar
 * parameter list. Several per-channel values are exposed as get_/set_ method pairs that share one
 * DispId.
 */
namespace Api8070 {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ComImport means there is no managed implementation; an instance is obtained by casting a COM
    /// object to this interface. TypeLibType 4112 combines TypeLibTypeFlags.FDispatchable (4096)
    /// and FHidden (16). InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch, so each call is
    /// late-bound through IDispatch::Invoke. Because binding goes by DispId, members can be
    /// reordered here without effect, but editing a DispId sends that call to a different COM
    /// member.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4112)))]
    [Guid("9C4C80C3-F0BA-40C2-B1BF-CDC1C43E7289")]
    [ComConversionLoss()]
    [InterfaceType(((short)(2)))]
    public interface IFCKernel8070 {
        
        /// <summary>
        /// szStartMode is marshaled as a BSTR. Nothing here limits which strings are accepted, so
        /// the returned API_RETVALUES_T is the only place a rejected mode shows up.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T InitKernel([MarshalAs(UnmanagedType.BStr)] string szStartMode);
        
        /// <summary>
        /// Takes no channel, so unlike the numcanal calls below it acts on the kernel object as a
        /// whole.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T CloseKernel();
        
        /// <summary>
        /// numcanal selects the channel. Nothing in this declaration bounds it, so any range check
        /// happens on the COM side and is reported through the returned status. GetNumChannels
        /// (DispId 80) tells how many channels there are.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T NextSingleStep(int numcanal);
        
        /// <summary>
        /// DispId 5 is declared before DispId 4. That ordering is harmless for an IDispatch
        /// interface because each call binds by its number, and the numbers themselves must stay as
        /// they are. IsPossibleAutomBlockSearch (DispId 44) is the bool query that carries this
        /// operation's name.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T StartAutomBlockSearch(int numcanal);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T StartBlockSearch(int numcanal);
        
        /// <summary>
        /// Unlike its neighbours, this returns a plain int rather than API_RETVALUES_T, and mode is
        /// an untyped int. Comparing the result against enum values therefore needs a cast.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetMode(int numcanal, int mode);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ClearFeedhold(int numcanal);
        
        /// <summary>
        /// str_block goes across as a BSTR. ExecBlockEx (DispId 86) takes the same arguments but
        /// returns int, and ExecBlockNoCyStart (DispId 152) returns API_RETVALUES_T.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ExecBlock(int numcanal, [MarshalAs(UnmanagedType.BStr)] string str_block);
        
        /// <summary>
        /// The bool comes back through an automation call as a VARIANT_BOOL, and the runtime
        /// converts it to a managed bool. KernelExistSim is the same query on the Sim side.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool KernelExist();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool KernelExistSim();
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T StartProgram(int numcanal);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T SetFeedhold(int numcanal);
        
        /// <summary>
        /// Resets on a single channel. KernelResetSim (DispId 14) takes the same numcanal argument.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T KernelReset(int numcanal);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T KernelResetSim(int numcanal);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ClearFeedholdSim(int numcanal);
        
        /// <summary>
        /// TypeLibFunc 64 is TypeLibFuncFlags.FHidden. It only hides the member from tools that
        /// list the type library; the call works like any other. The same flag marks StartKernel,
        /// StartKernelSim, EndKernel, EndKernelSim, SetLogOnFile and Oscillation. Because this
        /// method returns void, the caller gets no status back for the logged text.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        void AddLogOnInfo([MarshalAs(UnmanagedType.BStr)] string info);
        
        /// <summary>
        /// Returns int, not API_RETVALUES_T. EndKernel and EndKernelSim both take a phase, while
        /// StartKernelSim takes no arguments at all.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        int StartKernel(int phase, bool bSKernel);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        int StartKernelSim();
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        int EndKernel(int phase);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        int EndKernelSim(int phase);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        void SetLogOnFile([MarshalAs(UnmanagedType.BStr)] string file);
        
        /// <summary>
        /// Takes no channel and returns nothing, so a caller cannot tell from this call whether the
        /// request was accepted. ChannelStartRequest (DispId 85) is the form that takes a channel.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StartRequest();
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T NextSingleStepSim(int numcanal);
        
        /// <summary>
        /// Unlike StartProgram, this form also carries a SIMULATION_OPTIONS_T. The same options
        /// type is passed to ExecProgramSim, ExecSimOtherProgram and StartProgramVisuGraf2D.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T StartProgramSim(int numcanal, SIMULATION_OPTIONS_T options);
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T SetFeedholdSim(int numcanal);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T StartProgramSintaxCheck(int numcanal);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T StartProgramExecTime(int numcanal);
        
        /// <summary>
        /// bActivate is typed int rather than bool, so the value is sent unchanged as an integer.
        /// SimulateM01 and SWLimitsON take their flag the same way.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T SkipBlock(int numcanal, int bActivate);
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T SimulateM01(int numcanal, int bActivate);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T SWLimitsON(int numcanal, int bActivate);
        
        /// <summary>
        /// The result is an interface pointer wrapped in a runtime callable wrapper. If the server
        /// returns a null pointer, the managed result is null, so check it before use. ReadErrorSim
        /// (DispId 32) has the same shape.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFCError ReadError(int nError);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFCError ReadErrorSim(int nError);
        
        /// <summary>
        /// Takes no channel. The error is picked out by nError together with an ERROR_TYPE_T, the
        /// same nError used with ReadError.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ResetError(int nError, ERROR_TYPE_T type);
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ResetErrorSim(int nError, ERROR_TYPE_T type);
        
        /// <summary>
        /// Returns void, so a failed selection does not surface here. ExecProgram (DispId 163)
        /// takes the same two arguments and does return a status. The NoChangeProgSelect variants
        /// (DispIds 129 and 130) mirror this pair.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectProgram(int numcanal, [MarshalAs(UnmanagedType.BStr)] string sprog);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ExecProgram(int numcanal, [MarshalAs(UnmanagedType.BStr)] string sprog);
        
        /// <summary>
        /// Both the manual flag and the result are bools, each carried as VARIANT_BOOL through
        /// IDispatch.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetKernelMode(int numcanal, bool bManual);
        
        /// <summary>
        /// ArrayAxes travels as a VARIANT by reference, so the COM side can read the caller's value
        /// and replace it; after the call the variable may refer to a different object. A SAFEARRAY
        /// stored by the server arrives as a managed array. RepositionAxes, LoadOffset and
        /// GiveRepositionAxes2 pass their axis data the same way.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GiveRepositionAxes(int numcanal, [MarshalAs(UnmanagedType.Struct)] ref object ArrayAxes);
        
        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T EndInspection(int numcanal);
        
        /// <summary>
        /// array_axes is a single short passed by reference. The call can read and overwrite that
        /// one value, and no further elements are marshaled. RepositionStrAxes and RepositionAxes
        /// take the same tipoInspeccion argument but give the axes as a string or as a VARIANT.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T Reposition(int numcanal, ref short array_axes, int tipoInspeccion);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ActivateInspection(int numcanal);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T RepositionStrAxes(int numcanal, [MarshalAs(UnmanagedType.BStr)] string strAxes, int tipoInspeccion);
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T RepositionAxes(int numcanal, [MarshalAs(UnmanagedType.Struct)] ref object ArrayAxes, int tipoInspeccion);
        
        /// <summary>
        /// Returns a bool query result rather than a status. IsPossibleInspection (DispId 57) has
        /// the same shape, while IsPossibleInspection2 (DispId 131) returns int.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsPossibleAutomBlockSearch(int numcanal);
        
        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectProgramSim(int numcanal, [MarshalAs(UnmanagedType.BStr)] string sprog);
        
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ExecProgramSim(int numcanal, SIMULATION_OPTIONS_T options, [MarshalAs(UnmanagedType.BStr)] string sprog);
        
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AreAxisRepositionated(int numcanal);
        
        /// <summary>
        /// The TE-prefixed members all read per-channel values. The count-style ones return short,
        /// and TETimeNumT, TETimePosic and TETimeMec add an index argument whose valid range is not
        /// checked here.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double TEProdTime(int numcanal);
        
        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetProdTimeData(int numcanal);
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TENumM(int numcanal);
        
        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TENumM6(int numcanal);
        
        [DispId(52)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TENumT(int numcanal);
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int TETimeNumT(int numcanal, int index);
        
        [DispId(54)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double TETimePosic(int numcanal, int index);
        
        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double TETimeMec(int numcanal, int index);
        
        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool TELastPDU(int numcanal);
        
        [DispId(57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsPossibleInspection(int numcanal);
        
        /// <summary>
        /// index is a short, unlike the int indices elsewhere. ArrayAxes is an in/out VARIANT, as
        /// with GiveRepositionAxes.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int LoadOffset(int numcanal, short index, [MarshalAs(UnmanagedType.Struct)] ref object ArrayAxes);
        
        /// <summary>
        /// C# cannot declare named parameterized properties, so the COM property
        /// StopConditionInSubrut is declared as this indexer. IndexerName keeps that name in
        /// metadata, while C# callers write kernel[canal] to read or assign it. Its Sim counterpart
        /// (DispId 72) is declared as explicit methods instead.
        /// </summary>
        [IndexerName("StopConditionInSubrut")]
        [DispId(60)]
        int this[int numcanal] {
            // Both accessors repeat DispId 60, so reading and writing reach the same COM property.
            [DispId(60)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(60)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Parameterized properties other than the indexer appear as SpecialName get_/set_ methods
        /// and are called like ordinary methods. numcanal comes first and, for a setter, the new
        /// value follows as p1. Each getter and its setter share one DispId.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_StopConditionFileOffset(int numcanal);
        
        [DispId(61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_StopConditionFileOffset(int numcanal, int p1);
        
        [DispId(62)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StopConditionFileName(int numcanal);
        
        [DispId(62)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_StopConditionFileName(int numcanal, [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(63)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        short get_StopConditionNumTimes(int numcanal);
        
        [DispId(63)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_StopConditionNumTimes(int numcanal, short p1);
        
        /// <summary>
        /// The BlockSearchStart values are per channel: file offset, InSubr, file name, number of
        /// times, and the name with path (DispId 112). Each is read and written through its own
        /// method pair.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_BlockSearchStartFileOffset(int numcanal);
        
        [DispId(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_BlockSearchStartFileOffset(int numcanal, int p1);
        
        /// <summary>
        /// The getter returns int while the setter takes short, so a value read here must fit in
        /// -32768..32767 before it can be written back. In an unchecked context, (short)40000
        /// silently becomes -25536.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_BlockSearchStartInSubr(int numcanal);
        
        [DispId(65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_BlockSearchStartInSubr(int numcanal, short p1);
        
        [DispId(66)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_BlockSearchStartFileName(int numcanal);
        
        [DispId(66)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_BlockSearchStartFileName(int numcanal, [MarshalAs(UnmanagedType.BStr)] string p1);
        
        [DispId(67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        short get_BlockSearchStartNumTimes(int numcanal);
        
        [DispId(67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_BlockSearchStartNumTimes(int numcanal, short p1);
        
        /// <summary>
        /// The Sim property DispIds are not contiguous: 72, 73, 74, 81, 77 and later 167. That is
        /// harmless because dispatch goes by number.
        /// </summary>
        [DispId(72)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_StopConditionInSubrutSim(int numcanal);
        
        [DispId(72)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_StopConditionInSubrutSim(int numcanal, int p1);
        
        [DispId(73)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_StopConditionFileOffsetSim(int numcanal);
        
        [DispId(73)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_StopConditionFileOffsetSim(int numcanal, int p1);
        
        [DispId(74)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StopConditionFileNameSim(int numcanal);
        
        [DispId(74)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_StopConditionFileNameSim(int numcanal, [MarshalAs(UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// DispId 81 is declared between 74 and 77. DispIds 78 to 80 belong to PreSelection,
        /// ZeroSearch and GetNumChannels.
        /// </summary>
        [DispId(81)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        short get_StopConditionNumTimesSim(int numcanal);
        
        [DispId(81)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_StopConditionNumTimesSim(int numcanal, short p1);
        
        [DispId(77)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_OffsetStartSim(int numcanal);
        
        [DispId(77)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_OffsetStartSim(int numcanal, int p1);
        
        /// <summary>
        /// Uses DispId 59, which is declared out of sequence. It takes an axis name instead of a
        /// channel, as GetAxisIndex (103), GetAxisLog (116) and GetIndexFromSpdlName (149) also do.
        /// </summary>
        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetAxisChannel([MarshalAs(UnmanagedType.BStr)] string axisName);
        
        /// <summary>
        /// Addresses an axis by name and takes no channel argument. ZeroSearch (DispId 79) does the
        /// same with only the name.
        /// </summary>
        [DispId(78)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T PreSelection([MarshalAs(UnmanagedType.BStr)] string str_axis, double value);
        
        [DispId(79)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ZeroSearch([MarshalAs(UnmanagedType.BStr)] string str_axis);
        
        [DispId(80)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetNumChannels();
        
        /// <summary>
        /// Returns int, whereas ExecProgramSim, which takes the same three arguments, returns
        /// API_RETVALUES_T.
        /// </summary>
        [DispId(82)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ExecSimOtherProgram(int numcanal, SIMULATION_OPTIONS_T options, [MarshalAs(UnmanagedType.BStr)] string sprog);
        
        /// <summary>
        /// The returned BSTR is copied into a managed string and the native copy is freed by the
        /// runtime, so the caller has nothing to release. sizeDest is just an int sent to the
        /// server; the managed string's length is whatever the server returns.
        /// GetPuntoDeInterrupcion, ReconfigPuntoDeInterrupcion, GetNumElemFifoOffAnterior and
        /// GetPuntoDeCancelacion return their strings the same way.
        /// </summary>
        [DispId(83)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOpenedFilesList(short modoEjec, int sizeDest);
        
        [DispId(84)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        API_RETVALUES_T Oscillation([MarshalAs(UnmanagedType.BStr)] string str_axis);
        
        [DispId(85)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChannelStartRequest(int channel);
        
        [DispId(86)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ExecBlockEx(int numcanal, [MarshalAs(UnmanagedType.BStr)] string str_block);
        
        [DispId(87)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetDiagnosisOptions();
        
        [DispId(88)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPuntoDeInterrupcion(short modoEjec, int sizeDest);
        
        [DispId(89)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReconfigPuntoDeInterrupcion(int numBloqAnt, int sizeDest);
        
        /// <summary>
        /// The short named dummy is still part of the dispatch call, so an argument must be
        /// supplied.
        /// </summary>
        [DispId(90)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNumElemFifoOffAnterior(short dummy, int sizeDest);
        
        /// <summary>
        /// The getter and setter share DispId 91 and both use int, so values round-trip without
        /// conversion.
        /// </summary>
        [DispId(91)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_fOptimizacionCad(int numcanal);
        
        [DispId(91)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_fOptimizacionCad(int numcanal, int p1);
        
        /// <summary>
        /// The channel is the second argument here, after index, unlike the channel-first calls
        /// above. GetAxisName, GetLogicNumber, GetSpdlName and GetSpdlPMName also put index first
        /// and the channel second.
        /// </summary>
        [DispId(92)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetStackElem(int index, int nChannel, int modo);
        
        [DispId(103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetAxisIndex([MarshalAs(UnmanagedType.BStr)] string axisName);
        
        /// <summary>
        /// SetCSOffsetData, SetCSRotationData, SetCSMode and SetCSAlignedAxis all return void and
        /// take no channel, so none of them reports success or failure.
        /// </summary>
        [DispId(104)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetCSOffsetData(double offset1, double offset2, double offset3);
        
        [DispId(105)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetCSRotationData(double rot1, double rot2, double rot3);
        
        [DispId(106)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetCSMode(short mode);
        
        [DispId(107)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetCSAlignedAxis(short alignedAxis);
        
        /// <summary>
        /// Each ref double is an in/out slot the call can overwrite. C# requires ref arguments to
        /// be definitely assigned, so the six variables must be initialised before the call. The
        /// int return is the only other result.
        /// </summary>
        [DispId(108)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetProgrammedCS(ref double x1, ref double y1, ref double z1, ref double x2, ref double y2, ref double z2);
        
        /// <summary>
        /// bSimul and canal are shorts here, while most channel parameters in this interface are
        /// int.
        /// </summary>
        [DispId(109)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetActiveCS(ref double x1, ref double y1, ref double z1, ref double x2, ref double y2, ref double z2, short bSimul, short canal);
        
        /// <summary>
        /// The two names are BSTRs passed by reference, so the server can replace them and the
        /// runtime converts the new values back into the caller's string variables. pSolValida is
        /// an in/out short returned alongside the two positions.
        /// </summary>
        [DispId(110)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetCabezalPerpendicularCS([MarshalAs(UnmanagedType.BStr)] ref string pCab0Name, ref double pCab0Pos, [MarshalAs(UnmanagedType.BStr)] ref string pCab1Name, ref double pCab1Pos, ref short pSolValida, short bSimul, short canal);
        
        [DispId(111)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ProgCancel(int numcanal);
        
        [DispId(112)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_BlockSearchStartFileNameWithPath(int numcanal);
        
        [DispId(112)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_BlockSearchStartFileNameWithPath(int numcanal, [MarshalAs(UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// Returns API_RETVALUES_T even though its name describes a read. Any version data is not
        /// carried by this signature.
        /// </summary>
        [DispId(113)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T GetDiagnosisVersion(int numcanal);
        
        /// <summary>
        /// Only a getter is declared for DispId 114, so from C# this value is read-only.
        /// </summary>
        [DispId(114)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_GetSyntaxCheckFileName(int numcanal);
        
        /// <summary>
        /// The getter and setter share DispId 115 and both use int.
        /// </summary>
        [DispId(115)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_BOffsetStartParaInspeccion(int numcanal);
        
        [DispId(115)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_BOffsetStartParaInspeccion(int numcanal, int p1);
        
        [DispId(116)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetAxisLog([MarshalAs(UnmanagedType.BStr)] string axisName);
        
        /// <summary>
        /// modul is marshaled as a BSTR, and every other argument is an int.
        /// </summary>
        [DispId(117)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ShowWarningSimple(int nCanal, int errorID, int errorKlasse, [MarshalAs(UnmanagedType.BStr)] string modul, int line, int modo);
        
        [DispId(118)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GiveRepositionAxes2(int numcanal, [MarshalAs(UnmanagedType.Struct)] ref object ArrayAxes);
        
        [DispId(119)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ActivateReposition(int numcanal, int modo_reposition);
        
        [DispId(120)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetAxisName(int index, int nCanal, [MarshalAs(UnmanagedType.BStr)] string name);
        
        [DispId(121)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FocusChannel();
        
        /// <summary>
        /// index is an in/out int the call can overwrite, separate from the int return value.
        /// </summary>
        [DispId(122)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ConvertLogToIdx(int numLog, ref int index);
        
        [DispId(123)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetLogicNumber(int index, int nCanal);
        
        [DispId(124)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsNewInspecAllowed(int nCanal);
        
        /// <summary>
        /// sEje is declared LPWStr, unlike the BStr strings elsewhere. G0orG1withF declares
        /// pAxisName the same way.
        /// </summary>
        [DispId(125)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsSpindleForReposition(int nChannel, [MarshalAs(UnmanagedType.LPWStr)] string sEje);
        
        [DispId(126)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CheckVarsReposition2(int nCanal, int nIndexAxisChannel);
        
        [DispId(127)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ReleaseKernelMem();
        
        [DispId(128)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T CancelReposition(int numcanal);
        
        [DispId(129)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ExecProgramNoChangeProgSelect(int numcanal, [MarshalAs(UnmanagedType.BStr)] string sprog);
        
        [DispId(130)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectProgramNoChangeProgSelect(int numcanal, [MarshalAs(UnmanagedType.BStr)] string sprog);
        
        [DispId(131)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsPossibleInspection2(int numcanal);
        
        [DispId(132)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetMdiInternalMode(int numcanal);
        
        [DispId(133)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int EndMdiInternalMode(int numcanal);
        
        /// <summary>
        /// pFeedRate is passed by reference, so its value after the call may differ from the one
        /// passed in.
        /// </summary>
        [DispId(134)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int G0orG1withF(int numcanal, [MarshalAs(UnmanagedType.LPWStr)] string pAxisName, ref int pFeedRate);
        
        [DispId(135)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsResetPreInspecReady(int numcanal);
        
        [DispId(136)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ResetInspec(int numcanal);
        
        [DispId(137)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int InspectionSaveIntPoint(int numcanal);
        
        [DispId(138)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsInspecOnlyReposPtoIni(int numcanal);
        
        [DispId(139)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CncModel();
        
        [DispId(140)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetDiagnosisOptions2();
        
        /// <summary>
        /// pProgSelect is an in/out BSTR; the caller's string variable may be replaced with the
        /// server's value.
        /// </summary>
        [DispId(141)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsProgSelectInStack([MarshalAs(UnmanagedType.BStr)] ref string pProgSelect);
        
        [DispId(142)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsChannelInInspecInterruption(int numcanal);
        
        [DispId(143)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPuntoDeCancelacion(short modoEjec, int sizeDest);
        
        /// <summary>
        /// PosibleCancelContinue, CancelContinue, StartTrasCancelContinue and EscCancelContinue all
        /// take only numcanal and return int.
        /// </summary>
        [DispId(144)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PosibleCancelContinue(int numcanal);
        
        [DispId(145)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CancelContinue(int numcanal);
        
        [DispId(146)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int StartTrasCancelContinue(int numcanal);
        
        [DispId(147)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int EscCancelContinue(int numcanal);
        
        /// <summary>
        /// The CancelContinueInitialFileOffset pair shares DispId 148 and uses int in both
        /// directions.
        /// </summary>
        [DispId(148)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_CancelContinueInitialFileOffset(int numcanal);
        
        [DispId(148)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CancelContinueInitialFileOffset(int numcanal, int p1);
        
        [DispId(149)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetIndexFromSpdlName([MarshalAs(UnmanagedType.BStr)] string nameSpdl);
        
        /// <summary>
        /// ReleasePlcFree (DispId 151) takes the same mode and numcanal arguments but returns
        /// nothing.
        /// </summary>
        [DispId(150)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPlcFree(int mode, int numcanal);
        
        [DispId(151)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ReleasePlcFree(int mode, int numcanal);
        
        [DispId(152)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T ExecBlockNoCyStart(int numcanal, [MarshalAs(UnmanagedType.BStr)] string str_block);
        
        /// <summary>
        /// Returns void, so pOffset, an in/out int, is the only result of this call.
        /// </summary>
        [DispId(153)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetFullOffsetStart(int numcanal, [MarshalAs(UnmanagedType.BStr)] string strPathFileSelect, ref int pOffset);
        
        /// <summary>
        /// Path and file are sent as two separate BSTRs, while pOffset is in/out.
        /// </summary>
        [DispId(154)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetProgSelectOffsetStart(int numcanal, [MarshalAs(UnmanagedType.BStr)] string strPath, [MarshalAs(UnmanagedType.BStr)] string strFile, ref int pOffset);
        
        [DispId(155)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ApiGetMmcMode(int numcanal, int mode);
        
        [DispId(156)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ApiEndInterruption(int numcanal, int reset);
        
        [DispId(157)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MDICancel(int numcanal);
        
        [DispId(158)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MmiWarningMsgLite([MarshalAs(UnmanagedType.BStr)] string pErrorTxt, [MarshalAs(UnmanagedType.BStr)] string filename, int line);
        
        [DispId(159)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsPossibleMDICancel(int canal);
        
        [DispId(160)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMasterSpdlIdxInChnl(int canal, int mode);
        
        /// <summary>
        /// WriteValueSync returns nothing. ReadValueSync (DispId 162) reads the value back for the
        /// same canal.
        /// </summary>
        [DispId(161)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WriteValueSync(int canal, int val_sync);
        
        [DispId(162)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ReadValueSync(int canal);
        
        [DispId(163)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ChannelWait(int canal, int bWait);
        
        [DispId(164)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSpdlName(int index, int numcanal, [MarshalAs(UnmanagedType.BStr)] string name);
        
        [DispId(165)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSpdlPMName(int index, int numcanal, [MarshalAs(UnmanagedType.BStr)] string name);
        
        /// <summary>
        /// Takes the same SIMULATION_OPTIONS_T as StartProgramSim. GetDatosGraf2D (DispId 168) is
        /// the call in this interface that works with a raw pointer.
        /// </summary>
        [DispId(166)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        API_RETVALUES_T StartProgramVisuGraf2D(int numcanal, SIMULATION_OPTIONS_T options);
        
        /// <summary>
        /// The StopConditionCursorOffsetSim pair shares DispId 167 and uses int both ways.
        /// </summary>
        [DispId(167)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_StopConditionCursorOffsetSim(int numcanal);
        
        [DispId(167)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_StopConditionCursorOffsetSim(int numcanal, int p1);
        
        /// <summary>
        /// pListaDatosGraf2D is passed as a raw address, and the runtime neither copies, pins nor
        /// frees what lies behind it. The caller owns that memory and must keep it valid, and
        /// pinned if it is managed, for the whole call.
        /// </summary>
        [DispId(168)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetDatosGraf2D(int canal, IntPtr pListaDatosGraf2D);
        
        /// <summary>
        /// Takes one int and returns int, with no channel argument.
        /// </summary>
        [DispId(169)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PutTestA(int valor);
    }
}
