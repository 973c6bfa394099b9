/*
 * Bridges COM connection-point events to .NET delegates. Each event provider keeps the source's
 * connection-point container and looks up one connection point on the first subscription. Every
 * add then creates a fresh sink helper, advises it, and stores it with its cookie in a list. The
 * COM source calls the interface methods on every advised sink, and each sink forwards only to the
 * single delegate it was given, ignoring callbacks it was not built for. Removing a handler
 * unadvises the matching sink; when the last sink goes, the connection point is released and both
 * it and the list are reset to null, so the next add starts over. All add and remove calls on one
 * provider are serialized by locking on the provider itself.
 */
namespace AlroNix {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;
    
    
    internal sealed partial class _DJHDataAccessEvents_EventProvider : _DJHDataAccessEvents_Event, IDisposable {
        
        /// <summary>
        /// The COM source passed to the constructor, cast to the container interface. It is kept
        /// for the provider's whole lifetime and never cleared, so Init can look the connection
        /// point up again after a full release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one entry per successful add: the sink together with its cookie. It is null before
        /// the first add and after the last remove, and Init always creates it together with
        /// m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value means there is no live connection. The add methods test it to decide
        /// whether Init must run, and the remove methods set it back to null when they release the
        /// last sink.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the outgoing interface identified by the GUID below
        /// and starts an empty sink list. Only the add methods call it, under the provider lock,
        /// and only while m_ConnectionPoint is null. If FindConnectionPoint throws, neither field
        /// is assigned, so m_ConnectionPoint stays null and the next add tries the lookup again.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The GUID is built from its raw bytes and names the outgoing interface. The
            // connection point found for it passes callbacks to sinks that implement that
            // interface.
            System.Guid tempGUID = new System.Guid(new byte[] { 200, 130, 249, 95, 216, 89, 80, 79, 175, 119, 183, 199, 31, 76, 93, 6 });
            // 
            // Find the connection point.
            // 
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            // 
            // Create the list of event sink helpers.
            // 
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one OnData handler. Each call advises a brand-new sink with its own cookie,
        /// even when the same delegate was added before, so adding a handler twice yields two sinks
        /// and two calls per event. The sink type has fields for more than one event, but only
        /// m_OnDataDelegate is set here.
        /// </summary>
        public void add_OnData(_DJHDataAccessEvents_OnDataEventHandler a) {
            // Locks on the provider so that Init, Advise and the list update happen as one step
            // against concurrent add and remove calls. The matching Exit sits in the finally
            // block, so the lock is released even when Advise throws.
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // If this is the first subscriber, then find the connectionpoint and set up the connection.
                // 
                if ((m_ConnectionPoint == null)) {
                    // This runs for the very first subscriber, and again after the last subscriber
                    // was removed, giving a fresh connection point and an empty list.
                    Init();
                }
                // 
                // Advise the connection point that we want to receive notifications on the given interface.
                // 
                _DJHDataAccessEvents_SinkHelper tempSinkHelper = new _DJHDataAccessEvents_SinkHelper();
                // The cookie starts at zero and is overwritten by Advise. It identifies this one
                // advisory connection among all the sinks on the same connection point.
                int dwCookie = 0;
                // Advise registers the sink with the source and returns its cookie. If Advise
                // throws, the sink is never added to the list, so there is no entry for remove to
                // unadvise.
                m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
                // The cookie is stored on the sink because Unadvise in the remove method needs
                // exactly this value to end this sink's connection.
                tempSinkHelper.m_dwCookie = dwCookie;
                tempSinkHelper.m_OnDataDelegate = a;
                // 
                // Save off the helper so that we can unhook events later.
                // 
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                // Exit pairs with the Enter above. It runs in finally so that a failing Init or
                // Advise cannot leave the provider locked.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes by searching the list for the first sink whose OnData delegate equals the
        /// one given. Sinks created for OnData2 have that field null and are skipped. A delegate
        /// that was never added, or a call while the list is null, changes nothing and throws
        /// nothing. Only one sink is removed per call, so a handler that was added twice needs two
        /// removes.
        /// </summary>
        public void remove_OnData(_DJHDataAccessEvents_OnDataEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // Make sure that we have some helper objects stored.
                // 
                if ((this.m_aEventSinkHelpers != null)) {
                    // 
                    // Cycle through all of the event sink helpers in order to find the right one to unadvise the connection 
                    // point on.
                    // 
                    int cEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    // The count was read before any removal. The loop breaks immediately after a
                    // RemoveAt, so the stale count is never used to index past the shortened list.
                    int i = 0;
                    for (
                    ; (i < cEventSinkHelpers); 
                    i = (i + 1)) {
                        // 
                        // Check to see if this event sink helper is the one that is no longer needed. Since we have a 
                        // multicast delegate behind each of these events, we should remove the helper for the delegate 
                        // that has no more subscribers.
                        // 
                        _DJHDataAccessEvents_SinkHelper tempSinkHelper = ((_DJHDataAccessEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Delegate Equals compares target and method, and for multicast delegates
                        // the whole invocation list. A new delegate created from the same instance
                        // method therefore matches the one that was added.
                        if (((tempSinkHelper.m_OnDataDelegate != null) 
                                    && tempSinkHelper.m_OnDataDelegate.Equals(a))) {
                            // 
                            // Remove this sink helper.
                            // 
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // 
                            // Unadvise the connection point for this sink helper.
                            // 
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // 
                            // If there are no more subscribers on any of the events that this connection handles, then release 
                            // the connection point.
                            // 
                            if ((cEventSinkHelpers > 1)) {
                                // The count still holds the size before RemoveAt. For example,
                                // with 3 sinks the count is 3 and 2 remain, so the connection
                                // stays open. Only when the count was 1 does control fall through
                                // to the release below.
                                break;
                            }
                            // Releases the runtime wrapper's reference to the connection point.
                            // The container field is left untouched, so a later add can find a new
                            // connection point through Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Clearing this field is what makes the next add call Init again
                            // instead of advising on a released object.
                            this.m_ConnectionPoint = null;
                            // 
                            // Null out the event sink helpers array so that it gets regenerated the next time someone 
                            // subscribes.
                            // 
                            this.m_aEventSinkHelpers = null;
                            // Leaves the loop because the list reference is now null and the count
                            // read earlier no longer describes anything.
                            break;
                        }
                    }
                }
            }
            finally {
                // Runs on every path out of the try block, including exceptions from Unadvise or
                // ReleaseComObject, so the lock is always released.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same flow as add_OnData but fills m_OnData2Delegate. OnData and OnData2
        /// subscriptions share one connection point and one list, so the connection lives as long
        /// as either event has a subscriber.
        /// </summary>
        public void add_OnData2(_DJHDataAccessEvents_OnData2EventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // If this is the first subscriber, then find the connectionpoint and set up the connection.
                // 
                if ((m_ConnectionPoint == null)) {
                    // Runs only when no connection exists at all. An existing OnData subscription
                    // means the connection point is already set and is reused here.
                    Init();
                }
                // 
                // Advise the connection point that we want to receive notifications on the given interface.
                // 
                _DJHDataAccessEvents_SinkHelper tempSinkHelper = new _DJHDataAccessEvents_SinkHelper();
                int dwCookie = 0;
                // Each OnData2 sink gets its own advisory connection, separate from the OnData
                // sinks on the same connection point.
                m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
                tempSinkHelper.m_dwCookie = dwCookie;
                // Only this field is set. When the source raises the other event on this sink,
                // that callback finds its own field null.
                tempSinkHelper.m_OnData2Delegate = a;
                // 
                // Save off the helper so that we can unhook events later.
                // 
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                // Releases the provider lock taken at the start of this add, whether or not Advise
                // succeeded.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m_OnData2Delegate only. The release test counts every sink in the shared
        /// list, so removing the last OnData2 handler keeps the connection while any OnData sink
        /// remains. For example, with one sink of each kind the count is 2, and the loop breaks
        /// without releasing.
        /// </summary>
        public void remove_OnData2(_DJHDataAccessEvents_OnData2EventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // Make sure that we have some helper objects stored.
                // 
                if ((this.m_aEventSinkHelpers != null)) {
                    // 
                    // Cycle through all of the event sink helpers in order to find the right one to unadvise the connection 
                    // point on.
                    // 
                    int cEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    // The loop index starts at the oldest sink, so when a handler was added more
                    // than once, the earliest registration is the one removed.
                    int i = 0;
                    for (
                    ; (i < cEventSinkHelpers); 
                    i = (i + 1)) {
                        // 
                        // Check to see if this event sink helper is the one that is no longer needed. Since we have a 
                        // multicast delegate behind each of these events, we should remove the helper for the delegate 
                        // that has no more subscribers.
                        // 
                        _DJHDataAccessEvents_SinkHelper tempSinkHelper = ((_DJHDataAccessEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Sinks built for OnData have a null m_OnData2Delegate and fail this test,
                        // so an OnData handler can never be removed through this method.
                        if (((tempSinkHelper.m_OnData2Delegate != null) 
                                    && tempSinkHelper.m_OnData2Delegate.Equals(a))) {
                            // 
                            // Remove this sink helper.
                            // 
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // 
                            // Unadvise the connection point for this sink helper.
                            // 
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // 
                            // If there are no more subscribers on any of the events that this connection handles, then release 
                            // the connection point.
                            // 
                            if ((cEventSinkHelpers > 1)) {
                                // With other sinks still in the list, the connection point must
                                // stay alive for them, so only this sink's connection has been
                                // ended.
                                break;
                            }
                            // This is reached only when this sink was the last one, so no advised
                            // sink still depends on the connection point.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // 
                            // Null out the event sink helpers array so that it gets regenerated the next time someone 
                            // subscribes.
                            // 
                            this.m_aEventSinkHelpers = null;
                            // Stops the search after the one matching sink has been handled,
                            // whether the connection was kept or released.
                            break;
                        }
                    }
                }
            }
            finally {
                // Always pairs with the Enter at the top of this method.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Takes the COM source object and casts it to the container interface. A source that does
        /// not implement that interface makes the cast fail here, before any subscription. No
        /// connection point is looked up until the first add.
        /// </summary>
        public _DJHDataAccessEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls Finalize directly and then GC.SuppressFinalize, so the garbage collector does not
        /// call the finalizer again for this object.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if ((this.m_ConnectionPoint != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _DJHDataAccessEvents_SinkHelper helper = ((_DJHDataAccessEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// This object is handed to Advise as the COM sink. FHidden keeps the type out of type library
    /// listings, and ClassInterfaceType.None means COM sees only the implemented event interface,
    /// not a generated class interface. Each instance serves one subscription and forwards only to
    /// the delegate stored in it.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DJHAxesPositionStreamingEvents_SinkHelper : _DJHAxesPositionStreamingEvents {
        
        /// <summary>
        /// Set by the provider right after Advise returns. It stays null until then, and while it
        /// is null the callback does nothing.
        /// </summary>
        public _DJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler m_OnAxesPositionsAvailableDelegate;
        
        /// <summary>
        /// The cookie from Advise, zero until Advise returns. The provider passes it to Unadvise
        /// when this sink's handler is removed.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM source for each notification and forwarded with no arguments. A null
        /// delegate makes the call return quietly instead of throwing. Any exception from the
        /// handler is not caught here.
        /// </summary>
        public void OnAxesPositionsAvailable() {
            if ((this.m_OnAxesPositionsAvailableDelegate != null)) {
                this.m_OnAxesPositionsAvailableDelegate();
            }
            else {
                // A sink whose delegate is null simply ignores the notification. This happens
                // between Advise and the assignment of the delegate.
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates sinks. The cookie starts at zero and the
        /// delegate at null until the provider fills them in.
        /// </summary>
        internal _DJHAxesPositionStreamingEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnAxesPositionsAvailableDelegate = null;
        }
    }
    
    internal sealed partial class _DJHAxesPositionStreamingEvents_EventProvider : _DJHAxesPositionStreamingEvents_Event, IDisposable {
        
        /// <summary>
        /// Works the same way as the data access provider, for the axes position streaming
        /// interface, which has a single event. This field holds the container for the lifetime of
        /// the provider.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One entry per OnAxesPositionsAvailable subscription. It is null whenever no subscription
        /// is active.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Non-null exactly while at least one sink is advised, or after an add has called Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the streaming connection point by its fixed GUID and creates an empty list. Called
        /// from the add method only, under the lock, when no connection exists.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The GUID names the outgoing interface that
            // _DJHAxesPositionStreamingEvents_SinkHelper implements. The sinks advised on this
            // connection point are of that type.
            System.Guid tempGUID = new System.Guid(new byte[] { 58, 234, 162, 29, 169, 242, 178, 76, 162, 83, 99, 21, 30, 202, 19, 250 });
            // 
            // Find the connection point.
            // 
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            // 
            // Create the list of event sink helpers.
            // 
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every add creates a separate sink and a separate advisory connection. With two handlers,
        /// the source calls OnAxesPositionsAvailable twice per notification, once on each sink, and
        /// each call invokes its own delegate.
        /// </summary>
        public void add_OnAxesPositionsAvailable(_DJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler a) {
            // Serializes this add against every other add and remove on the same provider, because
            // they all touch the same two fields.
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // If this is the first subscriber, then find the connectionpoint and set up the connection.
                // 
                if ((m_ConnectionPoint == null)) {
                    // Runs for the first subscriber, or after a remove released the connection and
                    // cleared both fields.
                    Init();
                }
                // 
                // Advise the connection point that we want to receive notifications on the given interface.
                // 
                _DJHAxesPositionStreamingEvents_SinkHelper tempSinkHelper = new _DJHAxesPositionStreamingEvents_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, the finally block still releases the lock, and no entry is
                // added to the list.
                m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
                tempSinkHelper.m_dwCookie = dwCookie;
                // Assigned after Advise. A notification arriving in between finds the delegate
                // null and is dropped by the sink's null check.
                tempSinkHelper.m_OnAxesPositionsAvailableDelegate = a;
                // 
                // Save off the helper so that we can unhook events later.
                // 
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                // The lock is released here on every path out of this add.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose delegate equals the argument. Nothing happens if the list
        /// is null or no sink matches. Releasing the connection point happens only when the removed
        /// sink was the only one.
        /// </summary>
        public void remove_OnAxesPositionsAvailable(_DJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // Make sure that we have some helper objects stored.
                // 
                if ((this.m_aEventSinkHelpers != null)) {
                    // 
                    // Cycle through all of the event sink helpers in order to find the right one to unadvise the connection 
                    // point on.
                    // 
                    int cEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    // The search goes from the oldest sink to the newest and stops at the first
                    // match.
                    int i = 0;
                    for (
                    ; (i < cEventSinkHelpers); 
                    i = (i + 1)) {
                        // 
                        // Check to see if this event sink helper is the one that is no longer needed. Since we have a 
                        // multicast delegate behind each of these events, we should remove the helper for the delegate 
                        // that has no more subscribers.
                        // 
                        _DJHAxesPositionStreamingEvents_SinkHelper tempSinkHelper = ((_DJHAxesPositionStreamingEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // A sink whose delegate is still null cannot match any argument, so it is
                        // never removed by this search.
                        if (((tempSinkHelper.m_OnAxesPositionsAvailableDelegate != null) 
                                    && tempSinkHelper.m_OnAxesPositionsAvailableDelegate.Equals(a))) {
                            // 
                            // Remove this sink helper.
                            // 
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // 
                            // Unadvise the connection point for this sink helper.
                            // 
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // 
                            // If there are no more subscribers on any of the events that this connection handles, then release 
                            // the connection point.
                            // 
                            if ((cEventSinkHelpers > 1)) {
                                // Example: with two streaming handlers the count is 2, so after
                                // removing one sink, one remains and the connection is kept.
                                break;
                            }
                            // Reached when the count was 1. The only sink has just been unadvised,
                            // so the connection point has no remaining users in this provider.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // 
                            // Null out the event sink helpers array so that it gets regenerated the next time someone 
                            // subscribes.
                            // 
                            this.m_aEventSinkHelpers = null;
                            // The search ends once the matching sink has been handled.
                            break;
                        }
                    }
                }
            }
            finally {
                // Always releases the lock taken at the start of this remove.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Casts the streaming source to the container interface. The connection point itself is
        /// not looked up until the first handler is added.
        /// </summary>
        public _DJHAxesPositionStreamingEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls Finalize directly, then suppresses finalization so it is not invoked a second time
        /// by the garbage collector.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if ((this.m_ConnectionPoint != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _DJHAxesPositionStreamingEvents_SinkHelper helper = ((_DJHAxesPositionStreamingEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A single sink type implements all six automatic-mode callbacks, but the provider fills
    /// exactly one delegate field per instance. Every sink advised on the connection point receives
    /// every callback, so a sink built for OnToolChanged is also called for OnProgramChanged and
    /// returns without effect because that delegate is null.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DJHAutomaticEvents_SinkHelper : _DJHAutomaticEvents {
        
        /// <summary>
        /// Only one of these six delegate fields is non-null in a given instance. Which one depends
        /// on the add method that created the sink.
        /// </summary>
        public _DJHAutomaticEvents_OnProgramStatusChangedEventHandler m_OnProgramStatusChangedDelegate;
        
        public _DJHAutomaticEvents_OnDncModeChangedEventHandler m_OnDncModeChangedDelegate;
        
        public _DJHAutomaticEvents_OnExecutionMessageEventHandler m_OnExecutionMessageDelegate;
        
        public _DJHAutomaticEvents_OnProgramChangedEventHandler m_OnProgramChangedDelegate;
        
        public _DJHAutomaticEvents_OnToolChangedEventHandler m_OnToolChangedDelegate;
        
        public _DJHAutomaticEvents_OnExecutionModeChangedEventHandler m_OnExecutionModeChangedDelegate;
        
        /// <summary>
        /// The cookie from Advise for this sink. It is zero until the provider stores the value
        /// that Advise returned.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the program event value unchanged to the status handler, or does nothing if
        /// this sink was built for another event.
        /// </summary>
        public void OnProgramStatusChanged(DNC_EVT_PROGRAM pEvent) {
            if ((this.m_OnProgramStatusChangedDelegate != null)) {
                this.m_OnProgramStatusChangedDelegate(pEvent);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Forwards the new mode value. The call is a no-op on sinks created for the other five
        /// events.
        /// </summary>
        public void OnDncModeChanged(DNC_MODE pMode) {
            if ((this.m_OnDncModeChangedDelegate != null)) {
                this.m_OnDncModeChangedDelegate(pMode);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Forwards Value, the untyped ValuesAttached object and MessageText as received.
        /// ValuesAttached is passed through as object with no conversion, so handlers must check
        /// its runtime type themselves.
        /// </summary>
        public void OnExecutionMessage(int Value, object ValuesAttached, string MessageText) {
            if ((this.m_OnExecutionMessageDelegate != null)) {
                this.m_OnExecutionMessageDelegate(Value, ValuesAttached, MessageText);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Passes the channel handle, the time stamp and the program path through in the same order
        /// as they arrive. There is no filtering by channel at this level.
        /// </summary>
        public void OnProgramChanged(int hChannel, System.DateTime dateTime, string bstrProgramPath) {
            if ((this.m_OnProgramChangedDelegate != null)) {
                this.m_OnProgramChangedDelegate(hChannel, dateTime, bstrProgramPath);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Passes the new tool id before the old one, matching the order of the delegate's
        /// parameters, followed by the channel and the time stamp in the positions shown.
        /// </summary>
        public void OnToolChanged(int hChannel, IJHToolId pNew, IJHToolId pOld, System.DateTime dateTime) {
            if ((this.m_OnToolChangedDelegate != null)) {
                this.m_OnToolChangedDelegate(hChannel, pNew, pOld, dateTime);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Forwards the channel handle and the new execution mode. As with every callback here, a
        /// null delegate means the call is silently ignored.
        /// </summary>
        public void OnExecutionModeChanged(int hChannel, DNC_EXEC_MODE mode) {
            if ((this.m_OnExecutionModeChangedDelegate != null)) {
                this.m_OnExecutionModeChangedDelegate(hChannel, mode);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Starts with a zero cookie and all six delegates null. The provider then sets the cookie
        /// and exactly one delegate after Advise returns.
        /// </summary>
        internal _DJHAutomaticEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnProgramStatusChangedDelegate = null;
            this.m_OnDncModeChangedDelegate = null;
            this.m_OnExecutionMessageDelegate = null;
            this.m_OnProgramChangedDelegate = null;
            this.m_OnToolChangedDelegate = null;
            this.m_OnExecutionModeChangedDelegate = null;
        }
    }
    
    internal sealed partial class _DJHAutomaticEvents_EventProvider : _DJHAutomaticEvents_Event, IDisposable {
        
        /// <summary>
        /// Provider for the six automatic-mode events. All six share one connection point and one
        /// sink list, so the connection stays open while any one of them has a subscriber.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sinks for all six events are kept in this one list. Each entry can be told apart only by
        /// which of its delegate fields is set.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Shared by all six events. It is released only when the last sink of any kind is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the automatic-events connection point by its GUID and creates the empty shared
        /// list. Called only from an add method, under the lock.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The GUID names the interface that _DJHAutomaticEvents_SinkHelper implements, so the
            // sinks created by the add methods can be advised on the connection point found.
            System.Guid tempGUID = new System.Guid(new byte[] { 17, 7, 108, 151, 244, 87, 251, 64, 159, 96, 142, 232, 34, 231, 18, 137 });
            // 
            // Find the connection point.
            // 
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            // 
            // Create the list of event sink helpers.
            // 
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Example: subscribing handlers to OnProgramStatusChanged and OnToolChanged creates two
        /// sinks. When the source raises OnToolChanged, both sinks are called; the first returns
        /// because its tool delegate is null, and the second invokes its handler.
        /// </summary>
        public void add_OnProgramStatusChanged(_DJHAutomaticEvents_OnProgramStatusChangedEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // If this is the first subscriber, then find the connectionpoint and set up the connection.
                // 
                if ((m_ConnectionPoint == null)) {
                    // Runs only if no automatic-mode event has a subscriber yet. Otherwise the
                    // existing connection point is reused.
                    Init();
                }
                // 
                // Advise the connection point that we want to receive notifications on the given interface.
                // 
                _DJHAutomaticEvents_SinkHelper tempSinkHelper = new _DJHAutomaticEvents_SinkHelper();
                // The cookie is per sink, so this subscription can be ended later without touching
                // sinks for the other five events.
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
                tempSinkHelper.m_dwCookie = dwCookie;
                // Set after Advise. A status change raised before this line reaches the sink with
                // a null delegate and is dropped.
                tempSinkHelper.m_OnProgramStatusChangedDelegate = a;
                // 
                // Save off the helper so that we can unhook events later.
                // 
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                // Releases the lock on the success path and when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Searches for the first sink whose m_OnProgramStatusChangedDelegate equals the argument;
        /// sinks for the other five events have null there and are skipped. Example: with sinks for
        /// status, mode and tool, removing the status handler sees a count of 3, removes and
        /// unadvises that sink, and breaks, leaving the connection point alive.
        /// </summary>
        public void remove_OnProgramStatusChanged(_DJHAutomaticEvents_OnProgramStatusChangedEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // Make sure that we have some helper objects stored.
                // 
                if ((this.m_aEventSinkHelpers != null)) {
                    // 
                    // Cycle through all of the event sink helpers in order to find the right one to unadvise the connection 
                    // point on.
                    // 
                    int cEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    // This count includes sinks for all six events, not only status sinks. That is
                    // why one remaining sink of any kind keeps the connection open.
                    int i = 0;
                    for (
                    ; (i < cEventSinkHelpers); 
                    i = (i + 1)) {
                        // 
                        // Check to see if this event sink helper is the one that is no longer needed. Since we have a 
                        // multicast delegate behind each of these events, we should remove the helper for the delegate 
                        // that has no more subscribers.
                        // 
                        _DJHAutomaticEvents_SinkHelper tempSinkHelper = ((_DJHAutomaticEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((tempSinkHelper.m_OnProgramStatusChangedDelegate != null) 
                                    && tempSinkHelper.m_OnProgramStatusChangedDelegate.Equals(a))) {
                            // 
                            // Remove this sink helper.
                            // 
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // 
                            // Unadvise the connection point for this sink helper.
                            // 
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // 
                            // If there are no more subscribers on any of the events that this connection handles, then release 
                            // the connection point.
                            // 
                            if ((cEventSinkHelpers > 1)) {
                                // Other sinks remain in the shared list, possibly for different
                                // events, so the connection point must not be released.
                                break;
                            }
                            // Reached only when the removed status sink was the last sink of any
                            // kind on this provider.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // 
                            // Null out the event sink helpers array so that it gets regenerated the next time someone 
                            // subscribes.
                            // 
                            this.m_aEventSinkHelpers = null;
                            // Ends the search after the one matching sink has been handled.
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same flow as the status subscription, filling m_OnDncModeChangedDelegate. The new sink
        /// is added to the shared list next to sinks for the other events.
        /// </summary>
        public void add_OnDncModeChanged(_DJHAutomaticEvents_OnDncModeChangedEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // If this is the first subscriber, then find the connectionpoint and set up the connection.
                // 
                if ((m_ConnectionPoint == null)) {
                    // The connection point is created here only if no automatic-mode event
                    // currently has a subscriber.
                    Init();
                }
                // 
                // Advise the connection point that we want to receive notifications on the given interface.
                // 
                _DJHAutomaticEvents_SinkHelper tempSinkHelper = new _DJHAutomaticEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
                tempSinkHelper.m_dwCookie = dwCookie;
                // The other five delegate fields stay null, so this sink reacts only to
                // OnDncModeChanged.
                tempSinkHelper.m_OnDncModeChangedDelegate = a;
                // 
                // Save off the helper so that we can unhook events later.
                // 
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first mode sink whose delegate equals the argument. A call with a handler
        /// that was never added leaves everything as it was.
        /// </summary>
        public void remove_OnDncModeChanged(_DJHAutomaticEvents_OnDncModeChangedEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // Make sure that we have some helper objects stored.
                // 
                if ((this.m_aEventSinkHelpers != null)) {
                    // 
                    // Cycle through all of the event sink helpers in order to find the right one to unadvise the connection 
                    // point on.
                    // 
                    int cEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    // Mode sinks are found by scanning the whole shared list, so the search time
                    // grows with the number of subscriptions to all six events.
                    int i = 0;
                    for (
                    ; (i < cEventSinkHelpers); 
                    i = (i + 1)) {
                        // 
                        // Check to see if this event sink helper is the one that is no longer needed. Since we have a 
                        // multicast delegate behind each of these events, we should remove the helper for the delegate 
                        // that has no more subscribers.
                        // 
                        _DJHAutomaticEvents_SinkHelper tempSinkHelper = ((_DJHAutomaticEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only the mode field is tested, so a delegate that is also registered for
                        // another event is removed here only from its mode sink.
                        if (((tempSinkHelper.m_OnDncModeChangedDelegate != null) 
                                    && tempSinkHelper.m_OnDncModeChangedDelegate.Equals(a))) {
                            // 
                            // Remove this sink helper.
                            // 
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // 
                            // Unadvise the connection point for this sink helper.
                            // 
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // 
                            // If there are no more subscribers on any of the events that this connection handles, then release 
                            // the connection point.
                            // 
                            if ((cEventSinkHelpers > 1)) {
                                // Example: if the only other sink is for OnToolChanged, the count
                                // is 2, so the connection is kept and the tool handler keeps
                                // receiving events.
                                break;
                            }
                            // Only the last sink of any kind releases the shared connection point.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // 
                            // Null out the event sink helpers array so that it gets regenerated the next time someone 
                            // subscribes.
                            // 
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an execution message handler through its own sink and cookie on the shared
        /// connection point.
        /// </summary>
        public void add_OnExecutionMessage(_DJHAutomaticEvents_OnExecutionMessageEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // If this is the first subscriber, then find the connectionpoint and set up the connection.
                // 
                if ((m_ConnectionPoint == null)) {
                    // This Init call sets up the connection only when no automatic-mode event has
                    // a subscriber.
                    Init();
                }
                // 
                // Advise the connection point that we want to receive notifications on the given interface.
                // 
                _DJHAutomaticEvents_SinkHelper tempSinkHelper = new _DJHAutomaticEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
                tempSinkHelper.m_dwCookie = dwCookie;
                // Only the message delegate is filled; the other callbacks on this sink return
                // without doing anything.
                tempSinkHelper.m_OnExecutionMessageDelegate = a;
                // 
                // Save off the helper so that we can unhook events later.
                // 
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds and unadvises the first sink whose message delegate equals the argument. The
        /// connection is released only if that sink was the only entry in the list.
        /// </summary>
        public void remove_OnExecutionMessage(_DJHAutomaticEvents_OnExecutionMessageEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // Make sure that we have some helper objects stored.
                // 
                if ((this.m_aEventSinkHelpers != null)) {
                    // 
                    // Cycle through all of the event sink helpers in order to find the right one to unadvise the connection 
                    // point on.
                    // 
                    int cEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    // The scan starts at the oldest entry, so with duplicate registrations the
                    // earliest one is removed first.
                    int i = 0;
                    for (
                    ; (i < cEventSinkHelpers); 
                    i = (i + 1)) {
                        // 
                        // Check to see if this event sink helper is the one that is no longer needed. Since we have a 
                        // multicast delegate behind each of these events, we should remove the helper for the delegate 
                        // that has no more subscribers.
                        // 
                        _DJHAutomaticEvents_SinkHelper tempSinkHelper = ((_DJHAutomaticEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Sinks built for the other events fail the null test and are passed over.
                        if (((tempSinkHelper.m_OnExecutionMessageDelegate != null) 
                                    && tempSinkHelper.m_OnExecutionMessageDelegate.Equals(a))) {
                            // 
                            // Remove this sink helper.
                            // 
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // 
                            // Unadvise the connection point for this sink helper.
                            // 
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // 
                            // If there are no more subscribers on any of the events that this connection handles, then release 
                            // the connection point.
                            // 
                            if ((cEventSinkHelpers > 1)) {
                                // Some sink of another kind, or another message sink, is still
                                // registered, so the connection point stays open.
                                break;
                            }
                            // The list held only this sink, so the shared connection point is now
                            // released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // 
                            // Null out the event sink helpers array so that it gets regenerated the next time someone 
                            // subscribes.
                            // 
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a program-change handler. Like every add here, it advises a new sink even
        /// when the same delegate is already registered.
        /// </summary>
        public void add_OnProgramChanged(_DJHAutomaticEvents_OnProgramChangedEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // If this is the first subscriber, then find the connectionpoint and set up the connection.
                // 
                if ((m_ConnectionPoint == null)) {
                    // Sets up the connection only when none exists for this provider.
                    Init();
                }
                // 
                // Advise the connection point that we want to receive notifications on the given interface.
                // 
                _DJHAutomaticEvents_SinkHelper tempSinkHelper = new _DJHAutomaticEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
                tempSinkHelper.m_dwCookie = dwCookie;
                // The delegate is stored after Advise has returned and the cookie has been
                // recorded.
                tempSinkHelper.m_OnProgramChangedDelegate = a;
                // 
                // Save off the helper so that we can unhook events later.
                // 
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose program-change delegate equals the argument, ending only
        /// that sink's advisory connection.
        /// </summary>
        public void remove_OnProgramChanged(_DJHAutomaticEvents_OnProgramChangedEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // Make sure that we have some helper objects stored.
                // 
                if ((this.m_aEventSinkHelpers != null)) {
                    // 
                    // Cycle through all of the event sink helpers in order to find the right one to unadvise the connection 
                    // point on.
                    // 
                    int cEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    // The count covers every sink in the shared list, whichever event it was
                    // created for.
                    int i = 0;
                    for (
                    ; (i < cEventSinkHelpers); 
                    i = (i + 1)) {
                        // 
                        // Check to see if this event sink helper is the one that is no longer needed. Since we have a 
                        // multicast delegate behind each of these events, we should remove the helper for the delegate 
                        // that has no more subscribers.
                        // 
                        _DJHAutomaticEvents_SinkHelper tempSinkHelper = ((_DJHAutomaticEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The null check skips sinks for other events before Equals is called on
                        // this field.
                        if (((tempSinkHelper.m_OnProgramChangedDelegate != null) 
                                    && tempSinkHelper.m_OnProgramChangedDelegate.Equals(a))) {
                            // 
                            // Remove this sink helper.
                            // 
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // 
                            // Unadvise the connection point for this sink helper.
                            // 
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // 
                            // If there are no more subscribers on any of the events that this connection handles, then release 
                            // the connection point.
                            // 
                            if ((cEventSinkHelpers > 1)) {
                                // Breaking here ends both the search and this removal, leaving the
                                // connection in place for the remaining sinks.
                                break;
                            }
                            // Reached only when the count was 1, meaning this program-change sink
                            // was the last registered sink.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // 
                            // Null out the event sink helpers array so that it gets regenerated the next time someone 
                            // subscribes.
                            // 
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a tool-change handler through a dedicated sink. The handler receives the
        /// channel, the new and old tool ids, and a time stamp.
        /// </summary>
        public void add_OnToolChanged(_DJHAutomaticEvents_OnToolChangedEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // If this is the first subscriber, then find the connectionpoint and set up the connection.
                // 
                if ((m_ConnectionPoint == null)) {
                    // No connection exists yet, or the last one was released, so a new one is
                    // looked up through the container.
                    Init();
                }
                // 
                // Advise the connection point that we want to receive notifications on the given interface.
                // 
                _DJHAutomaticEvents_SinkHelper tempSinkHelper = new _DJHAutomaticEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
                tempSinkHelper.m_dwCookie = dwCookie;
                // Only the tool delegate is set, so this sink ignores the other five
                // automatic-mode callbacks.
                tempSinkHelper.m_OnToolChangedDelegate = a;
                // 
                // Save off the helper so that we can unhook events later.
                // 
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose tool delegate equals the argument. Nothing changes if no
        /// such sink exists or the list is null.
        /// </summary>
        public void remove_OnToolChanged(_DJHAutomaticEvents_OnToolChangedEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // Make sure that we have some helper objects stored.
                // 
                if ((this.m_aEventSinkHelpers != null)) {
                    // 
                    // Cycle through all of the event sink helpers in order to find the right one to unadvise the connection 
                    // point on.
                    // 
                    int cEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    // After a full release the list is null and the outer check skips this loop
                    // entirely.
                    int i = 0;
                    for (
                    ; (i < cEventSinkHelpers); 
                    i = (i + 1)) {
                        // 
                        // Check to see if this event sink helper is the one that is no longer needed. Since we have a 
                        // multicast delegate behind each of these events, we should remove the helper for the delegate 
                        // that has no more subscribers.
                        // 
                        _DJHAutomaticEvents_SinkHelper tempSinkHelper = ((_DJHAutomaticEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // A sink is matched by delegate equality alone; the cookie is read from
                        // the matched sink for the Unadvise call.
                        if (((tempSinkHelper.m_OnToolChangedDelegate != null) 
                                    && tempSinkHelper.m_OnToolChangedDelegate.Equals(a))) {
                            // 
                            // Remove this sink helper.
                            // 
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // 
                            // Unadvise the connection point for this sink helper.
                            // 
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // 
                            // If there are no more subscribers on any of the events that this connection handles, then release 
                            // the connection point.
                            // 
                            if ((cEventSinkHelpers > 1)) {
                                // Example: with one tool sink and one execution-mode sink, the
                                // count is 2, so removing the tool handler keeps the connection
                                // for the mode handler.
                                break;
                            }
                            // Reached only when the tool sink was the only registered sink, so the
                            // shared connection point is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // 
                            // Null out the event sink helpers array so that it gets regenerated the next time someone 
                            // subscribes.
                            // 
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an execution-mode handler, which receives the channel handle and the new mode
        /// through its own sink.
        /// </summary>
        public void add_OnExecutionModeChanged(_DJHAutomaticEvents_OnExecutionModeChangedEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // If this is the first subscriber, then find the connectionpoint and set up the connection.
                // 
                if ((m_ConnectionPoint == null)) {
                    // Runs only for the first automatic-mode subscription on this provider, or the
                    // first one after a full release.
                    Init();
                }
                // 
                // Advise the connection point that we want to receive notifications on the given interface.
                // 
                _DJHAutomaticEvents_SinkHelper tempSinkHelper = new _DJHAutomaticEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
                tempSinkHelper.m_dwCookie = dwCookie;
                // Only the execution-mode delegate is filled; the other five callbacks return
                // without action on this sink.
                tempSinkHelper.m_OnExecutionModeChangedDelegate = a;
                // 
                // Save off the helper so that we can unhook events later.
                // 
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose execution-mode delegate equals the argument and releases
        /// the connection only if it was the last sink of any kind.
        /// </summary>
        public void remove_OnExecutionModeChanged(_DJHAutomaticEvents_OnExecutionModeChangedEventHandler a) {
            System.Threading.Monitor.Enter(this);
            try {
                // 
                // Make sure that we have some helper objects stored.
                // 
                if ((this.m_aEventSinkHelpers != null)) {
                    // 
                    // Cycle through all of the event sink helpers in order to find the right one to unadvise the connection 
                    // point on.
                    // 
                    int cEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    // The count is captured before removal so the release test below can compare
                    // it with 1.
                    int i = 0;
                    for (
                    ; (i < cEventSinkHelpers); 
                    i = (i + 1)) {
                        // 
                        // Check to see if this event sink helper is the one that is no longer needed. Since we have a 
                        // multicast delegate behind each of these events, we should remove the helper for the delegate 
                        // that has no more subscribers.
                        // 
                        _DJHAutomaticEvents_SinkHelper tempSinkHelper = ((_DJHAutomaticEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only the execution-mode field is compared, so handlers for other events
                        // are never removed by this method.
                        if (((tempSinkHelper.m_OnExecutionModeChangedDelegate != null) 
                                    && tempSinkHelper.m_OnExecutionModeChangedDelegate.Equals(a))) {
                            // 
                            // Remove this sink helper.
                            // 
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // 
                            // Unadvise the connection point for this sink helper.
                            // 
                            this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // 
                            // If there are no more subscribers on any of the events that this connection handles, then release 
                            // the connection point.
                            // 
                            if ((cEventSinkHelpers > 1)) {
                                // Any remaining sink, whatever event it serves, keeps the shared
                                // connection point alive.
                                break;
                            }
                            // The list held only this sink, so the connection point is released
                            // and both fields are cleared below.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // 
                            // Null out the event sink helpers array so that it gets regenerated the next time someone 
                            // subscribes.
                            // 
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Casts the source to the container interface. All six automatic-mode events are later
        /// looked up through this one container.
        /// </summary>
        public _DJHAutomaticEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls Finalize directly, then suppresses finalization so the garbage collector does not
        /// call it again for this provider.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if ((this.m_ConnectionPoint != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _DJHAutomaticEvents_SinkHelper helper = ((_DJHAutomaticEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for the test interface with three callbacks. Each callback forwards to its own delegate
    /// field and does nothing while that field is null, so one instance can carry any combination
    /// of the three handlers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IJHTestEvents_SinkHelper : _IJHTestEvents {
        
        /// <summary>
        /// Called with no arguments when the source raises the keyboard unlock request. It stays
        /// null until a handler is assigned.
        /// </summary>
        public _IJHTestEvents_OnRequestUnlockKeyboardEventHandler m_OnRequestUnlockKeyboardDelegate;
        
        /// <summary>
        /// Receives the old and new process names as strings, in that order.
        /// </summary>
        public _IJHTestEvents_OnGuiProcessStateChangedEventHandler m_OnGuiProcessStateChangedDelegate;
        
        /// <summary>
        /// Receives only the name of the process that now has focus.
        /// </summary>
        public _IJHTestEvents_OnGuiProcessGotFocusEventHandler m_OnGuiProcessGotFocusDelegate;
        
        /// <summary>
        /// The cookie from Advise, zero until it is assigned; it is needed to unadvise this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the unlock request with no data. A null delegate makes the callback a no-op.
        /// </summary>
        public void OnRequestUnlockKeyboard() {
            if ((this.m_OnRequestUnlockKeyboardDelegate != null)) {
                this.m_OnRequestUnlockKeyboardDelegate();
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Passes the old and new process names through unchanged and in the same order.
        /// </summary>
        public void OnGuiProcessStateChanged(string bstrOldProcess, string bstrNewProcess) {
            if ((this.m_OnGuiProcessStateChangedDelegate != null)) {
                this.m_OnGuiProcessStateChangedDelegate(bstrOldProcess, bstrNewProcess);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Forwards the focused process name. If no handler is set, the notification is ignored.
        /// </summary>
        public void OnGuiProcessGotFocus(string bstrNewProcess) {
            if ((this.m_OnGuiProcessGotFocusDelegate != null)) {
                this.m_OnGuiProcessGotFocusDelegate(bstrNewProcess);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Internal, so sinks are created only inside this assembly. The cookie starts at zero and
        /// all three delegates at null until they are assigned.
        /// </summary>
        internal _IJHTestEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnRequestUnlockKeyboardDelegate = null;
            this.m_OnGuiProcessStateChangedDelegate = null;
            this.m_OnGuiProcessGotFocusDelegate = null;
        }
    }
}
