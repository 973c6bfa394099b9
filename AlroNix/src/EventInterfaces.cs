/*
 * Declarations that the sink helpers and event providers use: the event handler delegates (their
 * signatures are those of the sink methods that call them), the source interfaces that the sink
 * helpers implement (the IIDs are the ones the providers look up), the _Event interfaces whose
 * ComEventInterface attribute names the provider of each source interface, and the parts of the
 * providers that join their add_/remove_ methods to the _Event interface's events.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Enum parameters arrive as the raw integer cast to the enum type. A value outside the
    /// declared members can still reach a handler, so handlers should not assume a known member.
    /// </summary>
    public delegate void _DJHAutomaticEvents_OnProgramStatusChangedEventHandler(DNC_EVT_PROGRAM pEvent);
    public delegate void _DJHAutomaticEvents_OnDncModeChangedEventHandler(DNC_MODE pMode);
    /// <summary>
    /// ValuesAttached is typed object and holds whatever VARIANT the source sent: a boxed value, an
    /// array, a COM object or null. Test its runtime type before use.
    /// </summary>
    public delegate void _DJHAutomaticEvents_OnExecutionMessageEventHandler(int Value, object ValuesAttached, string MessageText);
    /// <summary>
    /// The DateTime is converted from an OLE DATE, which carries no time zone, so its Kind is
    /// Unspecified.
    /// </summary>
    public delegate void _DJHAutomaticEvents_OnProgramChangedEventHandler(int hChannel, System.DateTime dateTime, string bstrProgramPath);
    /// <summary>
    /// The two tool arguments are interface references. Keeping them after the handler returns
    /// keeps their COM objects alive until released.
    /// </summary>
    public delegate void _DJHAutomaticEvents_OnToolChangedEventHandler(int hChannel, IJHToolId pNew, IJHToolId pOld, System.DateTime dateTime);
    public delegate void _DJHAutomaticEvents_OnExecutionModeChangedEventHandler(int hChannel, DNC_EXEC_MODE mode);
    public delegate void _DJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler();
    /// <summary>
    /// This delegate and _IJHDiagnosticsEvents_OnServiceFileCreatedEventHandler have the same
    /// signature but are distinct types. One method can be bound to both, yet an instance of one
    /// cannot be added to an event typed with the other.
    /// </summary>
    public delegate void _DJHDiagnosticsEvents_OnServiceFileCreatedEventHandler(int result);
    /// <summary>
    /// OnError delivers group, number, class, text and channel as separate values. OnError2
    /// delivers the same error as one JHErrorEntry object.
    /// </summary>
    public delegate void _DJHErrorEvents_OnErrorEventHandler(DNC_ERROR_GROUP errorGroup, int errorNumber, DNC_ERROR_CLASS errorClass, string errorText, int channel);
    public delegate void _DJHErrorEvents_OnErrorClearedEventHandler(int errorNumber, int channel);
    public delegate void _DJHErrorEvents_OnError2EventHandler(JHErrorEntry errorEntry);
    public delegate void _DJHErrorEvents_OnErrorCleared2EventHandler(JHErrorEntry errorEntry);
    public delegate void _DJHMachineEvents2_OnStateChangedEventHandler(DNC_EVT_STATE pDncStatus);
    /// <summary>
    /// The arrays are passed by reference. A handler that assigns a new array to either parameter
    /// changes what its caller sees after the invocation.
    /// </summary>
    public delegate void _DJHPlcEvents_OnPlcDataEventHandler(string name, ref Array addresses, ref Array values);
    public delegate void _DJHRemoteErrorEvents_OnRemoveRequestEventHandler(JHRemoteErrorEntry entry);
    public delegate void _DJHTestEvents_OnRequestUnlockKeyboardEventHandler();
    /// <summary>
    /// The dispinterface names these two strings parameter1 and parameter2. The vtable delegate for
    /// the same event uses different names at the same positions.
    /// </summary>
    public delegate void _DJHTestEvents_OnGuiProcessStateChangedEventHandler(string parameter1, string parameter2);
    public delegate void _DJHTestEvents_OnGuiProcessGotFocusEventHandler(string parameter1);
    public delegate void _DJHTraceEvents_OnTraceDataAvailableEventHandler();
    public delegate void _DJHTraceEvents_OnTracingAbortedEventHandler();
    /// <summary>
    /// Both _IJHAutomaticEvents2_Event and _IJHAutomaticEvents3_Event reuse these two delegates, so
    /// one handler instance can be added to either.
    /// </summary>
    public delegate void _IJHAutomaticEvents_OnProgramStatusChangedEventHandler(DNC_EVT_PROGRAM programEvent);
    public delegate void _IJHAutomaticEvents_OnDncModeChangedEventHandler(DNC_MODE dncMode);
    /// <summary>
    /// value is typed object and can hold a boxed value, an array, a COM object or null, depending
    /// on what the source sent.
    /// </summary>
    public delegate void _IJHAutomaticEvents2_OnExecutionMessageEventHandler(int channel, object value, string message);
    public delegate void _IJHAutomaticEvents2_OnProgramChangedEventHandler(int channel, DateTime timeStamp, string programName);
    public delegate void _IJHAutomaticEvents2_OnToolChangedEventHandler(int channel, IJHToolId oldToolId, IJHToolId newToolId, DateTime timeStamp);
    public delegate void _IJHAutomaticEvents3_OnExecutionModeChangedEventHandler(int channel, DNC_EXEC_MODE executionMode);
    /// <summary>
    /// Both _IJHDataAccessEvents_Event and _IJHDataAccessEvents2_Event use this delegate, so the
    /// same handler instance attaches to either version.
    /// </summary>
    public delegate void _IJHDataAccessEvents_OnDataEventHandler(int handle, DateTime timestamp, object data);
    public delegate void _IJHDataAccessEvents2_OnData2EventHandler(int handle, DateTime timestamp, JHDataEntry2List entries);
    public delegate void _IJHDiagnosticsEvents_OnServiceFileCreatedEventHandler(int result);
    public delegate void _IJHMachineEvents2_OnStateChangedEventHandler(DNC_EVT_STATE pDncStatus);
    /// <summary>
    /// psaAddrAry and psaValues are passed by reference. A handler may replace them, and the
    /// replacement is what the delegate's caller reads afterwards.
    /// </summary>
    public delegate void _IJHPlcEvents_OnPlcDataEventHandler(string plcSymbol, ref System.Array psaAddrAry, ref System.Array psaValues);
    public delegate void _IJHRemoteErrorEvents_OnRemoveRequestEventHandler(JHRemoteErrorEntry Entry);
    public delegate void _IJHTestEvents_OnRequestUnlockKeyboardEventHandler();
    public delegate void _IJHTestEvents_OnGuiProcessStateChangedEventHandler(string bstrOldProcess, string bstrNewProcess);
    public delegate void _IJHTestEvents_OnGuiProcessGotFocusEventHandler(string bstrNewProcess);
    public delegate void _IJHTraceEvents_OnTraceDataAvailableEventHandler();
    public delegate void _IJHTraceEvents_OnTracingAbortedEventHandler();

    /// <summary>
    /// InterfaceIsIDispatch means the source calls a sink through IDispatch::Invoke rather than
    /// through vtable slots, so the sink must answer IDispatch calls for these methods.
    /// </summary>
    [ComImport, Guid("976C0711-57F4-40FB-9F60-8EE822E71289"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHAutomaticEvents
    {
        void OnProgramStatusChanged(DNC_EVT_PROGRAM pEvent);
        void OnDncModeChanged(DNC_MODE pMode);
        void OnExecutionMessage(int Value, object ValuesAttached, string MessageText);
        void OnProgramChanged(int hChannel, System.DateTime dateTime, string bstrProgramPath);
        void OnToolChanged(int hChannel, IJHToolId pNew, IJHToolId pOld, System.DateTime dateTime);
        void OnExecutionModeChanged(int hChannel, DNC_EXEC_MODE mode);
    }

    /// <summary>
    /// ComEventInterface pairs the source interface with the provider type. When a handler is added
    /// to an event of a ComImport class implementing this interface, the runtime passes the add to
    /// that provider. ComVisible(false) keeps the interface out of COM's view, so only managed
    /// subscribers use it.
    /// </summary>
    [ComEventInterface(typeof(_DJHAutomaticEvents), typeof(_DJHAutomaticEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHAutomaticEvents_Event
    {
        event _DJHAutomaticEvents_OnProgramStatusChangedEventHandler OnProgramStatusChanged;
        event _DJHAutomaticEvents_OnDncModeChangedEventHandler OnDncModeChanged;
        event _DJHAutomaticEvents_OnExecutionMessageEventHandler OnExecutionMessage;
        event _DJHAutomaticEvents_OnProgramChangedEventHandler OnProgramChanged;
        event _DJHAutomaticEvents_OnToolChangedEventHandler OnToolChanged;
        event _DJHAutomaticEvents_OnExecutionModeChangedEventHandler OnExecutionModeChanged;
    }

    internal sealed partial class _DJHAutomaticEvents_EventProvider
    {
        /// <summary>
        /// Each explicit event implementation routes += and -= on the _Event interface to the
        /// provider's add_ and remove_ method for the same event, so subscribing through the
        /// interface and through a class event end in the same method.
        /// </summary>
        event _DJHAutomaticEvents_OnProgramStatusChangedEventHandler _DJHAutomaticEvents_Event.OnProgramStatusChanged { add { this.add_OnProgramStatusChanged(value); } remove { this.remove_OnProgramStatusChanged(value); } }
        event _DJHAutomaticEvents_OnDncModeChangedEventHandler _DJHAutomaticEvents_Event.OnDncModeChanged { add { this.add_OnDncModeChanged(value); } remove { this.remove_OnDncModeChanged(value); } }
        event _DJHAutomaticEvents_OnExecutionMessageEventHandler _DJHAutomaticEvents_Event.OnExecutionMessage { add { this.add_OnExecutionMessage(value); } remove { this.remove_OnExecutionMessage(value); } }
        event _DJHAutomaticEvents_OnProgramChangedEventHandler _DJHAutomaticEvents_Event.OnProgramChanged { add { this.add_OnProgramChanged(value); } remove { this.remove_OnProgramChanged(value); } }
        event _DJHAutomaticEvents_OnToolChangedEventHandler _DJHAutomaticEvents_Event.OnToolChanged { add { this.add_OnToolChanged(value); } remove { this.remove_OnToolChanged(value); } }
        event _DJHAutomaticEvents_OnExecutionModeChangedEventHandler _DJHAutomaticEvents_Event.OnExecutionModeChanged { add { this.add_OnExecutionModeChanged(value); } remove { this.remove_OnExecutionModeChanged(value); } }
    }

    [ComImport, Guid("1DA2EA3A-F2A9-4CB2-A253-63151ECA13FA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHAxesPositionStreamingEvents
    {
        /// <summary>
        /// Takes no arguments. A handler learns only that the notification fired, not which
        /// positions changed.
        /// </summary>
        void OnAxesPositionsAvailable();
    }

    [ComEventInterface(typeof(_DJHAxesPositionStreamingEvents), typeof(_DJHAxesPositionStreamingEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHAxesPositionStreamingEvents_Event
    {
        event _DJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler OnAxesPositionsAvailable;
    }

    internal sealed partial class _DJHAxesPositionStreamingEvents_EventProvider
    {
        event _DJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler _DJHAxesPositionStreamingEvents_Event.OnAxesPositionsAvailable { add { this.add_OnAxesPositionsAvailable(value); } remove { this.remove_OnAxesPositionsAvailable(value); } }
    }

    [ComImport, Guid("5FF982C8-59D8-4F50-AF77-B7C71F4C5D06"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHDataAccessEvents
    {
        /// <summary>
        /// OnData and OnData2 share the spindle id and timestamp in the first two positions. OnData
        /// passes the values as one VARIANT, and OnData2 passes them as a JHDataEntry2List object.
        /// </summary>
        void OnData(int plhSpindleID, DateTime pTimestamp, object varrDataValuesArray);
        void OnData2(int plhSpindleID, DateTime pTimestamp, JHDataEntry2List DataValuesList);
    }

    [ComEventInterface(typeof(_DJHDataAccessEvents), typeof(_DJHDataAccessEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHDataAccessEvents_Event
    {
        event _DJHDataAccessEvents_OnDataEventHandler OnData;
        event _DJHDataAccessEvents_OnData2EventHandler OnData2;
    }

    internal sealed partial class _DJHDataAccessEvents_EventProvider
    {
        /// <summary>
        /// A subscriber can attach to OnData, OnData2 or both. Each goes to its own add_ method on
        /// the provider.
        /// </summary>
        event _DJHDataAccessEvents_OnDataEventHandler _DJHDataAccessEvents_Event.OnData { add { this.add_OnData(value); } remove { this.remove_OnData(value); } }
        event _DJHDataAccessEvents_OnData2EventHandler _DJHDataAccessEvents_Event.OnData2 { add { this.add_OnData2(value); } remove { this.remove_OnData2(value); } }
    }

    [ComImport, Guid("D8ADD783-52CE-4A50-AECA-A5A6E3BE5A3D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHDiagnosticsEvents
    {
        /// <summary>
        /// The single int result is the only data delivered with this notification.
        /// </summary>
        void OnServiceFileCreated(int result);
    }

    [ComEventInterface(typeof(_DJHDiagnosticsEvents), typeof(_DJHDiagnosticsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHDiagnosticsEvents_Event
    {
        event _DJHDiagnosticsEvents_OnServiceFileCreatedEventHandler OnServiceFileCreated;
    }

    internal sealed partial class _DJHDiagnosticsEvents_EventProvider
    {
        event _DJHDiagnosticsEvents_OnServiceFileCreatedEventHandler _DJHDiagnosticsEvents_Event.OnServiceFileCreated { add { this.add_OnServiceFileCreated(value); } remove { this.remove_OnServiceFileCreated(value); } }
    }

    /// <summary>
    /// JHErrorClass and JHErrorEventsClass both list this interface first in their
    /// ComSourceInterfaces, which makes it their default source interface.
    /// </summary>
    [ComImport, Guid("114F372C-3BB4-4D37-8C08-C3194CB7E466"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHErrorEvents
    {
        /// <summary>
        /// The error text arrives as a BSTR converted to a managed string, and the group and class
        /// arrive as integers cast to their enums.
        /// </summary>
        void OnError(DNC_ERROR_GROUP errorGroup, int errorNumber, DNC_ERROR_CLASS errorClass, [MarshalAs(UnmanagedType.BStr)] string errorText, int channel);
        void OnErrorCleared(int errorNumber, int channel);
        void OnError2(JHErrorEntry errorEntry);
        /// <summary>
        /// OnErrorCleared2's entry is marshalled explicitly as IDispatch and in only. OnError2's
        /// entry uses default marshaling for its interface type.
        /// </summary>
        void OnErrorCleared2([MarshalAs(UnmanagedType.IDispatch)] [In] JHErrorEntry errorEntry);
    }

    [ComEventInterface(typeof(_DJHErrorEvents), typeof(_DJHErrorEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHErrorEvents_Event
    {
        event _DJHErrorEvents_OnErrorEventHandler OnError;
        event _DJHErrorEvents_OnErrorClearedEventHandler OnErrorCleared;
        event _DJHErrorEvents_OnError2EventHandler OnError2;
        event _DJHErrorEvents_OnErrorCleared2EventHandler OnErrorCleared2;
    }

    internal sealed partial class _DJHErrorEvents_EventProvider
    {
        /// <summary>
        /// These four forwarders are what JHErrorClass and JHErrorEventsClass subscriptions reach,
        /// because both classes implement _DJHErrorEvents_Event.
        /// </summary>
        event _DJHErrorEvents_OnErrorEventHandler _DJHErrorEvents_Event.OnError { add { this.add_OnError(value); } remove { this.remove_OnError(value); } }
        event _DJHErrorEvents_OnErrorClearedEventHandler _DJHErrorEvents_Event.OnErrorCleared { add { this.add_OnErrorCleared(value); } remove { this.remove_OnErrorCleared(value); } }
        event _DJHErrorEvents_OnError2EventHandler _DJHErrorEvents_Event.OnError2 { add { this.add_OnError2(value); } remove { this.remove_OnError2(value); } }
        event _DJHErrorEvents_OnErrorCleared2EventHandler _DJHErrorEvents_Event.OnErrorCleared2 { add { this.add_OnErrorCleared2(value); } remove { this.remove_OnErrorCleared2(value); } }
    }

    [ComImport, Guid("89E4E1C9-880F-41FF-8A1E-442AF64BFC57"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHFileSystemEvents
    {
        /// <summary>
        /// Here the job id comes last in both transfer methods, while _IJHFileSystemEvents puts its
        /// transfer id first. A handler for one interface cannot read the other's arguments by the
        /// same positions.
        /// </summary>
        void OnFileTransferEnd(int lResult, int fileSystemJobId);
        void OnFileTransferProgress(int newProgress, int newProgressMaximum, int fileSystemJobId);
        void OnFileChanged(string bstrPath);
    }

    [ComEventInterface(typeof(_DJHFileSystemEvents), typeof(_DJHFileSystemEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHFileSystemEvents_Event
    {
        /// <summary>
        /// Each of these events corresponds to one _DJHFileSystemEvents method of the same name,
        /// with a delegate of matching signature.
        /// </summary>
        event _DJHFileSystemEvents_OnFileTransferEndEventHandler OnFileTransferEnd;
        event _DJHFileSystemEvents_OnFileTransferProgressEventHandler OnFileTransferProgress;
        event _DJHFileSystemEvents_OnFileChangedEventHandler OnFileChanged;
    }

    [ComImport, Guid("C42C8077-BA2F-44CA-8229-9FA5064185E7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHMachineEvents2
    {
        /// <summary>
        /// The state is delivered as a DNC_EVT_STATE value; any integer the source sends is cast
        /// unchecked.
        /// </summary>
        void OnStateChanged(DNC_EVT_STATE pDncStatus);
    }

    [ComEventInterface(typeof(_DJHMachineEvents2), typeof(_DJHMachineEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHMachineEvents2_Event
    {
        event _DJHMachineEvents2_OnStateChangedEventHandler OnStateChanged;
    }

    internal sealed partial class _DJHMachineEvents2_EventProvider
    {
        event _DJHMachineEvents2_OnStateChangedEventHandler _DJHMachineEvents2_Event.OnStateChanged { add { this.add_OnStateChanged(value); } remove { this.remove_OnStateChanged(value); } }
    }

    [ComImport, Guid("41719C98-9FFC-48EE-ACC9-4D80EC6D1F9D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHPlcEvents
    {
        /// <summary>
        /// Both arrays are SAFEARRAYs passed by reference in both directions. The COM caller gets
        /// back whatever arrays the sink leaves in these parameters after the call.
        /// </summary>
        void OnPlcData([MarshalAs(UnmanagedType.BStr)] string name, [MarshalAs(UnmanagedType.SafeArray)] [In] [Out] ref Array addresses, [MarshalAs(UnmanagedType.SafeArray)] [In] [Out] ref Array values);
    }

    [ComEventInterface(typeof(_DJHPlcEvents), typeof(_DJHPlcEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHPlcEvents_Event
    {
        event _DJHPlcEvents_OnPlcDataEventHandler OnPlcData;
    }

    internal sealed partial class _DJHPlcEvents_EventProvider
    {
        event _DJHPlcEvents_OnPlcDataEventHandler _DJHPlcEvents_Event.OnPlcData { add { this.add_OnPlcData(value); } remove { this.remove_OnPlcData(value); } }
    }

    [ComImport, Guid("77F61218-C4AB-4FAC-BB65-59D84F4AD58B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHRemoteErrorEvents
    {
        /// <summary>
        /// The entry arrives as a COM object wrapped in a JHRemoteErrorEntry reference.
        /// </summary>
        void OnRemoveRequest(JHRemoteErrorEntry entry);
    }

    [ComEventInterface(typeof(_DJHRemoteErrorEvents), typeof(_DJHRemoteErrorEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHRemoteErrorEvents_Event
    {
        event _DJHRemoteErrorEvents_OnRemoveRequestEventHandler OnRemoveRequest;
    }

    internal sealed partial class _DJHRemoteErrorEvents_EventProvider
    {
        event _DJHRemoteErrorEvents_OnRemoveRequestEventHandler _DJHRemoteErrorEvents_Event.OnRemoveRequest { add { this.add_OnRemoveRequest(value); } remove { this.remove_OnRemoveRequest(value); } }
    }

    [ComImport, Guid("EC2DFDA5-6CAA-4EE1-B117-AFBC11D1F501"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHTestEvents
    {
        void OnRequestUnlockKeyboard();
        /// <summary>
        /// Both arguments are strings that may be null if the source sends null BSTRs.
        /// </summary>
        void OnGuiProcessStateChanged(string parameter1, string parameter2);
        void OnGuiProcessGotFocus(string parameter1);
    }

    [ComEventInterface(typeof(_DJHTestEvents), typeof(_DJHTestEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHTestEvents_Event
    {
        event _DJHTestEvents_OnRequestUnlockKeyboardEventHandler OnRequestUnlockKeyboard;
        event _DJHTestEvents_OnGuiProcessStateChangedEventHandler OnGuiProcessStateChanged;
        event _DJHTestEvents_OnGuiProcessGotFocusEventHandler OnGuiProcessGotFocus;
    }

    internal sealed partial class _DJHTestEvents_EventProvider
    {
        event _DJHTestEvents_OnRequestUnlockKeyboardEventHandler _DJHTestEvents_Event.OnRequestUnlockKeyboard { add { this.add_OnRequestUnlockKeyboard(value); } remove { this.remove_OnRequestUnlockKeyboard(value); } }
        event _DJHTestEvents_OnGuiProcessStateChangedEventHandler _DJHTestEvents_Event.OnGuiProcessStateChanged { add { this.add_OnGuiProcessStateChanged(value); } remove { this.remove_OnGuiProcessStateChanged(value); } }
        event _DJHTestEvents_OnGuiProcessGotFocusEventHandler _DJHTestEvents_Event.OnGuiProcessGotFocus { add { this.add_OnGuiProcessGotFocus(value); } remove { this.remove_OnGuiProcessGotFocus(value); } }
    }

    [ComImport, Guid("9DB07D6E-4171-4269-A4E1-21A209174E36"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHTraceEvents
    {
        /// <summary>
        /// Neither trace method carries data. A handler only learns which of the two notifications
        /// fired.
        /// </summary>
        void OnTraceDataAvailable();
        void OnTracingAborted();
    }

    [ComEventInterface(typeof(_DJHTraceEvents), typeof(_DJHTraceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DJHTraceEvents_Event
    {
        event _DJHTraceEvents_OnTraceDataAvailableEventHandler OnTraceDataAvailable;
        event _DJHTraceEvents_OnTracingAbortedEventHandler OnTracingAborted;
    }

    /// <summary>
    /// InterfaceIsIUnknown makes this a vtable interface. Methods occupy slots in declaration order
    /// after IUnknown's three, so reordering, inserting or removing one shifts every later slot and
    /// sends calls to the wrong method.
    /// </summary>
    [ComImport, Guid("2540F084-655C-44B0-A151-67FF4FFC1DC9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHAutomaticEvents2
    {
        void OnProgramStatusChanged(DNC_EVT_PROGRAM a);
        void OnDncModeChanged(DNC_MODE a);
        void OnExecutionMessage(int a, object b, string c);
        void OnProgramChanged(int a, DateTime b, string c);
        void OnToolChanged(int a, JHToolId b, JHToolId c, DateTime d);
    }

    /// <summary>
    /// The first two events use the _IJHAutomaticEvents_ delegates and the rest use the
    /// _IJHAutomaticEvents2_ ones. The events therefore match _IJHAutomaticEvents3_Event's first
    /// five exactly.
    /// </summary>
    [ComEventInterface(typeof(_IJHAutomaticEvents2), typeof(_IJHAutomaticEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHAutomaticEvents2_Event
    {
        event _IJHAutomaticEvents_OnProgramStatusChangedEventHandler OnProgramStatusChanged;
        event _IJHAutomaticEvents_OnDncModeChangedEventHandler OnDncModeChanged;
        event _IJHAutomaticEvents2_OnExecutionMessageEventHandler OnExecutionMessage;
        event _IJHAutomaticEvents2_OnProgramChangedEventHandler OnProgramChanged;
        event _IJHAutomaticEvents2_OnToolChangedEventHandler OnToolChanged;
    }

    internal sealed partial class _IJHAutomaticEvents2_EventProvider
    {
        event _IJHAutomaticEvents_OnProgramStatusChangedEventHandler _IJHAutomaticEvents2_Event.OnProgramStatusChanged { add { this.add_OnProgramStatusChanged(value); } remove { this.remove_OnProgramStatusChanged(value); } }
        event _IJHAutomaticEvents_OnDncModeChangedEventHandler _IJHAutomaticEvents2_Event.OnDncModeChanged { add { this.add_OnDncModeChanged(value); } remove { this.remove_OnDncModeChanged(value); } }
        event _IJHAutomaticEvents2_OnExecutionMessageEventHandler _IJHAutomaticEvents2_Event.OnExecutionMessage { add { this.add_OnExecutionMessage(value); } remove { this.remove_OnExecutionMessage(value); } }
        event _IJHAutomaticEvents2_OnProgramChangedEventHandler _IJHAutomaticEvents2_Event.OnProgramChanged { add { this.add_OnProgramChanged(value); } remove { this.remove_OnProgramChanged(value); } }
        event _IJHAutomaticEvents2_OnToolChangedEventHandler _IJHAutomaticEvents2_Event.OnToolChanged { add { this.add_OnToolChanged(value); } remove { this.remove_OnToolChanged(value); } }
    }

    /// <summary>
    /// The first five methods keep the same names and slot order as _IJHAutomaticEvents2, and
    /// OnExecutionModeChanged is appended as the sixth slot.
    /// </summary>
    [ComImport, Guid("F620BABE-3BCC-468D-BDB7-4508793B28AB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHAutomaticEvents3
    {
        void OnProgramStatusChanged(DNC_EVT_PROGRAM programEvent);
        void OnDncModeChanged(DNC_MODE dncMode);
        void OnExecutionMessage(int channel, object value, string message);
        void OnProgramChanged(int channel, DateTime timeStamp, string programName);
        void OnToolChanged(int channel, IJHToolId oldToolId, IJHToolId newToolId, DateTime timeStamp);
        void OnExecutionModeChanged(int channel, DNC_EXEC_MODE executionMode);
    }

    /// <summary>
    /// Uses the same delegate types as _IJHAutomaticEvents2_Event for its first five events, so
    /// handlers written for that interface attach unchanged. Only OnExecutionModeChanged needs a
    /// new delegate.
    /// </summary>
    [ComEventInterface(typeof(_IJHAutomaticEvents3), typeof(_IJHAutomaticEvents3_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHAutomaticEvents3_Event
    {
        event _IJHAutomaticEvents_OnProgramStatusChangedEventHandler OnProgramStatusChanged;
        event _IJHAutomaticEvents_OnDncModeChangedEventHandler OnDncModeChanged;
        event _IJHAutomaticEvents2_OnExecutionMessageEventHandler OnExecutionMessage;
        event _IJHAutomaticEvents2_OnProgramChangedEventHandler OnProgramChanged;
        event _IJHAutomaticEvents2_OnToolChangedEventHandler OnToolChanged;
        event _IJHAutomaticEvents3_OnExecutionModeChangedEventHandler OnExecutionModeChanged;
    }

    internal sealed partial class _IJHAutomaticEvents3_EventProvider
    {
        /// <summary>
        /// Forwarding works as for the other providers: each += or -= on the interface runs the
        /// provider's add_ or remove_ method of the same event.
        /// </summary>
        event _IJHAutomaticEvents_OnProgramStatusChangedEventHandler _IJHAutomaticEvents3_Event.OnProgramStatusChanged { add { this.add_OnProgramStatusChanged(value); } remove { this.remove_OnProgramStatusChanged(value); } }
        event _IJHAutomaticEvents_OnDncModeChangedEventHandler _IJHAutomaticEvents3_Event.OnDncModeChanged { add { this.add_OnDncModeChanged(value); } remove { this.remove_OnDncModeChanged(value); } }
        event _IJHAutomaticEvents2_OnExecutionMessageEventHandler _IJHAutomaticEvents3_Event.OnExecutionMessage { add { this.add_OnExecutionMessage(value); } remove { this.remove_OnExecutionMessage(value); } }
        event _IJHAutomaticEvents2_OnProgramChangedEventHandler _IJHAutomaticEvents3_Event.OnProgramChanged { add { this.add_OnProgramChanged(value); } remove { this.remove_OnProgramChanged(value); } }
        event _IJHAutomaticEvents2_OnToolChangedEventHandler _IJHAutomaticEvents3_Event.OnToolChanged { add { this.add_OnToolChanged(value); } remove { this.remove_OnToolChanged(value); } }
        event _IJHAutomaticEvents3_OnExecutionModeChangedEventHandler _IJHAutomaticEvents3_Event.OnExecutionModeChanged { add { this.add_OnExecutionModeChanged(value); } remove { this.remove_OnExecutionModeChanged(value); } }
    }

    [ComImport, Guid("70676A76-4993-43F4-95AB-81363DDB6C6E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHAxesPositionStreamingEvents
    {
        /// <summary>
        /// A single vtable slot after IUnknown, with no arguments.
        /// </summary>
        void OnAxesPositionsAvailable();
    }

    [ComEventInterface(typeof(_IJHAxesPositionStreamingEvents), typeof(_IJHAxesPositionStreamingEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHAxesPositionStreamingEvents_Event
    {
        event _IJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler OnAxesPositionsAvailable;
    }

    [ComImport, Guid("7B901BF2-FC47-4F2D-BE20-F6DBD33F1804"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHDataAccessEvents
    {
        void OnData(int a, DateTime b, object c);
    }

    [ComEventInterface(typeof(_IJHDataAccessEvents), typeof(_IJHDataAccessEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHDataAccessEvents_Event
    {
        event _IJHDataAccessEvents_OnDataEventHandler OnData;
    }

    internal sealed partial class _IJHDataAccessEvents_EventProvider
    {
        event _IJHDataAccessEvents_OnDataEventHandler _IJHDataAccessEvents_Event.OnData { add { this.add_OnData(value); } remove { this.remove_OnData(value); } }
    }

    /// <summary>
    /// OnData keeps the first vtable slot and OnData2 takes the second. Swapping their order would
    /// send each call to the other method.
    /// </summary>
    [ComImport, Guid("7BF533F3-04F8-495F-AAC7-BDA46BBA5686"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHDataAccessEvents2
    {
        /// <summary>
        /// data is marshalled as a VARIANT and reaches the handler as a boxed value, array, COM
        /// object or null. entries is marshalled as an IDispatch pointer.
        /// </summary>
        void OnData(int handle, DateTime timestamp, [MarshalAs(UnmanagedType.Struct)] [In] object data);
        void OnData2(int handle, DateTime timestamp, [MarshalAs(UnmanagedType.IDispatch)] [In] JHDataEntry2List entries);
    }

    /// <summary>
    /// OnData reuses _IJHDataAccessEvents_OnDataEventHandler, so one handler instance serves both
    /// data-access event interfaces.
    /// </summary>
    [ComEventInterface(typeof(_IJHDataAccessEvents2), typeof(_IJHDataAccessEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHDataAccessEvents2_Event
    {
        event _IJHDataAccessEvents_OnDataEventHandler OnData;
        event _IJHDataAccessEvents2_OnData2EventHandler OnData2;
    }

    internal sealed partial class _IJHDataAccessEvents2_EventProvider
    {
        event _IJHDataAccessEvents_OnDataEventHandler _IJHDataAccessEvents2_Event.OnData { add { this.add_OnData(value); } remove { this.remove_OnData(value); } }
        event _IJHDataAccessEvents2_OnData2EventHandler _IJHDataAccessEvents2_Event.OnData2 { add { this.add_OnData2(value); } remove { this.remove_OnData2(value); } }
    }

    [ComImport, Guid("342F1196-02DA-4126-A27E-EEA70F92085E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHDiagnosticsEvents
    {
        /// <summary>
        /// Same single int result as the dispinterface version, delivered through a vtable call
        /// instead of IDispatch.
        /// </summary>
        void OnServiceFileCreated(int result);
    }

    [ComEventInterface(typeof(_IJHDiagnosticsEvents), typeof(_IJHDiagnosticsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHDiagnosticsEvents_Event
    {
        event _IJHDiagnosticsEvents_OnServiceFileCreatedEventHandler OnServiceFileCreated;
    }

    internal sealed partial class _IJHDiagnosticsEvents_EventProvider
    {
        event _IJHDiagnosticsEvents_OnServiceFileCreatedEventHandler _IJHDiagnosticsEvents_Event.OnServiceFileCreated { add { this.add_OnServiceFileCreated(value); } remove { this.remove_OnServiceFileCreated(value); } }
    }

    [ComImport, Guid("0FA1289F-60AC-4B52-B1AF-E3B9B355F2D8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHErrorEvents
    {
        void OnError(DNC_ERROR_GROUP errorGroup, int errorNumber, DNC_ERROR_CLASS errorClass, string errorText, int channel);
        /// <summary>
        /// Both parameters are plain 32-bit integers, so nothing in the cleared notification needs
        /// conversion.
        /// </summary>
        void OnErrorCleared(int errorNumber, int channel);
    }

    [ComEventInterface(typeof(_IJHErrorEvents), typeof(_IJHErrorEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHErrorEvents_Event
    {
        event _IJHErrorEvents_OnErrorEventHandler OnError;
        event _IJHErrorEvents_OnErrorClearedEventHandler OnErrorCleared;
    }

    internal sealed partial class _IJHErrorEvents_EventProvider
    {
        event _IJHErrorEvents_OnErrorEventHandler _IJHErrorEvents_Event.OnError { add { this.add_OnError(value); } remove { this.remove_OnError(value); } }
        event _IJHErrorEvents_OnErrorClearedEventHandler _IJHErrorEvents_Event.OnErrorCleared { add { this.add_OnErrorCleared(value); } remove { this.remove_OnErrorCleared(value); } }
    }

    /// <summary>
    /// The first two slots repeat _IJHErrorEvents's parameter types and positions, which lets its
    /// _Event interface reuse those delegates. OnError2 and OnErrorCleared2 follow in slots three
    /// and four.
    /// </summary>
    [ComImport, Guid("FC0AB8A3-D32A-42F5-9FF1-8320EDF81E26"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHErrorEvents2
    {
        void OnError(DNC_ERROR_GROUP lErrorGroup, int lErrorNumber, DNC_ERROR_CLASS lErrorClass, string bstrMessage, int error);
        void OnErrorCleared(int lErrorGroup, int error);
        void OnError2(JHErrorEntry ErrorEntry);
        void OnErrorCleared2(JHErrorEntry ErrorEntry);
    }

    [ComEventInterface(typeof(_IJHErrorEvents2), typeof(_IJHErrorEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHErrorEvents2_Event
    {
        /// <summary>
        /// OnError and OnErrorCleared use the _IJHErrorEvents_ delegates, so handlers written for
        /// _IJHErrorEvents_Event attach here unchanged.
        /// </summary>
        event _IJHErrorEvents_OnErrorEventHandler OnError;
        event _IJHErrorEvents_OnErrorClearedEventHandler OnErrorCleared;
        event _IJHErrorEvents2_OnError2EventHandler OnError2;
        event _IJHErrorEvents2_OnErrorCleared2EventHandler OnErrorCleared2;
    }

    [ComImport, Guid("712B7AFC-B5C8-4852-BE83-CA7B14A19133"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHFileSystemEvents
    {
        void OnFileTransferEnd(int transferId, int result);
        void OnFileTransferProgress(int transferId, int transferred, int total);
        /// <summary>
        /// path is marshalled explicitly as a BSTR and may be null if the source sends a null BSTR.
        /// </summary>
        void OnFileChanged([MarshalAs(UnmanagedType.BStr)] string path);
    }

    [ComEventInterface(typeof(_IJHFileSystemEvents), typeof(_IJHFileSystemEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHFileSystemEvents_Event
    {
        event _IJHFileSystemEvents_OnFileTransferEndEventHandler OnFileTransferEnd;
        event _IJHFileSystemEvents_OnFileTransferProgressEventHandler OnFileTransferProgress;
        event _IJHFileSystemEvents_OnFileChangedEventHandler OnFileChanged;
    }

    [ComImport, Guid("F2BBDFA1-5448-4CA2-98ED-891FBD86D391"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHMachineEvents2
    {
        /// <summary>
        /// The state arrives as a DNC_EVT_STATE cast from the integer the source sends.
        /// </summary>
        void OnStateChanged(DNC_EVT_STATE pDncStatus);
    }

    [ComEventInterface(typeof(_IJHMachineEvents2), typeof(_IJHMachineEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHMachineEvents2_Event
    {
        event _IJHMachineEvents2_OnStateChangedEventHandler OnStateChanged;
    }

    internal sealed partial class _IJHMachineEvents2_EventProvider
    {
        event _IJHMachineEvents2_OnStateChangedEventHandler _IJHMachineEvents2_Event.OnStateChanged { add { this.add_OnStateChanged(value); } remove { this.remove_OnStateChanged(value); } }
    }

    [ComImport, Guid("C54463C4-F918-4743-86CC-23D004848691"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHPlcEvents
    {
        /// <summary>
        /// With no MarshalAs attribute, a System.Array parameter on a COM interface defaults to a
        /// SAFEARRAY, so this matches the dispinterface's explicit SAFEARRAY form.
        /// </summary>
        void OnPlcData(string plcSymbol, ref System.Array psaAddrAry, ref System.Array psaValues);
    }

    [ComEventInterface(typeof(_IJHPlcEvents), typeof(_IJHPlcEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHPlcEvents_Event
    {
        event _IJHPlcEvents_OnPlcDataEventHandler OnPlcData;
    }

    [ComImport, Guid("750585F1-59F3-425C-AEA0-97C1E971A9F0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHRemoteErrorEvents
    {
        /// <summary>
        /// The entry arrives as a wrapped COM object, the same type the dispinterface version
        /// passes.
        /// </summary>
        void OnRemoveRequest(JHRemoteErrorEntry Entry);
    }

    [ComEventInterface(typeof(_IJHRemoteErrorEvents), typeof(_IJHRemoteErrorEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHRemoteErrorEvents_Event
    {
        event _IJHRemoteErrorEvents_OnRemoveRequestEventHandler OnRemoveRequest;
    }

    [ComImport, Guid("87E9BF01-EC2A-4368-9615-720F95651409"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHTestEvents
    {
        void OnRequestUnlockKeyboard();
        /// <summary>
        /// The old and new process names arrive as BSTRs converted to strings, in that order.
        /// </summary>
        void OnGuiProcessStateChanged(string bstrOldProcess, string bstrNewProcess);
        void OnGuiProcessGotFocus(string bstrNewProcess);
    }

    [ComEventInterface(typeof(_IJHTestEvents), typeof(_IJHTestEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHTestEvents_Event
    {
        event _IJHTestEvents_OnRequestUnlockKeyboardEventHandler OnRequestUnlockKeyboard;
        event _IJHTestEvents_OnGuiProcessStateChangedEventHandler OnGuiProcessStateChanged;
        event _IJHTestEvents_OnGuiProcessGotFocusEventHandler OnGuiProcessGotFocus;
    }

    internal sealed partial class _IJHTestEvents_EventProvider
    {
        event _IJHTestEvents_OnRequestUnlockKeyboardEventHandler _IJHTestEvents_Event.OnRequestUnlockKeyboard { add { this.add_OnRequestUnlockKeyboard(value); } remove { this.remove_OnRequestUnlockKeyboard(value); } }
        event _IJHTestEvents_OnGuiProcessStateChangedEventHandler _IJHTestEvents_Event.OnGuiProcessStateChanged { add { this.add_OnGuiProcessStateChanged(value); } remove { this.remove_OnGuiProcessStateChanged(value); } }
        event _IJHTestEvents_OnGuiProcessGotFocusEventHandler _IJHTestEvents_Event.OnGuiProcessGotFocus { add { this.add_OnGuiProcessGotFocus(value); } remove { this.remove_OnGuiProcessGotFocus(value); } }
    }

    [ComImport, Guid("2BD4BC84-733A-47ED-9D99-355014E101C8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHTraceEvents
    {
        /// <summary>
        /// Two argument-free slots, in this order after IUnknown's three.
        /// </summary>
        void OnTraceDataAvailable();
        void OnTracingAborted();
    }

    [ComEventInterface(typeof(_IJHTraceEvents), typeof(_IJHTraceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IJHTraceEvents_Event
    {
        event _IJHTraceEvents_OnTraceDataAvailableEventHandler OnTraceDataAvailable;
        event _IJHTraceEvents_OnTracingAbortedEventHandler OnTracingAborted;
    }

    internal sealed partial class _IJHTraceEvents_EventProvider
    {
        /// <summary>
        /// Subscriptions through _IJHTraceEvents_Event reach the provider's add_ and remove_
        /// methods for the same trace event.
        /// </summary>
        event _IJHTraceEvents_OnTraceDataAvailableEventHandler _IJHTraceEvents_Event.OnTraceDataAvailable { add { this.add_OnTraceDataAvailable(value); } remove { this.remove_OnTraceDataAvailable(value); } }
        event _IJHTraceEvents_OnTracingAbortedEventHandler _IJHTraceEvents_Event.OnTracingAborted { add { this.add_OnTracingAborted(value); } remove { this.remove_OnTracingAborted(value); } }
    }

}
