/*
 * Routes event callbacks from a COM component to .NET delegates. Each sink helper implements one
 * COM event interface and forwards each incoming call to the delegate it holds, if one is set.
 * Each event provider wraps the component's IConnectionPointContainer. The first handler added
 * looks up the connection point. Every add creates a new sink helper, registers it with Advise and
 * keeps it in a list together with its cookie. Every remove finds the first sink holding an equal
 * delegate and unregisters it with Unadvise. When the last sink is removed, the provider releases
 * the connection point, so a later add looks it up again.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace AlroNix
{
    /// <summary>
    /// Sink for the error event interface. ClassInterfaceType.None means COM sees only the
    /// implemented event interface, and FHidden hides the class in type-library browsers. A single
    /// instance receives every method of the interface. Because a provider sets only one of the
    /// four delegates per sink, the other three methods do nothing on that instance.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DJHErrorEvents_SinkHelper : _DJHErrorEvents
    {
        /// <summary>
        /// Set by the provider only after Advise has returned. A callback that arrives between the
        /// two steps finds this field null and is dropped.
        /// </summary>
        public _DJHErrorEvents_OnErrorEventHandler m_OnErrorDelegate;

        public _DJHErrorEvents_OnErrorClearedEventHandler m_OnErrorClearedDelegate;

        public _DJHErrorEvents_OnError2EventHandler m_OnError2Delegate;

        public _DJHErrorEvents_OnErrorCleared2EventHandler m_OnErrorCleared2Delegate;

        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. The provider passes it back to
        /// Unadvise to end exactly this subscription.
        /// </summary>
        public int m_dwCookie;

        public void OnError(DNC_ERROR_GROUP errorGroup, int errorNumber, DNC_ERROR_CLASS errorClass, [MarshalAs(UnmanagedType.BStr)] string errorText, int channel)
        {
            // The field is read once into a local, so the null check and the call see the same
            // delegate even if another thread changes the field in between.
            _DJHErrorEvents_OnErrorEventHandler m_OnErrorDelegate = this.m_OnErrorDelegate;
            if (m_OnErrorDelegate != null)
            {
                // The arguments are passed straight through. The marshaller has already converted
                // errorText from a BSTR to a string before this point.
                m_OnErrorDelegate(errorGroup, errorNumber, errorClass, errorText, channel);
            }
        }

        public void OnErrorCleared(int errorNumber, int channel)
        {
            _DJHErrorEvents_OnErrorClearedEventHandler m_OnErrorClearedDelegate = this.m_OnErrorClearedDelegate;
            if (m_OnErrorClearedDelegate != null)
            {
                m_OnErrorClearedDelegate(errorNumber, channel);
            }
        }

        public void OnError2(JHErrorEntry errorEntry)
        {
            _DJHErrorEvents_OnError2EventHandler m_OnError2Delegate = this.m_OnError2Delegate;
            if (m_OnError2Delegate != null)
            {
                m_OnError2Delegate(errorEntry);
            }
        }

        /// <summary>
        /// The entry arrives as an IDispatch interface pointer and is handed to the handler
        /// unchanged. Unlike the sibling methods, this one reads the field under a differently
        /// named local, but the read-once-then-check pattern is the same.
        /// </summary>
        public void OnErrorCleared2([MarshalAs(UnmanagedType.IDispatch)] [In] JHErrorEntry errorEntry)
        {
            _DJHErrorEvents_OnErrorCleared2EventHandler onErrorCleared2Delegate = m_OnErrorCleared2Delegate;
            if (onErrorCleared2Delegate != null)
            {
                onErrorCleared2Delegate(errorEntry);
            }
        }

        /// <summary>
        /// Starts with no delegates and a zero cookie. The provider fills in both after the object
        /// exists and Advise has succeeded.
        /// </summary>
        internal _DJHErrorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnErrorDelegate = null;
            m_OnErrorClearedDelegate = null;
            m_OnError2Delegate = null;
            m_OnErrorCleared2Delegate = null;
        }
    }

    /// <summary>
    /// Sink for the PLC event interface. It carries a single delegate, so every sink a provider
    /// creates for it forwards OnPlcData.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DJHPlcEvents_SinkHelper : _DJHPlcEvents
    {
        public _DJHPlcEvents_OnPlcDataEventHandler m_OnPlcDataDelegate;

        public int m_dwCookie;

        /// <summary>
        /// The addresses and values arrive as SAFEARRAYs marked In and Out and are passed by ref.
        /// If the handler replaces either array, the new array is what the marshaller hands back to
        /// the COM caller.
        /// </summary>
        public void OnPlcData([MarshalAs(UnmanagedType.BStr)] string name, [MarshalAs(UnmanagedType.SafeArray)] [In] [Out] ref Array addresses, [MarshalAs(UnmanagedType.SafeArray)] [In] [Out] ref Array values)
        {
            _DJHPlcEvents_OnPlcDataEventHandler m_OnPlcDataDelegate = this.m_OnPlcDataDelegate;
            if (m_OnPlcDataDelegate != null)
            {
                // The arrays are forwarded by ref rather than copied, so the handler and the COM
                // caller share the same array instances.
                m_OnPlcDataDelegate(name, ref addresses, ref values);
            }
        }

        internal _DJHPlcEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnPlcDataDelegate = null;
        }
    }

    /// <summary>
    /// Sink for the second data-access event interface. OnData uses the handler type named after
    /// the first interface, while OnData2 uses the type of the second interface. Any one sink
    /// forwards only whichever of the two delegates its provider set.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IJHDataAccessEvents2_SinkHelper : _IJHDataAccessEvents2
    {
        public _IJHDataAccessEvents_OnDataEventHandler m_OnDataDelegate;

        public _IJHDataAccessEvents2_OnData2EventHandler m_OnData2Delegate;

        public int m_dwCookie;

        /// <summary>
        /// data is marshalled as a VARIANT (UnmanagedType.Struct on an object parameter), so its
        /// runtime type depends on what the component sends. It is forwarded without inspection.
        /// The timestamp is likewise passed on unchanged.
        /// </summary>
        public void OnData(int handle, DateTime timestamp, [MarshalAs(UnmanagedType.Struct)] [In] object data)
        {
            _IJHDataAccessEvents_OnDataEventHandler m_OnDataDelegate = this.m_OnDataDelegate;
            if (m_OnDataDelegate != null)
            {
                m_OnDataDelegate(handle, timestamp, data);
            }
        }

        /// <summary>
        /// entries arrives as an IDispatch pointer wrapped in JHDataEntry2List. handle and
        /// timestamp are forwarded exactly as received.
        /// </summary>
        public void OnData2(int handle, DateTime timestamp, [MarshalAs(UnmanagedType.IDispatch)] [In] JHDataEntry2List entries)
        {
            _IJHDataAccessEvents2_OnData2EventHandler m_OnData2Delegate = this.m_OnData2Delegate;
            if (m_OnData2Delegate != null)
            {
                m_OnData2Delegate(handle, timestamp, entries);
            }
        }

        internal _IJHDataAccessEvents2_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnDataDelegate = null;
            m_OnData2Delegate = null;
        }
    }

    /// <summary>
    /// Sink for the diagnostics event interface. It forwards only the integer result of
    /// service-file creation and does not interpret the value.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IJHDiagnosticsEvents_SinkHelper : _IJHDiagnosticsEvents
    {
        public _IJHDiagnosticsEvents_OnServiceFileCreatedEventHandler m_OnServiceFileCreatedDelegate;

        public int m_dwCookie;

        public void OnServiceFileCreated(int result)
        {
            _IJHDiagnosticsEvents_OnServiceFileCreatedEventHandler m_OnServiceFileCreatedDelegate = this.m_OnServiceFileCreatedDelegate;
            if (m_OnServiceFileCreatedDelegate != null)
            {
                m_OnServiceFileCreatedDelegate(result);
            }
        }

        internal _IJHDiagnosticsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnServiceFileCreatedDelegate = null;
        }
    }

    /// <summary>
    /// Sink for the file-system event interface. It has three delegates and forwards the end,
    /// progress and changed notifications with their values untouched.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IJHFileSystemEvents_SinkHelper : _IJHFileSystemEvents
    {
        public _IJHFileSystemEvents_OnFileTransferEndEventHandler m_OnFileTransferEndDelegate;

        public _IJHFileSystemEvents_OnFileTransferProgressEventHandler m_OnFileTransferProgressDelegate;

        public _IJHFileSystemEvents_OnFileChangedEventHandler m_OnFileChangedDelegate;

        public int m_dwCookie;

        public void OnFileTransferEnd(int transferId, int result)
        {
            _IJHFileSystemEvents_OnFileTransferEndEventHandler m_OnFileTransferEndDelegate = this.m_OnFileTransferEndDelegate;
            if (m_OnFileTransferEndDelegate != null)
            {
                m_OnFileTransferEndDelegate(transferId, result);
            }
        }

        /// <summary>
        /// transferred and total are passed through as received. The sink does no scaling or
        /// percentage calculation, so a handler that wants a ratio must guard against a total of
        /// zero itself.
        /// </summary>
        public void OnFileTransferProgress(int transferId, int transferred, int total)
        {
            _IJHFileSystemEvents_OnFileTransferProgressEventHandler m_OnFileTransferProgressDelegate = this.m_OnFileTransferProgressDelegate;
            if (m_OnFileTransferProgressDelegate != null)
            {
                m_OnFileTransferProgressDelegate(transferId, transferred, total);
            }
        }

        /// <summary>
        /// path arrives as a BSTR and is forwarded as a .NET string.
        /// </summary>
        public void OnFileChanged([MarshalAs(UnmanagedType.BStr)] string path)
        {
            _IJHFileSystemEvents_OnFileChangedEventHandler m_OnFileChangedDelegate = this.m_OnFileChangedDelegate;
            if (m_OnFileChangedDelegate != null)
            {
                m_OnFileChangedDelegate(path);
            }
        }

        internal _IJHFileSystemEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnFileTransferEndDelegate = null;
            m_OnFileTransferProgressDelegate = null;
            m_OnFileChangedDelegate = null;
        }
    }

    internal sealed partial class _DJHErrorEvents_EventProvider : _DJHErrorEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never replaced. Init reads it each time the connection
        /// point has to be looked up again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink helper per add call, in the order they were added. It is null before the
        /// first add and again after the last remove. Remove methods therefore test it for null
        /// before using it.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Doubles as the "subscribed" flag: adds call Init whenever this is null. It is reset to
        /// null only when the final sink is removed.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for this provider's event interface and starts an empty
        /// sink list. If FindConnectionPoint reports a failure, the interop layer throws, both
        /// fields stay as they were, and the next add tries again.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Fixed interface identifier of the event interface this provider subscribes to, built
            // from its 16-byte form.
            Guid id = new Guid(new byte[] { 44, 55, 79, 17, 180, 59, 55, 77, 140, 8, 195, 25, 76, 183, 228, 102 });
            m_ConnectionPointContainer.FindConnectionPoint(ref id, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call subscribes a new, separate sink, even if the same handler is added twice. In
        /// that case the COM source raises the event into two sinks and the handler runs twice.
        /// </summary>
        public void add_OnError([In] _DJHErrorEvents_OnErrorEventHandler handler)
        {
            // Shares the provider's monitor with the remove methods, so lookup, Advise and the
            // list update happen as one step relative to other adds and removes.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DJHErrorEvents_SinkHelper sinkHelper = new _DJHErrorEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, the sink is never added to the list. The connection point from
                // Init stays cached for the next attempt.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one sink whose delegate equals handler. If nothing matches, or nothing was
        /// ever added, it returns without changing anything.
        /// </summary>
        public void remove_OnError([In] _DJHErrorEvents_OnErrorEventHandler handler)
        {
            // Monitor.Enter and Exit on this is the same monitor that lock uses in the add
            // methods. The finally block guarantees release even if Unadvise throws.
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // count is taken before any removal and the loop stops after the first match,
                    // so shifting the list inside the loop does no harm.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DJHErrorEvents_SinkHelper sinkHelper = (_DJHErrorEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method. A new delegate built
                            // from the same method and instance therefore matches the one that was
                            // added.
                            if (sinkHelper.m_OnErrorDelegate != null && sinkHelper.m_OnErrorDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                // The sink is taken out of the list before Unadvise. If Unadvise
                                // throws, the sink is already gone from the list, though the COM
                                // side may still hold it.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before removal. For example, with two sinks,
                                // the first remove sees count 2 and keeps the connection point.
                                // The second sees count 1, releases the RCW, and clears both
                                // fields so the next add runs Init again.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only the first matching sink is removed. A handler added twice
                                // needs two removes.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscription steps as add_OnError, but the new sink carries only the cleared-error
        /// delegate.
        /// </summary>
        public void add_OnErrorCleared([In] _DJHErrorEvents_OnErrorClearedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DJHErrorEvents_SinkHelper sinkHelper = new _DJHErrorEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnErrorClearedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_OnError, matching on the cleared-error delegate.
        /// Sinks created by other add methods never match here, because their cleared-error field
        /// is null.
        /// </summary>
        public void remove_OnErrorCleared([In] _DJHErrorEvents_OnErrorClearedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DJHErrorEvents_SinkHelper sinkHelper = (_DJHErrorEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnErrorClearedDelegate != null && sinkHelper.m_OnErrorClearedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The FunctionPtr attribute only affects how the handler would be marshalled if called
        /// from COM. Within .NET, the subscription works like the other add methods.
        /// </summary>
        public void add_OnError2([In] [MarshalAs(UnmanagedType.FunctionPtr)] _DJHErrorEvents_OnError2EventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DJHErrorEvents_SinkHelper sinkHelper = new _DJHErrorEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnError2Delegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches against the OnError2 delegate. Sinks for the other error events share the same
        /// list but are skipped here because this field is null on them.
        /// </summary>
        public void remove_OnError2([In] [MarshalAs(UnmanagedType.FunctionPtr)] _DJHErrorEvents_OnError2EventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DJHErrorEvents_SinkHelper sinkHelper = (_DJHErrorEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnError2Delegate != null && sinkHelper.m_OnError2Delegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for the second cleared-error event. The sink shares the provider's single
        /// list and connection point with the other three error events.
        /// </summary>
        public void add_OnErrorCleared2([In] [MarshalAs(UnmanagedType.FunctionPtr)] _DJHErrorEvents_OnErrorCleared2EventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DJHErrorEvents_SinkHelper sinkHelper = new _DJHErrorEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnErrorCleared2Delegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removing the last sink of any of the four error events releases the shared connection
        /// point, because the count covers sinks of all four kinds.
        /// </summary>
        public void remove_OnErrorCleared2([In] [MarshalAs(UnmanagedType.FunctionPtr)] _DJHErrorEvents_OnErrorCleared2EventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DJHErrorEvents_SinkHelper sinkHelper = (_DJHErrorEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnErrorCleared2Delegate != null && sinkHelper.m_OnErrorCleared2Delegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast fails immediately with InvalidCastException if container does not implement
        /// IConnectionPointContainer. No connection point is looked up until the first add.
        /// </summary>
        public _DJHErrorEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls the finalizer directly, then GC.SuppressFinalize so the garbage collector does not
        /// run it again for this object.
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
                        _DJHErrorEvents_SinkHelper helper = (_DJHErrorEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class _DJHPlcEvents_EventProvider : _DJHPlcEvents_Event, IDisposable
    {
        /// <summary>
        /// Same role as in the error-events provider: the source for connection-point lookups,
        /// stored by the constructor.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the PLC event connection point and starts a fresh sink list. It runs again
        /// after the last PLC handler has been removed.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Fixed interface identifier of the PLC event interface, in 16-byte form.
            Guid id = new Guid(new byte[] { 152, 156, 113, 65, 252, 159, 238, 72, 172, 201, 77, 128, 236, 109, 31, 157 });
            m_ConnectionPointContainer.FindConnectionPoint(ref id, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every PLC handler gets its own sink and cookie. A single OnPlcData call from the
        /// component therefore reaches each subscribed handler through a separate COM call.
        /// </summary>
        public void add_OnPlcData([In] _DJHPlcEvents_OnPlcDataEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DJHPlcEvents_SinkHelper sinkHelper = new _DJHPlcEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnPlcDataDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose delegate equals handler. With a single sink, count is 1, so
        /// the connection point is released and the fields are cleared.
        /// </summary>
        public void remove_OnPlcData([In] _DJHPlcEvents_OnPlcDataEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DJHPlcEvents_SinkHelper sinkHelper = (_DJHPlcEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnPlcDataDelegate != null && sinkHelper.m_OnPlcDataDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps only the container reference. Subscription is deferred to the first add_OnPlcData.
        /// </summary>
        public _DJHPlcEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Same disposal sequence as the other providers: run the finalizer now and suppress the
        /// later automatic call.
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
                        _DJHPlcEvents_SinkHelper helper = (_DJHPlcEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class _IJHDataAccessEvents2_EventProvider : _IJHDataAccessEvents2_Event, IDisposable
    {
        /// <summary>
        /// Source for connection-point lookups of the data-access events, stored by the
        /// constructor.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the second data-access event interface. OnData and OnData2 subscriptions share
        /// this one connection point and sink list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Fixed interface identifier of the second data-access event interface, in 16-byte
            // form.
            Guid id = new Guid(new byte[] { 243, 51, 245, 123, 248, 4, 95, 73, 170, 199, 189, 164, 107, 186, 86, 134 });
            m_ConnectionPointContainer.FindConnectionPoint(ref id, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The sink created here has only the OnData delegate set, so its OnData2 method does
        /// nothing even though COM calls it as well.
        /// </summary>
        public void add_OnData([In] _IJHDataAccessEvents_OnDataEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IJHDataAccessEvents2_SinkHelper sinkHelper = new _IJHDataAccessEvents2_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnDataDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// When the last sink goes, the shared connection point is released. That can be an OnData
        /// or an OnData2 sink, since both kinds are counted together.
        /// </summary>
        public void remove_OnData([In] _IJHDataAccessEvents_OnDataEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IJHDataAccessEvents2_SinkHelper sinkHelper = (_IJHDataAccessEvents2_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnDataDelegate != null && sinkHelper.m_OnDataDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnData but stores the OnData2 delegate. Adding both kinds gives two
        /// sinks, each forwarding only its own event.
        /// </summary>
        public void add_OnData2([In] _IJHDataAccessEvents2_OnData2EventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IJHDataAccessEvents2_SinkHelper sinkHelper = new _IJHDataAccessEvents2_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnData2Delegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// The search skips OnData sinks because their OnData2 field is null. An OnData handler can
        /// never be removed through this method.
        /// </summary>
        public void remove_OnData2([In] _IJHDataAccessEvents2_OnData2EventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IJHDataAccessEvents2_SinkHelper sinkHelper = (_IJHDataAccessEvents2_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnData2Delegate != null && sinkHelper.m_OnData2Delegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only the cast happens here. The connection point stays null until a data handler is
        /// added.
        /// </summary>
        public _IJHDataAccessEvents2_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs the finalizer directly and then tells the garbage collector not to call it again.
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
                        _IJHDataAccessEvents2_SinkHelper helper = (_IJHDataAccessEvents2_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class _IJHDiagnosticsEvents_EventProvider : _IJHDiagnosticsEvents_Event, IDisposable
    {
        /// <summary>
        /// Source for connection-point lookups of the diagnostics events, stored by the
        /// constructor.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the diagnostics event connection point and creates the sink list. It is called
        /// again after the last handler is removed, since the connection point is then null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Fixed interface identifier of the diagnostics event interface, in 16-byte form.
            Guid id = new Guid(new byte[] { 150, 17, 47, 52, 218, 2, 38, 65, 162, 126, 238, 167, 15, 146, 8, 94 });
            m_ConnectionPointContainer.FindConnectionPoint(ref id, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Adds a separate sink per handler. Each one is advised on its own and receives every
        /// OnServiceFileCreated the component raises.
        /// </summary>
        public void add_OnServiceFileCreated([In] _IJHDiagnosticsEvents_OnServiceFileCreatedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IJHDiagnosticsEvents_SinkHelper sinkHelper = new _IJHDiagnosticsEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_OnServiceFileCreatedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Finds the first sink whose delegate equals handler and unadvises it. An unknown handler,
        /// or a call after full teardown, returns with no effect because of the null and count
        /// checks.
        /// </summary>
        public void remove_OnServiceFileCreated([In] _IJHDiagnosticsEvents_OnServiceFileCreatedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IJHDiagnosticsEvents_SinkHelper sinkHelper = (_IJHDiagnosticsEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnServiceFileCreatedDelegate != null && sinkHelper.m_OnServiceFileCreatedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Casts the container once. Failing casts surface here rather than at the first
        /// subscription.
        /// </summary>
        public _IJHDiagnosticsEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Finalizer runs immediately. SuppressFinalize stops the garbage collector from calling it
        /// a second time.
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
                        _IJHDiagnosticsEvents_SinkHelper helper = (_IJHDiagnosticsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
