/*
 * Declares managed wrappers for COM classes, each bound to its class by the Guid on it, so
 * creating one with new activates that COM class and every extern member call is carried out by
 * the COM object. ClassInterfaceType.None means callers reach the objects only through the
 * interfaces each class lists. The classes form groups: automatic program control, axes position
 * streaming, separate event objects with Init and PutConnectionName, data holders and lists with a
 * hidden Output member, and IEnumVARIANT enumerators. Lists and positions built here are passed
 * back into the control and streaming methods as interface arguments.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces holds the names of the outgoing interfaces, separated by NUL characters
    /// and ended by two. The first name is the default source, and the six events below belong to
    /// its _Event interface. Handlers added to them are served through the object's connection
    /// point for that interface.
    /// </summary>
    [ComImport, Guid("F38CC671-EDB6-4328-9EDB-87F5765ECA14"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("AlroNix._DJHAutomaticEvents\0AlroNix._IJHAutomaticEvents3\0\0")]
    public class JHAutomaticClass : IJHAutomatic4, JHAutomatic, _DJHAutomaticEvents_Event
    {
        /// <summary>
        /// These events are declared extern like the methods, so adding and removing handlers is
        /// routed to the COM event source rather than to a managed field.
        /// </summary>
        public virtual extern event _DJHAutomaticEvents_OnProgramStatusChangedEventHandler OnProgramStatusChanged;
        public virtual extern event _DJHAutomaticEvents_OnDncModeChangedEventHandler OnDncModeChanged;
        public virtual extern event _DJHAutomaticEvents_OnExecutionMessageEventHandler OnExecutionMessage;
        public virtual extern event _DJHAutomaticEvents_OnProgramChangedEventHandler OnProgramChanged;
        public virtual extern event _DJHAutomaticEvents_OnToolChangedEventHandler OnToolChanged;
        public virtual extern event _DJHAutomaticEvents_OnExecutionModeChangedEventHandler OnExecutionModeChanged;
        /// <summary>
        /// FHidden keeps this entry out of type library browsers. It takes only a program name,
        /// while StartProgram under DispId 15 also carries an optional break condition argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void StartProgram0([In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern DNC_STS_PROGRAM GetProgramStatus();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern DNC_MODE GetDncMode();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void ClearControl();
        /// <summary>
        /// Each ref object argument is marshalled as a VARIANT in both directions. The caller
        /// passes in three boxes and reads back whatever values the COM object writes into them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void GetOverrideInfo([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pFeed, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object pSpeed, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object pRapid);
        /// <summary>
        /// The program argument travels as an in/out VARIANT, so its value after the call may
        /// differ from the one passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHProgramPositionList GetExecutionPoint([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pSelectedProgram);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHCutterLocationList GetCutterLocation([In] int lChannel);
        /// <summary>
        /// The percentage goes across as a plain 32-bit integer. No range is checked on the managed
        /// side, so any limits are enforced by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void SetOverrideFeed([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void SetOverrideRapid([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void SetOverrideSpeed([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern DNC_EXEC_MODE GetExecutionMode();
        /// <summary>
        /// The three position lists go across as interface pointers. JHAxisPositionListClass
        /// implements JHAxisPositionList, so lists built with its AddItem can be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void StorePreset([In] int lChannel, [In] int lPresetEntry, [In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList mcsPositions, [In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList wcsPositions, [In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList wcsRotations);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void SetExecutionMode([In] DNC_EXEC_MODE executionMode);
        /// <summary>
        /// The break condition argument is an in/out VARIANT that is marked Optional in metadata.
        /// The program name is marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern void StartProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName, [In, MarshalAs(UnmanagedType.Struct), Optional] ref object pBreakConditionList);
        /// <summary>
        /// Unlike StartProgram, the start block number here is a VARIANT passed by value, so the
        /// COM side cannot write it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern void SelectProgram([In] int lChannel, [In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName, [In, MarshalAs(UnmanagedType.Struct), Optional] object varlStartBlockNumber);
        /// <summary>
        /// In COM interop a bool parameter is marshalled as VARIANT_BOOL by default. bOnBlockEnd
        /// therefore crosses as that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void StopProgram([In] int lChannel, [In] bool bOnBlockEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern void CancelProgram([In] int lChannel);
        /// <summary>
        /// Takes a cutter position and a tool id as interface pointers and returns a list of
        /// position lists, which JHAxisPositionListListClass can enumerate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHAxisPositionListList GetMachinePositionsFromCutterPosition([In] int lChannel, [In, MarshalAs(UnmanagedType.Interface)] JHCutterPosition pWcsPosition, [In, MarshalAs(UnmanagedType.Interface)] IJHToolId pToolToUse);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern void ImportToolUsageCSV([In] int lChannel, [In, MarshalAs(UnmanagedType.BStr)] string bstrToolUsageCSVName);
    }

    /// <summary>
    /// A separate creatable event object that names the same source interfaces and raises the same
    /// six events as JHAutomaticClass.
    /// </summary>
    [ComImport, Guid("CF4E5482-182E-4A69-952E-44704324C84F"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("AlroNix._DJHAutomaticEvents\0AlroNix._IJHAutomaticEvents3\0\0")]
    public class JHAutomaticEventsClass : IEventObject, JHAutomaticEvents, _DJHAutomaticEvents_Event
    {
        public virtual extern event _DJHAutomaticEvents_OnProgramStatusChangedEventHandler OnProgramStatusChanged;
        public virtual extern event _DJHAutomaticEvents_OnDncModeChangedEventHandler OnDncModeChanged;
        public virtual extern event _DJHAutomaticEvents_OnExecutionMessageEventHandler OnExecutionMessage;
        public virtual extern event _DJHAutomaticEvents_OnProgramChangedEventHandler OnProgramChanged;
        public virtual extern event _DJHAutomaticEvents_OnToolChangedEventHandler OnToolChanged;
        public virtual extern event _DJHAutomaticEvents_OnExecutionModeChangedEventHandler OnExecutionModeChanged;
        /// <summary>
        /// The argument is passed as a raw IUnknown pointer, so any COM object can be handed over
        /// without a cast to a specific interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnknownOfCncObject);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutConnectionName([MarshalAs(UnmanagedType.BStr)] string connectionName);
    }

    /// <summary>
    /// The default source here has a single event, which fires with no arguments. A handler then
    /// fetches the collected data itself by calling GetAxesPositionSamples.
    /// </summary>
    [ComImport, Guid("2A8791A6-4D6A-4DFB-A331-CD6DC0F9386D"), ComSourceInterfaces("AlroNix._DJHAxesPositionStreamingEvents\0AlroNix._IJHAxesPositionStreamingEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class JHAxesPositionStreamingClass : IJHAxesPositionStreaming2, JHAxesPositionStreaming, _DJHAxesPositionStreamingEvents_Event
    {
        public virtual extern event _DJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler OnAxesPositionsAvailable;
        /// <summary>
        /// One notification limit is a sample count as an int, and the other, on the next method,
        /// is a time in seconds as a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void SetNotificationSampleLimit([In] int lSamples);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void SetNotificationTimeLimit([In] double dTimeInSec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void SetFilterTcpDelta([In] double dDelta);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void SetFilterAxesDelta([In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList pDeltaList);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern double GetSampleRate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void StartStreaming([In] int lChannel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void StopStreaming([In] int lChannel);
        /// <summary>
        /// Each ref Array is marshalled as a SAFEARRAY in both directions, so the COM object can
        /// replace all six caller arrays in one call. The axis positions themselves come back as
        /// the returned list of lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHAxisPositionListList GetAxesPositionSamples([In, Out] ref Array ppsaTimeStamp, [In, Out] ref Array ppsaLineNr, [In, Out] ref Array ppsaFeedMode, [In, Out] ref Array ppsaSpindleState, [In, Out] ref Array ppsaMotionType, [In, Out] ref Array ppsaIsBlockEndpoint);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void SetLoggingType([In] DNC_POSSAMPLES_LOGGING_TYPE loggingType);
        /// <summary>
        /// FHidden keeps this switch out of type library browsers. It takes a single on or off
        /// flag.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ActivateSimulationTurboMode([In] bool bActivate);
    }

    [ComImport, Guid("107F2325-69B4-4180-B78C-FD76C0120D2A"), ComSourceInterfaces("AlroNix._DJHAxesPositionStreamingEvents\0AlroNix._IJHAxesPositionStreamingEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class JHAxesPositionStreamingEventsClass : IEventObject, JHAxesPositionStreamingEvents, _DJHAxesPositionStreamingEvents_Event
    {
        public virtual extern event _DJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler OnAxesPositionsAvailable;
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnknownOfCncObject);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void PutConnectionName([MarshalAs(UnmanagedType.BStr)] string connectionName);
    }

    /// <summary>
    /// Holds one axis's data and exposes a hidden Output member through IJHLoggingInternal. The
    /// data members themselves are reached through the IJHAxisInfo interface.
    /// </summary>
    [ComImport, Guid("127FF4EE-0000-497C-B304-D76521359430"), ClassInterface(ClassInterfaceType.None)]
    public class JHAxisInfoClass : IJHAxisInfo, JHAxisInfo, IJHLoggingInternal
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }

    /// <summary>
    /// A COM enumerator. Callers usually reach it through foreach on a list class, not by calling
    /// these methods directly.
    /// </summary>
    [ComImport, Guid("F722D8DD-B502-46EF-B7A2-CC7F8C555367"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class JHAxisInfoEnumClass : stdole.IEnumVARIANT, JHAxisInfoEnum
    {
        /// <summary>
        /// Next fills rgvar, a single VARIANT passed by reference, and reports through pceltFetched
        /// how many elements it actually returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [In, MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// The custom marshaler turns the IEnumVARIANT clone that the COM object returns into a
        /// managed IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Out] out IEnumerator ppenum);
    }

    /// <summary>
    /// DispId -4 on GetEnumerator is the standard new-enum id. That id lets foreach walk the COM
    /// collection through IEnumerable.
    /// </summary>
    [ComImport, Guid("875356CA-D5F6-410F-A1E0-288FCDDCBA5F"), ClassInterface(ClassInterfaceType.None)]
    public class JHAxisInfoListClass : IJHAxisInfoList, JHAxisInfoList, IJHLoggingInternal, IEnumerable
    {
        /// <summary>
        /// FRestricted hides the member from scripting clients, and the custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }

    [ComImport, Guid("FD6628A6-CC5B-4BBC-BC48-6525BB0D3CEC"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class JHAxisPositionClass : IJHAxisPosition, JHAxisPosition, IJHLoggingInternal
    {
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }

    [ComImport, Guid("2B60DE83-F8AC-4557-A8B5-73604F2684D1"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class JHAxisPositionEnumClass : stdole.IEnumVARIANT, JHAxisPositionEnum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [In, MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Out] out IEnumerator ppenum);
    }

    /// <summary>
    /// FCanCreate marks this list as creatable by clients, so a caller can build one, fill it with
    /// AddItem and pass it to StorePreset or SetFilterAxesDelta.
    /// </summary>
    [ComImport, Guid("41911C16-915A-44AA-8F40-D7C595DA1EBC"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class JHAxisPositionListClass : IJHAxisPositionList, JHAxisPositionList, IJHLoggingInternal, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Appends one position object given as an interface pointer. JHAxisPositionClass, which is
        /// also creatable, supplies such objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void AddItem([In, MarshalAs(UnmanagedType.Interface)] JHAxisPosition pAxisPosition);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }

    [ComImport, Guid("2F08C760-9BF6-49F2-B387-269ACEB81A71"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class JHAxisPositionListEnumClass : stdole.IEnumVARIANT, JHAxisPositionListEnum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [In, MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Out] out IEnumerator ppenum);
    }

    /// <summary>
    /// An enumerable list whose items are themselves position lists.
    /// GetMachinePositionsFromCutterPosition and GetAxesPositionSamples return this type.
    /// </summary>
    [ComImport, Guid("B8269DE6-F56F-4D55-A09C-89CC84091153"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class JHAxisPositionListListClass : IJHAxisPositionListList, JHAxisPositionListList, IJHLoggingInternal, IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }

    /// <summary>
    /// A creatable object in which a caller configures three break settings: optional stop,
    /// programmed stop and a line in a file.
    /// </summary>
    [ComImport, Guid("A132C7D4-38B0-4234-8DD6-42B20EE9359B"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class JHBreakConditionClass : IJHBreakCondition, JHBreakCondition, IJHLoggingInternal
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BreakOnOptionalStop([In] bool bBreakOnOptionalStop);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void BreakOnProgrammedStop([In] bool bBreakOnProgrammedStop);
        /// <summary>
        /// The file name is a VARIANT passed by value, not a BSTR, so it can be left out.
        /// lSkipCount is passed through to the COM object as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void BreakOnLineInFile([In] int lLineNr, [In] int lSkipCount, [In, MarshalAs(UnmanagedType.Struct), Optional] object bstrProgramFilename);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }
}
