/*
 * Bridges COM connection-point callbacks from the controller library into ordinary .NET events,
 * and declares the integer-coded enums that the library exchanges with callers. Each event
 * provider wraps a connection-point container and looks up its connection point lazily when the
 * first handler is added. Each added handler gets its own sink helper, which is advised on that
 * connection point and kept in a list together with its cookie. When the source fires, it calls
 * the sink helper, and the helper invokes the delegate it holds. Removing the last handler
 * unadvises the helper, releases the connection point and returns the provider to its
 * uninitialised state, so a later add starts over.
 */
namespace AlroNix
{

using System;
using System.Runtime.InteropServices;

/// -----------------------------------------------------------------------
/// Provider class for JHPlc events
/// -----------------------------------------------------------------------
internal sealed partial class _IJHPlcEvents_EventProvider: _IJHPlcEvents_Event, IDisposable
{
    /// Connection point container
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// List of sink helpers (_IJHPlcEvents_SinkHelper).
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Connection point for IJHPlcEvents events.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    /// <summary>
    /// Initialization. Called when the first handler is added.
    /// </summary>
    private void Init()
    {
        // Resolves the connection point for the provider's outgoing interface and starts an empty
        // helper list; add calls this only while m_ConnectionPoint is null, so the two fields are
        // set up together.
        System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
        System.Guid tmpIID = new System.Guid(new byte[] { 0xc4, 0x63, 0x44, 0xc5, 0x18, 0xf9, 0x43, 0x47, 0x86, 0xcc, 0x23, 0xd0, 0x4, 0x84, 0x86, 0x91 });
        // The interop declaration turns a failed lookup into an exception, so m_ConnectionPoint
        // stays null and the next add retries Init.
        m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
        m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmpConnectionPoint;
        // A new list replaces any earlier one; remove nulls the list when it drops the last
        // helper, so each add-after-empty cycle begins from zero helpers.
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    /// <summary>
    /// Event delegate to sink.
    /// </summary>
    public event _IJHPlcEvents_OnPlcDataEventHandler OnPlcData
    {
        add
        {
            // Locks on the provider instance so that adds and removes, including the lazy Init and
            // the final release, never interleave across threads.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point marks either a first use or a provider whose last
                // handler was removed; both cases need the lookup redone.
                if (m_ConnectionPoint == null)
                    Init();
                // Each handler gets its own helper, so adding the same delegate twice advises two
                // sinks and the callback reaches it twice.
                _IJHPlcEvents_SinkHelper sinkHelper = new _IJHPlcEvents_SinkHelper();
                int cookie;
                // If Advise throws, the helper is never stored and the finally block still
                // releases the lock, leaving the list unchanged.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie returned by Advise is the only key Unadvise accepts, so it is kept on
                // the helper for the later remove.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPlcDataDelegate = value;
                // The helper is listed only after it has been advised successfully, so every entry
                // in the list has a valid cookie.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        remove
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means no handler has been added since construction or since the last
                // release, so removing then does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read before removal and the loop exits right after the single
                    // RemoveAt, so the shifted indices are never visited.
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < eventSinkCount; index++)
                    {
                        _IJHPlcEvents_SinkHelper sinkHelper = (_IJHPlcEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate equality compares the target and method, so a handler added
                        // twice needs two removes; the first call takes out only the earliest
                        // matching helper.
                        if ((sinkHelper.m_OnPlcDataDelegate != null) && sinkHelper.m_OnPlcDataDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise runs after the helper has already left the list; if it
                            // throws, the helper stays unlisted but may remain advised.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A count of one before removal means the list is now empty, for
                            // example when the only handler is removed: the connection point is
                            // released and both fields are nulled so the next add runs Init again.
                            if (eventSinkCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match; handlers that are not found fall
                            // through silently, with no exception.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
    /// <summary>
    /// Class constructor.
    /// </summary>
    public _IJHPlcEvents_EventProvider(object objConnectionPointContainer)
    {
        // The cast runs QueryInterface on a COM object; an argument that lacks the container
        // interface throws here, before any handler is added.
        m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objConnectionPointContainer;
    }
    /// <summary>
    /// Runs the class's finalization logic at once and then stops the garbage collector from
    /// calling the finalizer a second time.
    /// </summary>
    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IJHPlcEvents_SinkHelper helper = (_IJHPlcEvents_SinkHelper)m_aEventSinkHelpers[i];
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        System.GC.SuppressFinalize(this);
    }
}

/// -----------------------------------------------------------------------
/// Class implementing SINK helper for _DJHTraceEvents events.
/// Sink helper is a callback object implementing 
/// _DJHTraceEvents interface.
/// Sink helper invokes corresponding delegate.
/// --NOTE-- [This ClassInterface(ClassInterfaceType.None) 
///             attribute is required for hiding default interface 
///             of .NET class - We need to avoid versioning issues]
/// -----------------------------------------------------------------------
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _DJHTraceEvents_SinkHelper : _DJHTraceEvents
{
    /// <summary>
    /// Corresponding delegate for OnTraceDataAvailable event.
    /// </summary>
    public _DJHTraceEvents_OnTraceDataAvailableEventHandler m_OnTraceDataAvailableDelegate = null;
    /// <summary>
    /// Corresponding delegate for OnTracingAborted event.
    /// </summary>
    public _DJHTraceEvents_OnTracingAbortedEventHandler m_OnTracingAbortedDelegate = null;
    /// <summary>
    /// Cookie of advised sink helper.
    /// </summary>
    public int m_dwCookie = 0;
    /// <summary>
    /// Class constructor.
    /// </summary>
    internal _DJHTraceEvents_SinkHelper()
    {
    }
    /// <summary>
    /// Invokes related delegate.
    /// </summary>
    public void OnTraceDataAvailable()
    {
        // The source may call either method on every helper advised on this connection point, but
        // the provider sets only one delegate per helper, so the callback for the other event is a
        // no-op here.
        if (m_OnTraceDataAvailableDelegate != null)
            m_OnTraceDataAvailableDelegate();
        return;
    }
    // _DJHTraceEvents interface implementation
    /// <summary>
    /// Invokes related delegate.
    /// </summary>
    public void OnTracingAborted()
    {
        // Handles the second event on the same helper; it fires only if the provider filled this
        // delegate when the handler was added.
        if (m_OnTracingAbortedDelegate != null)
            m_OnTracingAbortedDelegate();
        return;
    }
}

/// -----------------------------------------------------------------------
/// Provider class for DJHTrace events
/// -----------------------------------------------------------------------
internal sealed partial class _DJHTraceEvents_EventProvider: _DJHTraceEvents_Event, IDisposable
{
    /// Connection point container
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// List of sink helpers (_DJHTraceEvents_SinkHelper).
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Connection point for _DJHTraceEvents events.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    /// <summary>
    /// Initialization. Called when the first handler is added.
    /// </summary>
    private void Init()
    {
        // Same lazy lookup as the other providers, with this provider's interface ID. The two
        // trace events share this single connection point and helper list.
        System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
        System.Guid tmpIID = new System.Guid(new byte[] { 0x6e, 0x7d, 0xb0, 0x9d, 0x71, 0x41, 0x69, 0x42, 0xa4, 0xe1, 0x21, 0xa2, 0x9, 0x17, 0x4e, 0x36 });
        m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
        m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmpConnectionPoint;
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    /// <summary>
    /// Event delegate to sink.
    /// </summary>
    public event _DJHTraceEvents_OnTraceDataAvailableEventHandler OnTraceDataAvailable
    {
        add
        {
            // Both trace events lock the same provider instance, so adding one kind of handler
            // cannot race with removing the other.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // This helper carries only the data-available delegate; its tracing-aborted
                // delegate stays null.
                _DJHTraceEvents_SinkHelper sinkHelper = new _DJHTraceEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate is assigned after Advise, so a callback that arrives in between
                // finds it null and is skipped.
                sinkHelper.m_OnTraceDataAvailableDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        remove
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is shared by both trace events, so a helper added for the other event
                // is never matched here, because its data-available delegate is null.
                if (m_aEventSinkHelpers != null)
                {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < eventSinkCount; index++)
                    {
                        _DJHTraceEvents_SinkHelper sinkHelper = (_DJHTraceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnTraceDataAvailableDelegate != null) && sinkHelper.m_OnTraceDataAvailableDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count covers helpers of both events, so the connection point is
                            // released only when the last handler of either kind is gone. For
                            // example, with one handler of each kind, removing one leaves the
                            // connection point alive.
                            if (eventSinkCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
    /// <summary>
    /// Event delegate to sink.
    /// </summary>
    public event _DJHTraceEvents_OnTracingAbortedEventHandler OnTracingAborted
    {
        add
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Creates a separate helper for the aborted event, even when the same object
                // already listens for data-available on another helper.
                _DJHTraceEvents_SinkHelper sinkHelper = new _DJHTraceEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this delegate is set, so this helper ignores data-available callbacks.
                sinkHelper.m_OnTracingAbortedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        remove
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < eventSinkCount; index++)
                    {
                        _DJHTraceEvents_SinkHelper sinkHelper = (_DJHTraceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Matches only helpers created by the aborted-event add; a delegate
                        // registered for data-available is not removed by this accessor.
                        if ((sinkHelper.m_OnTracingAbortedDelegate != null) && sinkHelper.m_OnTracingAbortedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Same shared-count rule as the data-available remove: the connection
                            // point is released only when this was the last helper of either kind.
                            if (eventSinkCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
    /// <summary>
    /// Class constructor.
    /// </summary>
    public _DJHTraceEvents_EventProvider(object objConnectionPointContainer)
    {
        m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objConnectionPointContainer;
    }
    /// <summary>
    /// Same dispose pattern as the other providers: finalization logic now, then the finalizer is
    /// suppressed.
    /// </summary>
    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _DJHTraceEvents_SinkHelper helper = (_DJHTraceEvents_SinkHelper)m_aEventSinkHelpers[i];
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        System.GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Members count up from zero, and each one is passed as its integer, so TNC320_NCK is 8 and
/// GRINDPLUS640_NCK is 14. Inserting a member in the middle would shift every later value.
/// </summary>
public enum DNC_CNC_TYPE {
    DNC_CNC_TYPE_ATEKM = 0,
    DNC_CNC_TYPE_ITNC = (DNC_CNC_TYPE_ATEKM + 1),
    DNC_CNC_TYPE_MILLPLUS = (DNC_CNC_TYPE_ITNC + 1),
    DNC_CNC_TYPE_MILLPLUSIT = (DNC_CNC_TYPE_MILLPLUS + 1),
    DNC_CNC_TYPE_TURNPLUS = (DNC_CNC_TYPE_MILLPLUSIT + 1),
    DNC_CNC_TYPE_MILLPLUSIT_NCK = (DNC_CNC_TYPE_TURNPLUS + 1),
    DNC_CNC_TYPE_MANUALPLUS_NCK = (DNC_CNC_TYPE_MILLPLUSIT_NCK + 1),
    DNC_CNC_TYPE_ATEKM_NCK = (DNC_CNC_TYPE_MANUALPLUS_NCK + 1),
    DNC_CNC_TYPE_TNC320_NCK = (DNC_CNC_TYPE_ATEKM_NCK + 1),
    DNC_CNC_TYPE_GRINDPLUS_NCK = (DNC_CNC_TYPE_TNC320_NCK + 1),
    DNC_CNC_TYPE_TNC6xx_NCK = (DNC_CNC_TYPE_GRINDPLUS_NCK + 1),
    DNC_CNC_TYPE_AR6000_NCK = (DNC_CNC_TYPE_TNC6xx_NCK + 1),
    DNC_CNC_TYPE_CNCPILOT6xx_NCK = (DNC_CNC_TYPE_AR6000_NCK + 1),
    DNC_CNC_TYPE_TNC128_NCK = (DNC_CNC_TYPE_CNCPILOT6xx_NCK + 1),
    DNC_CNC_TYPE_GRINDPLUS640_NCK = (DNC_CNC_TYPE_TNC128_NCK + 1),
}

/// <summary>
/// Consecutive codes 0 to 11; CONNECTION_LOST is 10 and PERMISSION_DENIED is 11. The default value,
/// 0, is HOST_NOT_AVAILABLE.
/// </summary>
public enum DNC_EVT_STATE {
    DNC_EVT_STATE_HOST_NOT_AVAILABLE = 0,
    DNC_EVT_STATE_HOST_AVAILABLE = (DNC_EVT_STATE_HOST_NOT_AVAILABLE + 1),
    DNC_EVT_STATE_WAIT_PERMISSION = (DNC_EVT_STATE_HOST_AVAILABLE + 1),
    DNC_EVT_STATE_DNC_AVAILABLE = (DNC_EVT_STATE_WAIT_PERMISSION + 1),
    DNC_EVT_STATE_MACHINE_BOOTED = (DNC_EVT_STATE_DNC_AVAILABLE + 1),
    DNC_EVT_STATE_MACHINE_INITIALIZING = (DNC_EVT_STATE_MACHINE_BOOTED + 1),
    DNC_EVT_STATE_MACHINE_AVAILABLE = (DNC_EVT_STATE_MACHINE_INITIALIZING + 1),
    DNC_EVT_STATE_MACHINE_SHUTTING_DOWN = (DNC_EVT_STATE_MACHINE_AVAILABLE + 1),
    DNC_EVT_STATE_DNC_STOPPED = (DNC_EVT_STATE_MACHINE_SHUTTING_DOWN + 1),
    DNC_EVT_STATE_HOST_STOPPED = (DNC_EVT_STATE_DNC_STOPPED + 1),
    DNC_EVT_STATE_CONNECTION_LOST = (DNC_EVT_STATE_HOST_STOPPED + 1),
    DNC_EVT_STATE_PERMISSION_DENIED = (DNC_EVT_STATE_CONNECTION_LOST + 1),
}

/// -----------------------------------------------------------------------
/// Class implementing SINK helper for _IJHRemoteErrorEvents events.
/// Sink helper is a callback object implementing 
/// _IJHRemoteErrorEvents interface.
/// Sink helper invokes corresponding delegate.
/// --NOTE-- [This ClassInterface(ClassInterfaceType.None) 
///             attribute is required for hiding default interface 
///             of .NET class - We need to avoid versioning issues]
/// -----------------------------------------------------------------------
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IJHRemoteErrorEvents_SinkHelper : _IJHRemoteErrorEvents
{
    /// <summary>
    /// Corresponding delegate for OnRemoveRequest event.
    /// </summary>
    public _IJHRemoteErrorEvents_OnRemoveRequestEventHandler m_OnRemoveRequestDelegate = null;
    /// <summary>
    /// Cookie of advised sink helper.
    /// </summary>
    public int m_dwCookie = 0;
    /// <summary>
    /// Class constructor.
    /// </summary>
    internal _IJHRemoteErrorEvents_SinkHelper()
    {
    }
    /// <summary>
    /// Invokes related delegate.
    /// </summary>
    public void OnRemoveRequest(JHRemoteErrorEntry Entry)
    {
        // Passes the entry object through unchanged; with no delegate set the request is dropped
        // without any reply.
        if (m_OnRemoveRequestDelegate != null)
            m_OnRemoveRequestDelegate(Entry);
        return;
    }
}

/// -----------------------------------------------------------------------
/// Provider class for JHRemoteError events
/// -----------------------------------------------------------------------
internal sealed partial class _IJHRemoteErrorEvents_EventProvider: _IJHRemoteErrorEvents_Event, IDisposable
{
    /// Connection point container
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// List of sink helpers (_IJHRemoteErrorEvents_SinkHelper).
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Connection point for IJHRemoteErrorEvents events.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    /// <summary>
    /// Initialization. Called when the first handler is added.
    /// </summary>
    private void Init()
    {
        // Lazy lookup for the remote-error interface; like the other providers it runs only when
        // the connection point is null.
        System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
        System.Guid tmpIID = new System.Guid(new byte[] { 0xf1, 0x85, 0x5, 0x75, 0xf3, 0x59, 0x5c, 0x42, 0xae, 0xa0, 0x97, 0xc1, 0xe9, 0x71, 0xa9, 0xf0 });
        m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
        m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmpConnectionPoint;
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    /// <summary>
    /// Event delegate to sink.
    /// </summary>
    public event _IJHRemoteErrorEvents_OnRemoveRequestEventHandler OnRemoveRequest
    {
        add
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A released connection point is found again here, so handlers can be added after
                // all earlier ones were removed.
                if (m_ConnectionPoint == null)
                    Init();
                _IJHRemoteErrorEvents_SinkHelper sinkHelper = new _IJHRemoteErrorEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Any delegate value is stored, including null; a null delegate makes the helper's
                // callback a no-op and can never be matched by remove.
                sinkHelper.m_OnRemoveRequestDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        remove
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < eventSinkCount; index++)
                    {
                        _IJHRemoteErrorEvents_SinkHelper sinkHelper = (_IJHRemoteErrorEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // A match requires a non-null delegate equal to the one passed, so
                        // removing a handler that was never added leaves the list unchanged.
                        if ((sinkHelper.m_OnRemoveRequestDelegate != null) && sinkHelper.m_OnRemoveRequestDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // One helper left before removal means the list is now empty, so the
                            // COM reference is released and the next add runs Init again.
                            if (eventSinkCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
    /// <summary>
    /// Class constructor.
    /// </summary>
    public _IJHRemoteErrorEvents_EventProvider(object objConnectionPointContainer)
    {
        m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objConnectionPointContainer;
    }
    /// <summary>
    /// Finalization logic runs immediately, and the collector is then told not to finalize the
    /// object again.
    /// </summary>
    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IJHRemoteErrorEvents_SinkHelper helper = (_IJHRemoteErrorEvents_SinkHelper)m_aEventSinkHelpers[i];
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        System.GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Codes 0 to 3, where 0 (NONE) is also the default of an uninitialised field.
/// </summary>
public enum DNC_ERROR_LOCATION {
    DNC_ERROR_LOCATION_NONE = 0,
    DNC_ERROR_LOCATION_MACHINE = (DNC_ERROR_LOCATION_NONE + 1),
    DNC_ERROR_LOCATION_EDIT = (DNC_ERROR_LOCATION_MACHINE + 1),
    DNC_ERROR_LOCATION_OEM = (DNC_ERROR_LOCATION_EDIT + 1),
}

/// <summary>
/// Codes 0 to 6; PLC is 3 and PYTHON is 6.
/// </summary>
public enum DNC_ERROR_GROUP {
    DNC_EG_NONE = 0,
    DNC_EG_OPERATING = (DNC_EG_NONE + 1),
    DNC_EG_PROGRAMING = (DNC_EG_OPERATING + 1),
    DNC_EG_PLC = (DNC_EG_PROGRAMING + 1),
    DNC_EG_GENERAL = (DNC_EG_PLC + 1),
    DNC_EG_REMOTE = (DNC_EG_GENERAL + 1),
    DNC_EG_PYTHON = (DNC_EG_REMOTE + 1),
}

/// <summary>
/// Codes run from NONE at 0 to NOTE at 9; EMERGENCY_STOP is 5 and ERROR is 8. The numbers are
/// positions in the list, not a severity scale that the code compares.
/// </summary>
public enum DNC_ERROR_CLASS {
    DNC_EC_NONE = 0,
    DNC_EC_WARNING = (DNC_EC_NONE + 1),
    DNC_EC_FEEDHOLD = (DNC_EC_WARNING + 1),
    DNC_EC_PROGRAMHOLD = (DNC_EC_FEEDHOLD + 1),
    DNC_EC_PROGRAMABORT = (DNC_EC_PROGRAMHOLD + 1),
    DNC_EC_EMERGENCY_STOP = (DNC_EC_PROGRAMABORT + 1),
    DNC_EC_RESET = (DNC_EC_EMERGENCY_STOP + 1),
    DNC_EC_INFO = (DNC_EC_RESET + 1),
    DNC_EC_ERROR = (DNC_EC_INFO + 1),
    DNC_EC_NOTE = (DNC_EC_ERROR + 1),
}

/// <summary>
/// Codes 0 to 4; SPINDLE is 4, and the default value is MAIN_LINEAR.
/// </summary>
public enum DNC_AXISTYPE {
    DNC_AXISTYPE_MAIN_LINEAR = 0,
    DNC_AXISTYPE_MAIN_ROTARY = (DNC_AXISTYPE_MAIN_LINEAR + 1),
    DNC_AXISTYPE_AUX_LINEAR = (DNC_AXISTYPE_MAIN_ROTARY + 1),
    DNC_AXISTYPE_AUX_ROTARY = (DNC_AXISTYPE_AUX_LINEAR + 1),
    DNC_AXISTYPE_SPINDLE = (DNC_AXISTYPE_AUX_ROTARY + 1),
}

/// <summary>
/// Counting up from DEFAULT at 0 gives NONE the value 17 and CFGDATAACCESS the value 26. The
/// default value of the type is therefore DEFAULT, not NONE. The modes are consecutive indices, not
/// flags that can be combined.
/// </summary>
public enum DNC_ACCESS_MODE {
    DNC_ACCESS_MODE_DEFAULT = 0,
    DNC_ACCESS_MODE_USR_PRIVATE = (DNC_ACCESS_MODE_DEFAULT + 1),
    DNC_ACCESS_MODE_OEM = (DNC_ACCESS_MODE_USR_PRIVATE + 1),
    DNC_ACCESS_MODE_SYS = (DNC_ACCESS_MODE_OEM + 1),
    DNC_ACCESS_MODE_INSPECT = (DNC_ACCESS_MODE_SYS + 1),
    DNC_ACCESS_MODE_DIAGNOSTICS = (DNC_ACCESS_MODE_INSPECT + 1),
    DNC_ACCESS_MODE_PLCDEBUG = (DNC_ACCESS_MODE_DIAGNOSTICS + 1),
    DNC_ACCESS_MODE_USR = (DNC_ACCESS_MODE_PLCDEBUG + 1),
    DNC_ACCESS_MODE_MONITOR = (DNC_ACCESS_MODE_USR + 1),
    DNC_ACCESS_MODE_DSP = (DNC_ACCESS_MODE_MONITOR + 1),
    DNC_ACCESS_MODE_DNC = (DNC_ACCESS_MODE_DSP + 1),
    DNC_ACCESS_MODE_SCOPE = (DNC_ACCESS_MODE_DNC + 1),
    DNC_ACCESS_MODE_ALL = (DNC_ACCESS_MODE_SCOPE + 1),
    DNC_ACCESS_MODE_AUTOMATIC = (DNC_ACCESS_MODE_ALL + 1),
    DNC_ACCESS_MODE_PLC = (DNC_ACCESS_MODE_AUTOMATIC + 1),
    DNC_ACCESS_MODE_IPODATAACCESS = (DNC_ACCESS_MODE_PLC + 1),
    DNC_ACCESS_MODE_OEM_ENCRYPTED = (DNC_ACCESS_MODE_IPODATAACCESS + 1),
    DNC_ACCESS_MODE_NONE = (DNC_ACCESS_MODE_OEM_ENCRYPTED + 1),
    DNC_ACCESS_MODE_TESTUTILITY = (DNC_ACCESS_MODE_NONE + 1),
    DNC_ACCESS_MODE_SENDKEY = (DNC_ACCESS_MODE_TESTUTILITY + 1),
    DNC_ACCESS_MODE_AXESPOSITIONSTREAMING = (DNC_ACCESS_MODE_SENDKEY + 1),
    DNC_ACCESS_MODE_SPLCDATAACCESS = (DNC_ACCESS_MODE_AXESPOSITIONSTREAMING + 1),
    DNC_ACCESS_MODE_HWSDATAACCESS = (DNC_ACCESS_MODE_SPLCDATAACCESS + 1),
    DNC_ACCESS_MODE_TABLEDATAACCESS = (DNC_ACCESS_MODE_HWSDATAACCESS + 1),
    DNC_ACCESS_MODE_PLCDATAACCESS = (DNC_ACCESS_MODE_TABLEDATAACCESS + 1),
    DNC_ACCESS_MODE_GEODATAACCESS = (DNC_ACCESS_MODE_PLCDATAACCESS + 1),
    DNC_ACCESS_MODE_CFGDATAACCESS = (DNC_ACCESS_MODE_GEODATAACCESS + 1),
}

/// <summary>
/// Codes 0 to 3; ALL is 3 and is a separate code, not a combination of the others.
/// </summary>
public enum DNC_CONFIGURE_MODE {
    DNC_CONFIGURE_MODE_ADD = 0,
    DNC_CONFIGURE_MODE_CHANGE = (DNC_CONFIGURE_MODE_ADD + 1),
    DNC_CONFIGURE_MODE_REMOVE = (DNC_CONFIGURE_MODE_CHANGE + 1),
    DNC_CONFIGURE_MODE_ALL = (DNC_CONFIGURE_MODE_REMOVE + 1),
}

/// <summary>
/// INCH is 0, so an unset value of this type means inch and METRIC must be chosen explicitly as 1.
/// </summary>
public enum DNC_DATA_UNIT_SELECT {
    DNC_DATA_UNIT_SELECT_INCH = 0,
    DNC_DATA_UNIT_SELECT_METRIC = (DNC_DATA_UNIT_SELECT_INCH + 1),
}

/// <summary>
/// The values are consecutive indices: READONLY is 0 and LOCKED is 5. They are not bit masks, so
/// OR-ing two of them yields another member or an undefined code rather than both attributes.
/// </summary>
public enum DNC_ATTRIBUTE_TYPE {
    DNC_ATTRIBUTE_READONLY = 0,
    DNC_ATTRIBUTE_HIDDEN = (DNC_ATTRIBUTE_READONLY + 1),
    DNC_ATTRIBUTE_DIR = (DNC_ATTRIBUTE_HIDDEN + 1),
    DNC_ATTRIBUTE_SYSTEM = (DNC_ATTRIBUTE_DIR + 1),
    DNC_ATTRIBUTE_MODIFIED = (DNC_ATTRIBUTE_SYSTEM + 1),
    DNC_ATTRIBUTE_LOCKED = (DNC_ATTRIBUTE_MODIFIED + 1),
}

/// <summary>
/// Codes 0 to 2; REMOVE_ALL is 2.
/// </summary>
public enum DNC_FILE_OBSERVE {
    DNC_FILE_OBSERVE_ADD = 0,
    DNC_FILE_OBSERVE_REMOVE = (DNC_FILE_OBSERVE_ADD + 1),
    DNC_FILE_OBSERVE_REMOVE_ALL = (DNC_FILE_OBSERVE_REMOVE + 1),
}

/// <summary>
/// Codes 0 to 9; ERROR is 6, ERROR_CLEARED is 7 and SELECT_CLEARED is 9.
/// </summary>
public enum DNC_EVT_PROGRAM {
    DNC_PRG_EVT_STARTED = 0,
    DNC_PRG_EVT_STOPPED = (DNC_PRG_EVT_STARTED + 1),
    DNC_PRG_EVT_FINISHED = (DNC_PRG_EVT_STOPPED + 1),
    DNC_PRG_EVT_CANCELED = (DNC_PRG_EVT_FINISHED + 1),
    DNC_PRG_EVT_INTERRUPTED = (DNC_PRG_EVT_CANCELED + 1),
    DNC_PRG_EVT_COMPLETED = (DNC_PRG_EVT_INTERRUPTED + 1),
    DNC_PRG_EVT_ERROR = (DNC_PRG_EVT_COMPLETED + 1),
    DNC_PRG_EVT_ERROR_CLEARED = (DNC_PRG_EVT_ERROR + 1),
    DNC_PRG_EVT_SELECTED = (DNC_PRG_EVT_ERROR_CLEARED + 1),
    DNC_PRG_EVT_SELECT_CLEARED = (DNC_PRG_EVT_SELECTED + 1),
}

/// <summary>
/// The deprecated member still holds value 6, which keeps HANDWHEEL at 7; removing the member would
/// renumber HANDWHEEL to 6.
/// </summary>
public enum DNC_EXEC_MODE {
    DNC_EXEC_MANUAL = 0,
    DNC_EXEC_MDI = (DNC_EXEC_MANUAL + 1),
    DNC_EXEC_RPF = (DNC_EXEC_MDI + 1),
    DNC_EXEC_SINGLESTEP = (DNC_EXEC_RPF + 1),
    DNC_EXEC_AUTOMATIC = (DNC_EXEC_SINGLESTEP + 1),
    DNC_EXEC_OTHER = (DNC_EXEC_AUTOMATIC + 1),
    DNC_EXEC_SIMULO_TURBO_DEPRECATED = (DNC_EXEC_OTHER + 1),
    DNC_EXEC_HANDWHEEL = (DNC_EXEC_SIMULO_TURBO_DEPRECATED + 1),
}

/// <summary>
/// NORMAL is 0, so an unset value means normal feed.
/// </summary>
public enum DNC_FEED_MODE {
    FEED_MODE_NORMAL = 0,
    FEED_MODE_RAPID = (FEED_MODE_NORMAL + 1),
}

/// <summary>
/// Codes 0 to 11; DATAENTRY_PROPKIND_DESCRIPTION is 5 and DATAENTRY_PROPKIND_BASE_ENTRY is 11.
/// </summary>
public enum DNC_DATAENTRY_PROPKIND {
    DNC_DATAENTRY_PROPKIND_DATA = 0,
    DNC_DATAENTRY_PROPKIND_UNIT = (DNC_DATAENTRY_PROPKIND_DATA + 1),
    DNC_DATAENTRY_PROPKIND_UNITTEXT = (DNC_DATAENTRY_PROPKIND_UNIT + 1),
    DNC_DATAENTRY_PROPKIND_LOWER_BOUND = (DNC_DATAENTRY_PROPKIND_UNITTEXT + 1),
    DNC_DATAENTRY_PROPKIND_UPPER_BOUND = (DNC_DATAENTRY_PROPKIND_LOWER_BOUND + 1),
    DNC_DATAENTRY_PROPKIND_DESCRIPTION = (DNC_DATAENTRY_PROPKIND_UPPER_BOUND + 1),
    DNC_DATAENTRY_PROPKIND_SUBSCRIBE_CAPABILITY = (DNC_DATAENTRY_PROPKIND_DESCRIPTION + 1),
    DNC_DATAENTRY_PROPKIND_SAMPLE_CAPABILITY = (DNC_DATAENTRY_PROPKIND_SUBSCRIBE_CAPABILITY + 1),
    DNC_DATAENTRY_PROPKIND_DATAWIDTH = (DNC_DATAENTRY_PROPKIND_SAMPLE_CAPABILITY + 1),
    DNC_DATAENTRY_PROPKIND_INITIALVALUE = (DNC_DATAENTRY_PROPKIND_DATAWIDTH + 1),
    DNC_DATAENTRY_PROPKIND_LOCATION = (DNC_DATAENTRY_PROPKIND_INITIALVALUE + 1),
    DNC_DATAENTRY_PROPKIND_BASE_ENTRY = (DNC_DATAENTRY_PROPKIND_LOCATION + 1),
}

/// <summary>
/// Every value is written out explicitly from 0 to 15, so reordering the lines leaves each
/// property's number unchanged.
/// </summary>
public enum DNC_CONNECTION_PROPERTY {
    DNC_CP_HOST = 0,
    DNC_CP_PORT = 1,
    DNC_CP_LSV_AUTODETECT = 2,
    DNC_CP_SPEED = 3,
    DNC_CP_DATABITS = 4,
    DNC_CP_STOPBITS = 5,
    DNC_CP_PARITY = 6,
    DNC_CP_CHECK_DTR = 7,
    DNC_CP_LSV_DELAY = 8,
    DNC_CP_LSV_RETRIES = 9,
    DNC_CP_LSV_OPTIONS = 10,
    DNC_CP_LSV_TX_TIMEOUT = 11,
    DNC_CP_LSV_RX_TIMEOUT = 12,
    DNC_CP_DIO_PROTOCOL = 13,
    DNC_CP_DIO_FLOWCTRL = 14,
    DNC_CP_DIO_LEADERLENGTH = 15,
}

/// <summary>
/// Explicit codes 0 to 22; MILLIMETER is 14 and INCH is 18, while METER is 3, so metre and
/// millimetre quantities carry different codes.
/// </summary>
public enum DNC_DATA_UNIT {
    DNC_DATA_UNIT_NONE = 0,
    DNC_DATA_UNIT_OTHER = 1,
    DNC_DATA_UNIT_SECOND = 2,
    DNC_DATA_UNIT_METER = 3,
    DNC_DATA_UNIT_METER_PER_SEC = 4,
    DNC_DATA_UNIT_METER_PER_SEC2 = 5,
    DNC_DATA_UNIT_METER_PER_SEC3 = 6,
    DNC_DATA_UNIT_METER_PER_SEC4 = 7,
    DNC_DATA_UNIT_DEGREE = 8,
    DNC_DATA_UNIT_DEGREE_PER_SEC = 9,
    DNC_DATA_UNIT_DEGREE_PER_SEC2 = 10,
    DNC_DATA_UNIT_DEGREE_PER_SEC3 = 11,
    DNC_DATA_UNIT_DEGREE_PER_SEC4 = 12,
    DNC_DATA_UNIT_PER_MINUTE = 13,
    DNC_DATA_UNIT_MILLIMETER = 14,
    DNC_DATA_UNIT_MILLIMETER_PER_MINUTE = 15,
    DNC_DATA_UNIT_MILLIMETER_PER_SEC2 = 16,
    DNC_DATA_UNIT_MILLIMETER_PER_SEC3 = 17,
    DNC_DATA_UNIT_INCH = 18,
    DNC_DATA_UNIT_INCH_PER_MINUTE = 19,
    DNC_DATA_UNIT_DEGREES_PER_MINUTE = 20,
    DNC_DATA_UNIT_VOLT = 21,
    DNC_DATA_UNIT_AMPERE = 22,
}

}
