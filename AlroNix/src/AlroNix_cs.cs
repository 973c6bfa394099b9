/*
 * Bridges COM connection-point events from the control component to .NET delegates. Each event
 * provider keeps the component's connection-point container. On the first subscription it looks up
 * one connection point by interface ID and keeps it together with a list of sink helpers. Every
 * add creates a new helper, registers it with Advise, stores the returned cookie and the handler
 * in it, and appends it to the list; the component then calls the helper's interface methods,
 * which forward to the stored delegate when it is set. Removing a handler finds the first helper
 * holding an equal delegate and unregisters it by cookie; if it was the last helper, the
 * connection point is released so the next add starts over, and every add and remove locks on the
 * provider instance.
 */
namespace AlroNix
{
    
    
    internal sealed partial class _IJHTestEvents_EventProvider : _IJHTestEvents_Event, System.IDisposable
	{
	    // Fields
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers currently advised on m_ConnectionPoint, one per add call. Init creates it
		/// together with the connection point, and the remove methods clear both together when the
		/// last helper goes.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Connection point for the outgoing test-event interface, looked up lazily. Null means no
		/// handler is advised and the next add must run Init first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		// Methods
		private void Init()
		{
			// Builds the interface ID from 16 bytes through the Guid(byte[]) constructor, which
			// reads the first three GUID fields little-endian, so the bytes do not appear in the
			// order of the usual hyphenated text form.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ReturnValue = null;
			System.Guid pUID = new System.Guid(new byte[] {
			    1, 
			    191, 
			    233, 
			    135, 
			    42, 
			    236, 
			    104, 
			    67, 
			    150, 
			    21, 
			    114, 
			    15, 
			    149, 
			    101, 
			    20, 
			    9
			});
			// FindConnectionPoint on the ComTypes interface is not PreserveSig, so a failing
			// HRESULT surfaces as an exception here, leaving m_ConnectionPoint null and the helper
			// list unchanged.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref pUID, out ReturnValue);
			this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(ReturnValue));
			// A fresh list is made whenever the connection point is acquired again, so helpers
			// from an earlier, released connection point are never mixed in.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Every call advises its own new sink helper, even for a delegate already added. Adding
		/// the same handler twice therefore runs it twice per event and needs two removes.
		/// </summary>
		public void add_OnRequestUnlockKeyboard(_IJHTestEvents_OnRequestUnlockKeyboardEventHandler EventSink)
		{
		    // Locking on this serializes all adds and removes on the provider, so Init runs once
		    // and the list and connection point change together.
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        // The connection point is null both before the first subscription and after the
		        // last handler was removed; either way it is looked up again.
		        if ((this.m_ConnectionPoint == null))
		        {
		            this.Init();
		        }
		        _IJHTestEvents_SinkHelper pSinkHelper = new _IJHTestEvents_SinkHelper();
		        int dwCookie = 0;
		        // Advise gives the component this helper as an event sink and returns the cookie
		        // for this registration. If Advise throws, nothing is added to the list and the
		        // finally block still releases the lock.
		        this.m_ConnectionPoint.Advise(((object)(pSinkHelper)), out dwCookie);
		        pSinkHelper.m_dwCookie = dwCookie;
		        // The delegate is assigned only after Advise returns, so an event arriving in
		        // between finds it null and the helper's null check drops that event.
		        pSinkHelper.m_OnRequestUnlockKeyboardDelegate = EventSink;
		        // Kept in the list so remove can find the helper by its delegate and unadvise it
		        // by its cookie.
		        this.m_aEventSinkHelpers.Add(((object)(pSinkHelper)));
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Unsubscribes the first helper whose unlock-keyboard delegate equals the given one.
		/// Helpers added for other events hold null in that field and are skipped. An unknown
		/// handler, or a call with nothing subscribed, changes nothing.
		/// </summary>
		public void remove_OnRequestUnlockKeyboard(_IJHTestEvents_OnRequestUnlockKeyboardEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        // Null when no connection point is held, so there is nothing to remove.
		        if ((this.m_aEventSinkHelpers != null))
		        {
		            int iIndex = 0;
		            // cnt is the count before any removal. The loop stops right after its single
		            // removal, so the index shift caused by RemoveAt never matters.
		            int cnt = this.m_aEventSinkHelpers.Count;
		            if ((0 < cnt))
		            {
		                do
		                {
		                    _IJHTestEvents_SinkHelper pSinkHelper = ((_IJHTestEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
		                    // Delegate.Equals compares target and method, so a new delegate built
		                    // from the same instance method matches the one that was added.
		                    if (((pSinkHelper.m_OnRequestUnlockKeyboardDelegate != null) 
		                                && (pSinkHelper.m_OnRequestUnlockKeyboardDelegate.Equals(EventSink) == true)))
		                    {
		                        this.m_aEventSinkHelpers.RemoveAt(iIndex);
		                        // The stored cookie tells the component which registration to
		                        // drop.
		                        this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
		                        // Other helpers are still registered, so the connection point
		                        // stays. Example: with helpers [A, B], removing A leaves [B]; cnt
		                        // was 2, so the loop stops here.
		                        if ((cnt > 1))
		                        {
		                            break;
		                        }
		                        // This was the only helper (cnt was 1), so the connection point's
		                        // wrapper is released and both fields are cleared, and the next
		                        // add calls Init. Example: removing B from [B] empties the list
		                        // and drops the connection point.
		                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
		                        this.m_ConnectionPoint = null;
		                        this.m_aEventSinkHelpers = null;
		                        break;
		                    }
		                    // No match at this index. After the last index the loop ends with
		                    // nothing changed.
		                    iIndex = (iIndex + 1);
		                }
		                while ((iIndex < cnt));
		            }
		        }
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Works like the keyboard add, but stores the handler in the helper's state-changed field,
		/// so this helper forwards only OnGuiProcessStateChanged calls.
		/// </summary>
		public void add_OnGuiProcessStateChanged(_IJHTestEvents_OnGuiProcessStateChangedEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_ConnectionPoint == null))
		        {
		            this.Init();
		        }
		        _IJHTestEvents_SinkHelper pSinkHelper = new _IJHTestEvents_SinkHelper();
		        int dwCookie = 0;
		        // Each subscription gets its own cookie, even when other helpers on this
		        // connection point already exist.
		        this.m_ConnectionPoint.Advise(((object)(pSinkHelper)), out dwCookie);
		        pSinkHelper.m_dwCookie = dwCookie;
		        pSinkHelper.m_OnGuiProcessStateChangedDelegate = EventSink;
		        this.m_aEventSinkHelpers.Add(((object)(pSinkHelper)));
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Matches only helpers added through add_OnGuiProcessStateChanged, because only those have
		/// this delegate field set.
		/// </summary>
		public void remove_OnGuiProcessStateChanged(_IJHTestEvents_OnGuiProcessStateChangedEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_aEventSinkHelpers != null))
		        {
		            int iIndex = 0;
		            int cnt = this.m_aEventSinkHelpers.Count;
		            if ((0 < cnt))
		            {
		                do
		                {
		                    _IJHTestEvents_SinkHelper pSinkHelper = ((_IJHTestEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
		                    if (((pSinkHelper.m_OnGuiProcessStateChangedDelegate != null) 
		                                && (pSinkHelper.m_OnGuiProcessStateChangedDelegate.Equals(EventSink) == true)))
		                    {
		                        this.m_aEventSinkHelpers.RemoveAt(iIndex);
		                        this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
		                        // Another subscription, for any of the three events, still uses
		                        // the shared connection point, so it is kept.
		                        if ((cnt > 1))
		                        {
		                            break;
		                        }
		                        // Removing the last subscription of any of the three events
		                        // releases the connection point shared by all of them.
		                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
		                        this.m_ConnectionPoint = null;
		                        this.m_aEventSinkHelpers = null;
		                        break;
		                    }
		                    iIndex = (iIndex + 1);
		                }
		                while ((iIndex < cnt));
		            }
		        }
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Subscribes a focus handler through a new helper whose only set delegate is the got-focus
		/// one.
		/// </summary>
		public void add_OnGuiProcessGotFocus(_IJHTestEvents_OnGuiProcessGotFocusEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_ConnectionPoint == null))
		        {
		            this.Init();
		        }
		        _IJHTestEvents_SinkHelper pSinkHelper = new _IJHTestEvents_SinkHelper();
		        int dwCookie = 0;
		        this.m_ConnectionPoint.Advise(((object)(pSinkHelper)), out dwCookie);
		        pSinkHelper.m_dwCookie = dwCookie;
		        pSinkHelper.m_OnGuiProcessGotFocusDelegate = EventSink;
		        this.m_aEventSinkHelpers.Add(((object)(pSinkHelper)));
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Removes only the first matching focus helper; a handler added twice stays subscribed
		/// once.
		/// </summary>
		public void remove_OnGuiProcessGotFocus(_IJHTestEvents_OnGuiProcessGotFocusEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_aEventSinkHelpers != null))
		        {
		            int iIndex = 0;
		            int cnt = this.m_aEventSinkHelpers.Count;
		            if ((0 < cnt))
		            {
		                do
		                {
		                    _IJHTestEvents_SinkHelper pSinkHelper = ((_IJHTestEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
		                    if (((pSinkHelper.m_OnGuiProcessGotFocusDelegate != null) 
		                                && (pSinkHelper.m_OnGuiProcessGotFocusDelegate.Equals(EventSink) == true)))
		                    {
		                        this.m_aEventSinkHelpers.RemoveAt(iIndex);
		                        this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
		                        if ((cnt > 1))
		                        {
		                            break;
		                        }
		                        // The list is set to null as well, so a later remove sees no
		                        // subscriptions until an add calls Init again.
		                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
		                        this.m_ConnectionPoint = null;
		                        this.m_aEventSinkHelpers = null;
		                        break;
		                    }
		                    iIndex = (iIndex + 1);
		                }
		                while ((iIndex < cnt));
		            }
		        }
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Only stores the container, and no connection point is looked up until the first add. The
		/// cast throws InvalidCastException if the object does not implement
		/// IConnectionPointContainer.
		/// </summary>
		public _IJHTestEvents_EventProvider(object ConnectionPointContainer_Renamed)
		{
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(ConnectionPointContainer_Renamed));
		}
		
		/// <summary>
		/// Calls Finalize directly, then tells the garbage collector to skip the finalizer so the
		/// same cleanup does not run a second time.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if ((this.m_ConnectionPoint != null))
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IJHTestEvents_SinkHelper helper = ((_IJHTestEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// Sink the component calls for machine state changes; it forwards the DNC_EVT_STATE value
	/// unchanged to the stored handler. ClassInterfaceType.None exposes only the implemented event
	/// interface to COM, and FHidden hides the class in the type library.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[
	System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)
	]
	public sealed class _IJHMachineEvents2_SinkHelper : _IJHMachineEvents2
	{
		// Fields
		public _IJHMachineEvents2_OnStateChangedEventHandler m_OnStateChangedDelegate;
		
		/// <summary>
		/// Cookie returned by Advise. The provider passes it back to Unadvise when this helper's
		/// handler is removed.
		/// </summary>
		public int m_dwCookie;
		
		// Methods
		public void OnStateChanged(DNC_EVT_STATE pDncStatus)
		{
			// With no handler set the event is ignored rather than raising an exception back into
			// the component.
			if ((this.m_OnStateChangedDelegate != null))
			{
				this.m_OnStateChangedDelegate(pDncStatus);
			}
			return;
		}
		
		/// <summary>
		/// Internal, so only the providers in this assembly create helpers, each one right before
		/// it is advised.
		/// </summary>
		internal _IJHMachineEvents2_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnStateChangedDelegate = null;
		}
	}
	
	internal sealed partial class _IJHMachineEvents2_EventProvider : _IJHMachineEvents2_Event, System.IDisposable
	{
		// Fields
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// Advised machine-state helpers, present only while the connection point is held.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// Null until the first OnStateChanged subscription and again after the last one is
		/// removed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		// Methods
		private void Init()
		{
			// Same lookup as the test-event provider, but with a different interface ID, for the
			// machine-state event interface.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ReturnValue = null;
			System.Guid pUID = new System.Guid(new byte[] {
			    161, 
			    223, 
			    187, 
			    242, 
			    72, 
			    84, 
			    162, 
			    76, 
			    152, 
			    237, 
			    137, 
			    31, 
			    189, 
			    134, 
			    211, 
			    145
			});
			// On failure this throws before any field changes, so a later add simply tries again.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref pUID, out ReturnValue);
			this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(ReturnValue));
			// Starts an empty list for the newly acquired connection point.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Registers a new helper for each call; the handler then receives every state change the
		/// component reports to that sink.
		/// </summary>
		public void add_OnStateChanged(_IJHMachineEvents2_OnStateChangedEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        // Lazy lookup: constructing the provider does not contact the connection point.
		        if ((this.m_ConnectionPoint == null))
		        {
		            this.Init();
		        }
		        _IJHMachineEvents2_SinkHelper pSinkHelper = new _IJHMachineEvents2_SinkHelper();
		        int dwCookie = 0;
		        // Registration happens before the helper enters the list. If Advise fails, the
		        // list stays consistent with what the component knows.
		        this.m_ConnectionPoint.Advise(((object)(pSinkHelper)), out dwCookie);
		        pSinkHelper.m_dwCookie = dwCookie;
		        pSinkHelper.m_OnStateChangedDelegate = EventSink;
		        this.m_aEventSinkHelpers.Add(((object)(pSinkHelper)));
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Removes the first helper whose state-changed delegate equals the given handler; later
		/// duplicates stay advised.
		/// </summary>
		public void remove_OnStateChanged(_IJHMachineEvents2_OnStateChangedEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        // A remove before any add, or after the last remove, finds a null list and
		        // returns.
		        if ((this.m_aEventSinkHelpers != null))
		        {
		            int iIndex = 0;
		            int cnt = this.m_aEventSinkHelpers.Count;
		            if ((0 < cnt))
		            {
		                do
		                {
		                    _IJHMachineEvents2_SinkHelper pSinkHelper = ((_IJHMachineEvents2_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
		                    // The null check guards Equals, since a helper could hold no delegate.
		                    if (((pSinkHelper.m_OnStateChangedDelegate != null) 
		                                && (pSinkHelper.m_OnStateChangedDelegate.Equals(EventSink) == true)))
		                    {
		                        this.m_aEventSinkHelpers.RemoveAt(iIndex);
		                        this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
		                        // More than one helper existed, so others still need the
		                        // connection point.
		                        if ((cnt > 1))
		                        {
		                            break;
		                        }
		                        // The last helper is gone, so the connection point's wrapper is
		                        // released and the provider returns to its initial state.
		                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
		                        this.m_ConnectionPoint = null;
		                        this.m_aEventSinkHelpers = null;
		                        break;
		                    }
		                    iIndex = (iIndex + 1);
		                }
		                while ((iIndex < cnt));
		            }
		        }
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Stores the container cast to IConnectionPointContainer; nothing else happens until the
		/// first subscription.
		/// </summary>
		public _IJHMachineEvents2_EventProvider(object ConnectionPointContainer_Renamed)
		{
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(ConnectionPointContainer_Renamed));
		}
		
		/// <summary>
		/// Runs Finalize, then suppresses finalization so cleanup happens once.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if ((this.m_ConnectionPoint != null))
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IJHMachineEvents2_SinkHelper helper = ((_IJHMachineEvents2_SinkHelper)(this.m_aEventSinkHelpers[i]));
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// One helper type serves all three test events. Each provider add sets exactly one of its
	/// delegates, so on any instance the two other event methods do nothing.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[
	System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)
	]
	public sealed class _DJHTestEvents_SinkHelper : _DJHTestEvents
	{
		// Fields
		public _DJHTestEvents_OnRequestUnlockKeyboardEventHandler m_OnRequestUnlockKeyboardDelegate;
		
		/// <summary>
		/// Set only by the state-changed add; otherwise null.
		/// </summary>
		public _DJHTestEvents_OnGuiProcessStateChangedEventHandler m_OnGuiProcessStateChangedDelegate;
		
		/// <summary>
		/// Set only by the got-focus add; otherwise null.
		/// </summary>
		public _DJHTestEvents_OnGuiProcessGotFocusEventHandler m_OnGuiProcessGotFocusDelegate;
		
		/// <summary>
		/// Cookie from Advise, used by the provider to unadvise this helper.
		/// </summary>
		public int m_dwCookie;
		
		// Methods
		public void OnRequestUnlockKeyboard()
		{
			// The component calls this on every advised helper, and only the helper added for this
			// event forwards it.
			if ((this.m_OnRequestUnlockKeyboardDelegate != null))
			{
				this.m_OnRequestUnlockKeyboardDelegate();
			}
			return;
		}
		
		/// <summary>
		/// Both strings are passed to the handler unchanged and in the same order.
		/// </summary>
		public void OnGuiProcessStateChanged(string parameter1, string parameter2)
		{
			if ((this.m_OnGuiProcessStateChangedDelegate != null))
			{
				this.m_OnGuiProcessStateChangedDelegate(parameter1, parameter2);
			}
			return;
		}
		
		/// <summary>
		/// The single string argument is forwarded unchanged.
		/// </summary>
		public void OnGuiProcessGotFocus(string parameter1)
		{
			if ((this.m_OnGuiProcessGotFocusDelegate != null))
			{
				this.m_OnGuiProcessGotFocusDelegate(parameter1);
			}
			return;
		}
		
		/// <summary>
		/// All delegates start null, so a helper forwards nothing until its provider assigns one
		/// after Advise.
		/// </summary>
		internal _DJHTestEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnRequestUnlockKeyboardDelegate = null;
			this.m_OnGuiProcessStateChangedDelegate = null;
			this.m_OnGuiProcessGotFocusDelegate = null;
		}
	}
	
	internal sealed partial class _DJHTestEvents_EventProvider : _DJHTestEvents_Event, System.IDisposable
	{
	    // Fields
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Helpers advised on the test-event connection point, one per add, for any of its three
		/// events.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// Shared by all three events of this interface; released only when the last helper of any
		/// event is removed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		// Methods
		private void Init()
		{
			// The interface ID differs from the other providers' IDs, and it is built from bytes
			// with the first three fields read little-endian.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ReturnValue = null;
			System.Guid pUID = new System.Guid(new byte[] {
			    165, 
			    253, 
			    45, 
			    236, 
			    170, 
			    108, 
			    225, 
			    78, 
			    177, 
			    23, 
			    175, 
			    188, 
			    17, 
			    209, 
			    245, 
			    1
			});
			// A missing connection point or a failing HRESULT throws here and leaves the provider
			// unchanged.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref pUID, out ReturnValue);
			this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(ReturnValue));
			// The new list pairs with the newly found connection point.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Adds a keyboard-unlock handler through a new, separately advised helper; duplicates are
		/// not merged.
		/// </summary>
		public void add_OnRequestUnlockKeyboard(_DJHTestEvents_OnRequestUnlockKeyboardEventHandler EventSink)
		{
		    // The lock keeps the null check, Init and list append atomic among adds and removes.
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_ConnectionPoint == null))
		        {
		            this.Init();
		        }
		        _DJHTestEvents_SinkHelper pSinkHelper = new _DJHTestEvents_SinkHelper();
		        int dwCookie = 0;
		        // Advise must succeed before the helper is stored, so every listed helper has a
		        // valid cookie.
		        this.m_ConnectionPoint.Advise(((object)(pSinkHelper)), out dwCookie);
		        pSinkHelper.m_dwCookie = dwCookie;
		        // Until this assignment, calls reaching the helper are dropped by its null check.
		        pSinkHelper.m_OnRequestUnlockKeyboardDelegate = EventSink;
		        this.m_aEventSinkHelpers.Add(((object)(pSinkHelper)));
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Removes the first helper whose keyboard delegate equals the handler; other events'
		/// helpers have null there and never match.
		/// </summary>
		public void remove_OnRequestUnlockKeyboard(_DJHTestEvents_OnRequestUnlockKeyboardEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        // With no list there are no subscriptions, so the call returns without effect.
		        if ((this.m_aEventSinkHelpers != null))
		        {
		            int iIndex = 0;
		            int cnt = this.m_aEventSinkHelpers.Count;
		            if ((0 < cnt))
		            {
		                do
		                {
		                    _DJHTestEvents_SinkHelper pSinkHelper = ((_DJHTestEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
		                    // Delegates are compared by Equals, so a separately created delegate
		                    // for the same method and target still matches.
		                    if (((pSinkHelper.m_OnRequestUnlockKeyboardDelegate != null) 
		                                && (pSinkHelper.m_OnRequestUnlockKeyboardDelegate.Equals(EventSink) == true)))
		                    {
		                        this.m_aEventSinkHelpers.RemoveAt(iIndex);
		                        this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
		                        // Example: three helpers, one per event; removing this one leaves
		                        // two, so the connection point stays.
		                        if ((cnt > 1))
		                        {
		                            break;
		                        }
		                        // Only when this was the last helper are the wrapper released and
		                        // both fields cleared, so the next add calls Init.
		                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
		                        this.m_ConnectionPoint = null;
		                        this.m_aEventSinkHelpers = null;
		                        break;
		                    }
		                    iIndex = (iIndex + 1);
		                }
		                while ((iIndex < cnt));
		            }
		        }
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Adds a state-changed handler; the new helper forwards both string arguments.
		/// </summary>
		public void add_OnGuiProcessStateChanged(_DJHTestEvents_OnGuiProcessStateChangedEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_ConnectionPoint == null))
		        {
		            this.Init();
		        }
		        _DJHTestEvents_SinkHelper pSinkHelper = new _DJHTestEvents_SinkHelper();
		        int dwCookie = 0;
		        // The component identifies this registration by the returned cookie.
		        this.m_ConnectionPoint.Advise(((object)(pSinkHelper)), out dwCookie);
		        pSinkHelper.m_dwCookie = dwCookie;
		        pSinkHelper.m_OnGuiProcessStateChangedDelegate = EventSink;
		        this.m_aEventSinkHelpers.Add(((object)(pSinkHelper)));
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Removes the first state-changed helper equal to the handler and leaves the others
		/// advised.
		/// </summary>
		public void remove_OnGuiProcessStateChanged(_DJHTestEvents_OnGuiProcessStateChangedEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_aEventSinkHelpers != null))
		        {
		            int iIndex = 0;
		            int cnt = this.m_aEventSinkHelpers.Count;
		            if ((0 < cnt))
		            {
		                do
		                {
		                    _DJHTestEvents_SinkHelper pSinkHelper = ((_DJHTestEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
		                    // Only helpers created by the state-changed add have this field set.
		                    if (((pSinkHelper.m_OnGuiProcessStateChangedDelegate != null) 
		                                && (pSinkHelper.m_OnGuiProcessStateChangedDelegate.Equals(EventSink) == true)))
		                    {
		                        this.m_aEventSinkHelpers.RemoveAt(iIndex);
		                        this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
		                        if ((cnt > 1))
		                        {
		                            break;
		                        }
		                        // Releasing here drops the connection point for all three events,
		                        // since no helper of any kind remains.
		                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
		                        this.m_ConnectionPoint = null;
		                        this.m_aEventSinkHelpers = null;
		                        break;
		                    }
		                    iIndex = (iIndex + 1);
		                }
		                while ((iIndex < cnt));
		            }
		        }
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Adds a got-focus handler through a new helper with its own cookie.
		/// </summary>
		public void add_OnGuiProcessGotFocus(_DJHTestEvents_OnGuiProcessGotFocusEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_ConnectionPoint == null))
		        {
		            this.Init();
		        }
		        _DJHTestEvents_SinkHelper pSinkHelper = new _DJHTestEvents_SinkHelper();
		        int dwCookie = 0;
		        // A failure here throws before the helper is listed; the finally block still
		        // unlocks.
		        this.m_ConnectionPoint.Advise(((object)(pSinkHelper)), out dwCookie);
		        pSinkHelper.m_dwCookie = dwCookie;
		        pSinkHelper.m_OnGuiProcessGotFocusDelegate = EventSink;
		        this.m_aEventSinkHelpers.Add(((object)(pSinkHelper)));
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Removes one got-focus registration per call. Repeat it once for each time the handler
		/// was added.
		/// </summary>
		public void remove_OnGuiProcessGotFocus(_DJHTestEvents_OnGuiProcessGotFocusEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_aEventSinkHelpers != null))
		        {
		            int iIndex = 0;
		            int cnt = this.m_aEventSinkHelpers.Count;
		            if ((0 < cnt))
		            {
		                do
		                {
		                    _DJHTestEvents_SinkHelper pSinkHelper = ((_DJHTestEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
		                    // Matches only on the focus delegate; keyboard and state-changed
		                    // helpers are skipped.
		                    if (((pSinkHelper.m_OnGuiProcessGotFocusDelegate != null) 
		                                && (pSinkHelper.m_OnGuiProcessGotFocusDelegate.Equals(EventSink) == true)))
		                    {
		                        this.m_aEventSinkHelpers.RemoveAt(iIndex);
		                        this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
		                        if ((cnt > 1))
		                        {
		                            break;
		                        }
		                        // With cnt equal to 1 the list is now empty, so the provider goes
		                        // back to its unconnected state.
		                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
		                        this.m_ConnectionPoint = null;
		                        this.m_aEventSinkHelpers = null;
		                        break;
		                    }
		                    iIndex = (iIndex + 1);
		                }
		                while ((iIndex < cnt));
		            }
		        }
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Stores only the container; the cast fails with InvalidCastException if the object lacks
		/// IConnectionPointContainer.
		/// </summary>
		public _DJHTestEvents_EventProvider(object ConnectionPointContainer_Renamed)
		{
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(ConnectionPointContainer_Renamed));
		}
		
		/// <summary>
		/// Calls Finalize itself, then suppresses the finalizer so it does not run again during
		/// collection.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if ((this.m_ConnectionPoint != null))
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DJHTestEvents_SinkHelper helper = ((_DJHTestEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// Trace event sink with two independent handlers. Each provider add sets only one of them, so
	/// the other method is a no-op on that instance.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[
	System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)
	]
	public sealed class _IJHTraceEvents_SinkHelper : _IJHTraceEvents
	{
		// Fields
		public int m_dwCookie;
		
		/// <summary>
		/// Set only by add_OnTraceDataAvailable.
		/// </summary>
		public _IJHTraceEvents_OnTraceDataAvailableEventHandler m_OnTraceDataAvailableDelegate;
		
		/// <summary>
		/// Set only by add_OnTracingAborted.
		/// </summary>
		public _IJHTraceEvents_OnTracingAbortedEventHandler m_OnTracingAbortedDelegate;
		
		// Methods
		public void OnTraceDataAvailable()
		{
			// Takes no arguments; the handler is only told that data is available.
			if ((this.m_OnTraceDataAvailableDelegate != null))
			{
				this.m_OnTraceDataAvailableDelegate();
			}
			return;
		}
		
		public void OnTracingAborted()
		{
			// Forwards the abort notice when this helper was added for it.
			if ((this.m_OnTracingAbortedDelegate != null))
			{
				this.m_OnTracingAbortedDelegate();
			}
			return;
		}
		
		/// <summary>
		/// Both delegates start null until the provider assigns one after Advise.
		/// </summary>
		internal _IJHTraceEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnTraceDataAvailableDelegate = null;
			this.m_OnTracingAbortedDelegate = null;
		}
	}
	
	internal sealed partial class _IJHTraceEvents_EventProvider : _IJHTraceEvents_Event, System.IDisposable
	{
		// Fields
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// Helpers for both trace events share this list and the one connection point.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// Null until the first trace subscription and after the last one is removed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		// Methods
		private void Init()
		{
			// Interface ID for the trace event interface, built with the Guid(byte[])
			// little-endian field layout.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ReturnValue = null;
			System.Guid pUID = new System.Guid(new byte[] {
			    132, 
			    188, 
			    212, 
			    43, 
			    58, 
			    115, 
			    237, 
			    71, 
			    157, 
			    153, 
			    53, 
			    80, 
			    20, 
			    225, 
			    1, 
			    200
			});
			// A failing lookup throws and leaves both fields as they were.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref pUID, out ReturnValue);
			this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(ReturnValue));
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Subscribes a data-available handler with its own helper and cookie; adding it twice
		/// makes it run twice.
		/// </summary>
		public void add_OnTraceDataAvailable(_IJHTraceEvents_OnTraceDataAvailableEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_ConnectionPoint == null))
		        {
		            this.Init();
		        }
		        _IJHTraceEvents_SinkHelper pSinkHelper = new _IJHTraceEvents_SinkHelper();
		        int dwCookie = 0;
		        // If Advise throws, the helper is never listed and the lock is released in
		        // finally.
		        this.m_ConnectionPoint.Advise(((object)(pSinkHelper)), out dwCookie);
		        pSinkHelper.m_dwCookie = dwCookie;
		        pSinkHelper.m_OnTraceDataAvailableDelegate = EventSink;
		        this.m_aEventSinkHelpers.Add(((object)(pSinkHelper)));
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Removes the first data-available helper equal to the handler; abort helpers are skipped.
		/// </summary>
		public void remove_OnTraceDataAvailable(_IJHTraceEvents_OnTraceDataAvailableEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_aEventSinkHelpers != null))
		        {
		            int iIndex = 0;
		            int cnt = this.m_aEventSinkHelpers.Count;
		            if ((0 < cnt))
		            {
		                do
		                {
		                    _IJHTraceEvents_SinkHelper pSinkHelper = ((_IJHTraceEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
		                    // Null check first, because abort helpers keep this field null.
		                    if (((pSinkHelper.m_OnTraceDataAvailableDelegate != null) 
		                                && (pSinkHelper.m_OnTraceDataAvailableDelegate.Equals(EventSink) == true)))
		                    {
		                        this.m_aEventSinkHelpers.RemoveAt(iIndex);
		                        this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
		                        // Other trace helpers remain, so the connection point is kept.
		                        if ((cnt > 1))
		                        {
		                            break;
		                        }
		                        // Last helper removed: the connection point wrapper is released
		                        // and both fields cleared for a later Init.
		                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
		                        this.m_ConnectionPoint = null;
		                        this.m_aEventSinkHelpers = null;
		                        break;
		                    }
		                    iIndex = (iIndex + 1);
		                }
		                while ((iIndex < cnt));
		            }
		        }
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Subscribes an abort handler through a new helper advised on the same connection point.
		/// </summary>
		public void add_OnTracingAborted(_IJHTraceEvents_OnTracingAbortedEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_ConnectionPoint == null))
		        {
		            this.Init();
		        }
		        _IJHTraceEvents_SinkHelper pSinkHelper = new _IJHTraceEvents_SinkHelper();
		        int dwCookie = 0;
		        // A new cookie is issued for each registration, including repeats of the same
		        // handler.
		        this.m_ConnectionPoint.Advise(((object)(pSinkHelper)), out dwCookie);
		        pSinkHelper.m_dwCookie = dwCookie;
		        pSinkHelper.m_OnTracingAbortedDelegate = EventSink;
		        this.m_aEventSinkHelpers.Add(((object)(pSinkHelper)));
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Removes one abort registration matching the handler; an unknown handler changes nothing.
		/// </summary>
		public void remove_OnTracingAborted(_IJHTraceEvents_OnTracingAbortedEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((this.m_aEventSinkHelpers != null))
		        {
		            int iIndex = 0;
		            int cnt = this.m_aEventSinkHelpers.Count;
		            if ((0 < cnt))
		            {
		                do
		                {
		                    _IJHTraceEvents_SinkHelper pSinkHelper = ((_IJHTraceEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
		                    // Only helpers added for aborts have this delegate set.
		                    if (((pSinkHelper.m_OnTracingAbortedDelegate != null) 
		                                && (pSinkHelper.m_OnTracingAbortedDelegate.Equals(EventSink) == true)))
		                    {
		                        this.m_aEventSinkHelpers.RemoveAt(iIndex);
		                        this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
		                        if ((cnt > 1))
		                        {
		                            break;
		                        }
		                        // Releasing here also ends data-available delivery, since no trace
		                        // helper remains.
		                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
		                        this.m_ConnectionPoint = null;
		                        this.m_aEventSinkHelpers = null;
		                        break;
		                    }
		                    iIndex = (iIndex + 1);
		                }
		                while ((iIndex < cnt));
		            }
		        }
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Stores the container; the connection point is found on the first add.
		/// </summary>
		public _IJHTraceEvents_EventProvider(object ConnectionPointContainer_Renamed)
		{
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(ConnectionPointContainer_Renamed));
		}
		
		/// <summary>
		/// Runs Finalize directly, then suppresses the finalizer to avoid running it twice.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if ((this.m_ConnectionPoint != null))
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IJHTraceEvents_SinkHelper helper = ((_IJHTraceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Sink for the dispatch variant of the machine-state events; it forwards each DNC_EVT_STATE
	/// value to the stored handler when one is set.
	/// </summary>
	[
	System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden),
	System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)
	]
	public sealed class _DJHMachineEvents2_SinkHelper : _DJHMachineEvents2
	{
		// Fields
		public _DJHMachineEvents2_OnStateChangedEventHandler m_OnStateChangedDelegate;
		
		/// <summary>
		/// Cookie from Advise that the provider uses to unadvise this helper.
		/// </summary>
		public int m_dwCookie;
		
		// Methods
		public void OnStateChanged(DNC_EVT_STATE pDncStatus)
		{
			// A helper without a handler ignores the call.
			if ((this.m_OnStateChangedDelegate != null))
			{
				this.m_OnStateChangedDelegate(pDncStatus);
			}
			return;
		}
		
		/// <summary>
		/// Starts with no cookie and no handler; the provider sets both after Advise.
		/// </summary>
		internal _DJHMachineEvents2_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnStateChangedDelegate = null;
		}
	}

	internal sealed partial class _DJHMachineEvents2_EventProvider : _DJHMachineEvents2_Event, System.IDisposable
	{
	    // Fields
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// Helpers advised on the state-change connection point, created and cleared together with
		/// it.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// Looked up lazily in Init; null means nothing is subscribed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		// Methods
		private void Init()
		{
			// Finds the connection point for this interface's own ID, which differs from the ID
			// the machine-state provider uses.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ReturnValue = null;
			System.Guid pUID = new System.Guid(new byte[] {
			    119, 
			    128, 
			    44, 
			    196, 
			    47, 
			    186, 
			    202, 
			    68, 
			    130, 
			    41, 
			    159, 
			    165, 
			    6, 
			    65, 
			    133, 
			    231
			});
			// Throws on a failing HRESULT, and the fields stay as they were.
			m_ConnectionPointContainer.FindConnectionPoint(ref pUID, out ReturnValue);
			m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(ReturnValue));
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Each call advises a new helper, so repeated adds of one handler give repeated calls per
		/// event.
		/// </summary>
		public void add_OnStateChanged(_DJHMachineEvents2_OnStateChangedEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((m_ConnectionPoint == null))
		        {
		            Init();
		        }
		        _DJHMachineEvents2_SinkHelper pSinkHelper = new _DJHMachineEvents2_SinkHelper();
		        int dwCookie = 0;
		        // The sink is registered before it is listed; a throw here leaves the list
		        // unchanged.
		        m_ConnectionPoint.Advise(((object)(pSinkHelper)), out dwCookie);
		        pSinkHelper.m_dwCookie = dwCookie;
		        pSinkHelper.m_OnStateChangedDelegate = EventSink;
		        m_aEventSinkHelpers.Add(((object)(pSinkHelper)));
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Removes the first helper whose delegate equals the handler, using the cookie stored in
		/// it.
		/// </summary>
		public void remove_OnStateChanged(_DJHMachineEvents2_OnStateChangedEventHandler EventSink)
		{
		    System.Threading.Monitor.Enter(this);
		    try
		    {
		        if ((m_aEventSinkHelpers != null))
		        {
		            int iIndex = 0;
		            int cnt = m_aEventSinkHelpers.Count;
		            if ((0 < cnt))
		            {
		                do
		                {
		                    _DJHMachineEvents2_SinkHelper pSinkHelper = ((_DJHMachineEvents2_SinkHelper)(m_aEventSinkHelpers[iIndex]));
		                    // Delegate.Equals matches the same method on the same target, even
		                    // through a different delegate instance.
		                    if (((pSinkHelper.m_OnStateChangedDelegate != null) 
		                                && (pSinkHelper.m_OnStateChangedDelegate.Equals(EventSink) == true)))
		                    {
		                        m_aEventSinkHelpers.RemoveAt(iIndex);
		                        m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
		                        // Example: with two helpers, cnt is 2, so after one removal the
		                        // connection point is kept for the other.
		                        if ((cnt > 1))
		                        {
		                            break;
		                        }
		                        // With cnt equal to 1 the last helper is gone, so the wrapper is
		                        // released and both fields are reset for the next Init.
		                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
		                        m_ConnectionPoint = null;
		                        m_aEventSinkHelpers = null;
		                        break;
		                    }
		                    iIndex = (iIndex + 1);
		                }
		                while ((iIndex < cnt));
		            }
		        }
		    }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
		}
		
		/// <summary>
		/// Only stores the container; no connection point is acquired until the first add.
		/// </summary>
		public _DJHMachineEvents2_EventProvider(object ConnectionPointContainer_Renamed)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(ConnectionPointContainer_Renamed));
		}
		
		/// <summary>
		/// Calls Finalize, then suppresses the finalizer so cleanup runs once.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if ((m_ConnectionPoint != null))
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DJHMachineEvents2_SinkHelper helper = ((_DJHMachineEvents2_SinkHelper)(m_aEventSinkHelpers[i]));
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
	/// PLC data sink; it forwards the symbol and two arrays to the stored handler.
	/// ClassInterfaceType.None exposes only the event interface to COM.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[
	System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)
	]
	public sealed class _IJHPlcEvents_SinkHelper : _IJHPlcEvents
	{
		// Fields
		public _IJHPlcEvents_OnPlcDataEventHandler m_OnPlcDataDelegate;
		
		/// <summary>
		/// Cookie from Advise, stored so this helper can be unadvised later.
		/// </summary>
		public int m_dwCookie;
		
		// Methods
		public void OnPlcData(string plcSymbol, ref System.Array psaAddrAry, ref System.Array psaValues)
		{
			// Without a handler the call returns and both arrays stay as the component passed
			// them.
			if ((m_OnPlcDataDelegate != null))
			{
				// Both arrays are passed by ref, so if the handler assigns a different array to
				// either parameter, that array is what the caller of OnPlcData receives.
				m_OnPlcDataDelegate(plcSymbol, ref psaAddrAry, ref psaValues);
			}
			return;
		}
		
		/// <summary>
		/// Starts with no cookie and no handler, and forwards nothing until a handler is assigned.
		/// </summary>
		internal _IJHPlcEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnPlcDataDelegate = null;
		}
	}
}
