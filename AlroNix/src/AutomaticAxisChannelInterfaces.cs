/*
 * Declares COM interfaces that bind .NET code to an automation server through its type library.
 * They cover program selection, start, stop and cancel per channel, overrides and execution mode,
 * presets, axis-position streaming, break conditions and several enumerable lists. Each interface
 * is ComImport with a fixed Guid, so the runtime forwards every call to the COM object and nothing
 * here has a body. The versioned interfaces redeclare their base members in the same order before
 * adding new ones, and every list exposes the standard new-enum member so foreach can walk it.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual, dispatchable COM interface: a caller casts a server object to it, and calls go either
    /// through the vtable in declaration order or through IDispatch by DispId. The Guid, the member
    /// order and the DispIds must all match the server's type library, so renumbering or reordering
    /// them breaks the binding even though the code still compiles.
    /// </summary>
    [Guid("AF749031-BA62-4834-AF0D-BFA3F063BD71"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IJHAutomatic3 : IJHAutomatic2
    {
        /// <summary>
        /// Marked FHidden, so type-library browsers do not list it; it takes only a program name,
        /// while StartProgram further down also accepts an optional break-condition list.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void StartProgram0([In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        DNC_STS_PROGRAM GetProgramStatus();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        DNC_MODE GetDncMode();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearControl();
        /// <summary>
        /// Each of the three arguments is a VARIANT passed by reference in both directions, so the
        /// caller passes its own variables and reads what the server wrote into them after the call
        /// returns; their runtime types are decided by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void GetOverrideInfo([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pFeed, [Out, In, MarshalAs(UnmanagedType.Struct)] ref object pSpeed, [MarshalAs(UnmanagedType.Struct), Out, In] ref object pRapid);
        /// <summary>
        /// pSelectedProgram is an in/out VARIANT, so the server can write a value back into the
        /// caller's variable as well as returning the position list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(6)]
        JHProgramPositionList GetExecutionPoint([MarshalAs(UnmanagedType.Struct), Out, In] ref object pSelectedProgram);
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(8)]
        JHCutterLocationList GetCutterLocation([In] int lChannel);
        /// <summary>
        /// The three override setters each take one int percentage and no channel, unlike the
        /// program-control calls below that name a channel.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void SetOverrideFeed([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void SetOverrideRapid([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void SetOverrideSpeed([In] int lPercentage);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        DNC_EXEC_MODE GetExecutionMode();
        /// <summary>
        /// Takes a channel, a preset entry index and three position lists as input-only interface
        /// pointers; nothing is returned through them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void StorePreset([In] int lChannel, [In] int lPresetEntry, [In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList mcsPositions, [MarshalAs(UnmanagedType.Interface), In] JHAxisPositionList wcsPositions, [MarshalAs(UnmanagedType.Interface), In] JHAxisPositionList wcsRotations);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void SetExecutionMode([In] DNC_EXEC_MODE executionMode);
        /// <summary>
        /// The break-condition list is an optional VARIANT passed by reference. When it is omitted
        /// in a C# call on a ComImport interface, the runtime passes a missing-argument VARIANT in
        /// its place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void StartProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName, [MarshalAs(UnmanagedType.Struct), In, Optional] ref object pBreakConditionList);
        /// <summary>
        /// The start block number is an optional VARIANT passed by value, so the same omission rule
        /// applies; when given, whatever value the caller passes is boxed into the VARIANT as it
        /// is.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectProgram([In] int lChannel, [In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varlStartBlockNumber);
        /// <summary>
        /// StopProgram and CancelProgram each act on one channel chosen by lChannel; StopProgram
        /// also takes a bool, bOnBlockEnd.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void StopProgram([In] int lChannel, [In] bool bOnBlockEnd);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        void CancelProgram([In] int lChannel);
        /// <summary>
        /// All three arguments are inputs, a channel, a cutter position and a tool identifier, and
        /// the result comes back as a list of position lists.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        JHAxisPositionListList GetMachinePositionsFromCutterPosition([In] int lChannel, [MarshalAs(UnmanagedType.Interface), In] JHCutterPosition pWcsPosition, [MarshalAs(UnmanagedType.Interface), In] IJHToolId pToolToUse);
    }

    /// <summary>
    /// Redeclares the eighteen members declared in IJHAutomatic3, in the same order and with the
    /// same DispIds, then adds one. A ComImport interface does not inherit its base's vtable slots
    /// in .NET, so without this redeclaration the new member would land in the wrong slot. Any
    /// further member has to go at the end.
    /// </summary>
    [Guid("DB4DB591-ADD3-4E44-86F8-1261404304B0"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IJHAutomatic4 : IJHAutomatic3
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1)]
        void StartProgram0([In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        DNC_STS_PROGRAM GetProgramStatus();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        DNC_MODE GetDncMode();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearControl();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void GetOverrideInfo([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pFeed, [Out, In, MarshalAs(UnmanagedType.Struct)] ref object pSpeed, [MarshalAs(UnmanagedType.Struct), Out, In] ref object pRapid);
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        JHProgramPositionList GetExecutionPoint([MarshalAs(UnmanagedType.Struct), Out, In] ref object pSelectedProgram);
        [return: MarshalAs(UnmanagedType.Interface)][DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        JHCutterLocationList GetCutterLocation([In] int lChannel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void SetOverrideFeed([In] int lPercentage);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void SetOverrideRapid([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void SetOverrideSpeed([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        DNC_EXEC_MODE GetExecutionMode();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void StorePreset([In] int lChannel, [In] int lPresetEntry, [In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList mcsPositions, [MarshalAs(UnmanagedType.Interface), In] JHAxisPositionList wcsPositions, [MarshalAs(UnmanagedType.Interface), In] JHAxisPositionList wcsRotations);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void SetExecutionMode([In] DNC_EXEC_MODE executionMode);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void StartProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName, [MarshalAs(UnmanagedType.Struct), In, Optional] ref object pBreakConditionList);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void SelectProgram([In] int lChannel, [In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName, [Optional, MarshalAs(UnmanagedType.Struct), In] object varlStartBlockNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        void StopProgram([In] int lChannel, [In] bool bOnBlockEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        void CancelProgram([In] int lChannel);
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(0x13)]
        JHAxisPositionListList GetMachinePositionsFromCutterPosition([In] int lChannel, [MarshalAs(UnmanagedType.Interface), In] JHCutterPosition pWcsPosition, [MarshalAs(UnmanagedType.Interface), In] IJHToolId pToolToUse);
        /// <summary>
        /// The only member this interface adds. DispId 20 comes after the last inherited DispId,
        /// 0x13 (19). It takes a channel and a CSV name passed as a BSTR.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void ImportToolUsageCSV([In] int lChannel, [MarshalAs(UnmanagedType.BStr), In] string bstrToolUsageCSVName);
    }

    /// <summary>
    /// Position streaming: the sample-limit, time-limit, filter and logging setters take no channel
    /// and so apply to the interface as a whole, while StartStreaming and StopStreaming name a
    /// channel. Samples are read with GetAxesPositionSamples.
    /// </summary>
    [Guid("ABAF25C2-9264-452B-86B1-310054F6B2CF"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IJHAxesPositionStreaming
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetNotificationSampleLimit([In] int lSamples);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void SetNotificationTimeLimit([In] double dTimeInSec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void SetFilterTcpDelta([In] double dDelta);
        /// <summary>
        /// The per-axis filter is passed as a whole position list, while SetFilterTcpDelta above
        /// takes a single double.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SetFilterAxesDelta([In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList pDeltaList);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        double GetSampleRate();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void StartStreaming([In] int lChannel);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void StopStreaming([In] int lChannel);
        /// <summary>
        /// The six System.Array arguments are passed by reference and marshal as SAFEARRAYs, so the
        /// server can replace each with a new array; read them only after the call returns. The
        /// positions themselves come back as the returned list of lists.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        JHAxisPositionListList GetAxesPositionSamples([In, Out] ref Array ppsaTimeStamp, [In, Out] ref Array ppsaLineNr, [In, Out] ref Array ppsaFeedMode, [In, Out] ref Array ppsaSpindleState, [In, Out] ref Array ppsaMotionType, [In, Out] ref Array ppsaIsBlockEndpoint);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void SetLoggingType([In] DNC_POSSAMPLES_LOGGING_TYPE loggingType);
    }

    /// <summary>
    /// Hidden interface (FHidden) that redeclares the nine IJHAxesPositionStreaming members in the
    /// same order and with the same DispIds, so its vtable lines up with the base. It adds one
    /// member, at DispId 10.
    /// </summary>
    [Guid("75052454-2A53-4F6C-BB0D-78E9C60CF121"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IJHAxesPositionStreaming2 : IJHAxesPositionStreaming
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetNotificationSampleLimit([In] int lSamples);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void SetNotificationTimeLimit([In] double dTimeInSec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void SetFilterTcpDelta([In] double dDelta);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SetFilterAxesDelta([In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList pDeltaList);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        double GetSampleRate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void StartStreaming([In] int lChannel);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void StopStreaming([In] int lChannel);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        JHAxisPositionListList GetAxesPositionSamples([In, Out] ref Array ppsaTimeStamp, [In, Out] ref Array ppsaLineNr, [In, Out] ref Array ppsaFeedMode, [In, Out] ref Array ppsaSpindleState, [In, Out] ref Array ppsaMotionType, [In, Out] ref Array ppsaIsBlockEndpoint);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void SetLoggingType([In] DNC_POSSAMPLES_LOGGING_TYPE loggingType);
        /// <summary>
        /// Also marked FHidden and missing from browsers; it takes a single bool and returns
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(10)]
        void ActivateSimulationTurboMode([In] bool bActivate);
    }

    /// <summary>
    /// Enumeration-only list: its single member is the standard new-enum entry, so items can be
    /// reached only through foreach or GetEnumerator.
    /// </summary>
    [Guid("B80B9FE0-28A5-41E5-84FC-0F07973FE71D"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IJHAxisInfoList : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enum id. The custom marshaler wraps the server's IEnumVARIANT
        /// as a .NET IEnumerator, and FRestricted hides the member from scripting clients. Each
        /// list interface below repeats this same member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Besides enumeration, AddItem lets the caller append one position at a time; this interface
    /// declares no removal member.
    /// </summary>
    [Guid("E6CAA2D5-13A7-4723-B4CC-D166624AF36D"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IJHAxisPositionList : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][DispId(-4)]
        IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void AddItem([In, MarshalAs(UnmanagedType.Interface)] JHAxisPosition pAxisPosition);
    }

    [Guid("92851968-560E-4FBE-90FF-4EE7DE5B0B43"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IJHAxisPositionListList : IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Collects break settings through three setters; each takes its values as input and returns
    /// nothing, so the interface declares no way to read a setting back.
    /// </summary>
    [Guid("A1AED0B3-097C-41AE-B3F9-FA89E27238CB"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IJHBreakCondition
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void BreakOnOptionalStop([In] bool bBreakOnOptionalStop);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void BreakOnProgrammedStop([In] bool bBreakOnProgrammedStop);
        /// <summary>
        /// Takes a line number and a skip count, both ints, plus an optional VARIANT filename; when
        /// the filename is omitted, the runtime passes a missing-argument VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void BreakOnLineInFile([In] int lLineNr, [In] int lSkipCount, [MarshalAs(UnmanagedType.Struct), In, Optional] object bstrProgramFilename);
    }

    /// <summary>
    /// Unlike IJHAxisPositionList, this list can remove entries as well as add them.
    /// </summary>
    [Guid("E1677900-BAC3-41CF-8B44-7E01FE9AA20C"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IJHBreakConditionList : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void AddItem([In, MarshalAs(UnmanagedType.Interface)] JHBreakCondition pBreakCondition);
        /// <summary>
        /// lIndex goes straight to the server; the code here fixes neither whether indexing starts
        /// at zero or one nor what happens when it is out of range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void RemoveItem([In] int lIndex);
    }

    /// <summary>
    /// Enumeration-only list of channel info, built on the same new-enum pattern as
    /// IJHAxisInfoList.
    /// </summary>
    [Guid("A16C6578-4AC7-4060-A633-4ED91F0A528C"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IJHChannelInfoList : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
