/*
 * Connects .NET delegates to the controller's COM event sources through the standard
 * connection-point protocol, for file-transfer, file-change, axis-position, error and data
 * notifications. Each event provider wraps an object that implements IConnectionPointContainer and
 * looks up its single connection point lazily, on the first subscription. Every add creates a
 * fresh sink helper, advises it, and keeps it with its cookie in a shared list. Every remove
 * unadvises the first matching helper, and releases the connection point once the last helper is
 * gone. The sink helpers are the COM-visible callbacks and forward each call to the one delegate
 * they hold.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace AlroNix
{
	/// <summary>
	/// Signature that subscribers to OnFileTransferEnd on the interface-based file-system provider
	/// must match.
	/// </summary>
	public delegate void _IJHFileSystemEvents_OnFileTransferEndEventHandler (int lResult, int fileSystemJobId);

	public delegate void _IJHFileSystemEvents_OnFileTransferProgressEventHandler (int newProgress, int newProgressMaximum, int fileSystemJobId);

	public delegate void _IJHFileSystemEvents_OnFileChangedEventHandler (string bstrPath);

	internal sealed partial class _IJHFileSystemEvents_EventProvider : _IJHFileSystemEvents_Event, IDisposable
	{
		/// <summary>
		/// All three events of this provider share one connection point and one helper list, so a
		/// subscriber of any kind keeps the connection alive for the others.
		/// </summary>
		public event _IJHFileSystemEvents_OnFileTransferEndEventHandler OnFileTransferEnd
		{
			add
			{
				// Locks on the provider instance, so add and remove on every event of this
				// provider run one at a time and never see a half-built list.
				System.Threading.Monitor.Enter (this);
				try
				{
					// The connection point is null before the first subscription and again after
					// the last one is removed, and Init rebuilds both it and the list.
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					// Each subscription gets its own sink with only one delegate set, so the null
					// checks in the sink make it forward just the event it was made for.
					_IJHFileSystemEvents_SinkHelper sinkHelper = new _IJHFileSystemEvents_SinkHelper();
					Int32 cookie = 0;
					// Advise hands the sink to the COM source and returns a cookie, which Unadvise
					// later needs to detach exactly this sink.
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnFileTransferEndDelegate = value;
					// The helper is added only after Advise returns, so if Advise throws, the list
					// does not gain an entry that was never registered.
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			// Detaches one subscription whose stored delegate equals the value, and does nothing
			// if there is no match, the value is null, or nothing was ever added.
			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					// The list is null before Init and after the last subscriber has been torn
					// down, so the remove becomes a no-op in both cases.
					if (null != m_aEventSinkHelpers)
					{
						// Count is read before any removal, and the loop breaks right after
						// removing, so the shrinking list is never indexed past its end.
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_IJHFileSystemEvents_SinkHelper sinkHelper = (_IJHFileSystemEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Delegate Equals compares target and method, so a new delegate made
							// from the same handler matches. If one handler was added twice, only
							// the earliest helper is removed per call.
							if (null != sinkHelper.m_OnFileTransferEndDelegate && sinkHelper.m_OnFileTransferEndDelegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								// The helper is removed from the list before it is unadvised.
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								// Count still holds the size before removal. For example, with 3
								// helpers, removing index 1 leaves 2, and the loop stops here.
								// With exactly 1, execution falls through to tear down the
								// connection.
								if (1 < count)
								{
									break;
								}
								// The last subscriber is gone, so the runtime callable wrapper for
								// the connection point is released. Both fields are nulled so the
								// next add triggers Init again.
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}
		/// <summary>
		/// Works the same way as OnFileTransferEnd, except that the helper stores the progress
		/// delegate.
		/// </summary>
		public event _IJHFileSystemEvents_OnFileTransferProgressEventHandler OnFileTransferProgress
		{
			add
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_IJHFileSystemEvents_SinkHelper sinkHelper = new _IJHFileSystemEvents_SinkHelper();
					Int32 cookie = 0;
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnFileTransferProgressDelegate = value;
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (null != m_aEventSinkHelpers)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_IJHFileSystemEvents_SinkHelper sinkHelper = (_IJHFileSystemEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnFileTransferProgressDelegate && sinkHelper.m_OnFileTransferProgressDelegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}
		/// <summary>
		/// Works the same way as the other two events, storing the file-changed delegate. Its
		/// removal can also tear down the connection shared with them.
		/// </summary>
		public event _IJHFileSystemEvents_OnFileChangedEventHandler OnFileChanged
		{
			add
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_IJHFileSystemEvents_SinkHelper sinkHelper = new _IJHFileSystemEvents_SinkHelper();
					Int32 cookie = 0;
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnFileChangedDelegate = value;
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (null != m_aEventSinkHelpers)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_IJHFileSystemEvents_SinkHelper sinkHelper = (_IJHFileSystemEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnFileChangedDelegate && sinkHelper.m_OnFileChangedDelegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}

		/// <summary>
		/// Resolves the connection point for this provider's outgoing event interface and starts an
		/// empty helper list. It is only called under the lock, from an add accessor.
		/// </summary>
		private void Init()
		{
			IConnectionPoint tmpConnectionPoint = null;
			// Interface ID of the outgoing event interface, given as raw bytes, that the container
			// is asked for.
			Guid tmpIID = new Guid (new Byte[] { 252, 122, 43, 113, 200, 181, 82, 72, 190, 131, 202, 123, 20, 161, 145, 51 });
			// FindConnectionPoint returns the connection point that matches the ID. Any failure it
			// raises comes out of the add accessor that called Init.
			m_ConnectionPointContainer.FindConnectionPoint (ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;
			// The list is created along with the connection point, so neither one is non-null
			// without the other.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// The wrapped COM object, kept for the provider's lifetime and used only by Init.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Non-generic list of this provider's sink helpers, in order of subscription, which is why
		/// remove casts each item back.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Non-null exactly while at least one subscription is active, and released by the remove
		/// that takes away the last helper.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// The cast throws InvalidCastException if the object doesn't implement
		/// IConnectionPointContainer, so an unsuitable source fails here rather than on the first
		/// subscription.
		/// </summary>
		public _IJHFileSystemEvents_EventProvider (Object ObjectWithConnectionPoints)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) ObjectWithConnectionPoints;
		}

		/// <summary>
		/// Calls Finalize directly and then GC.SuppressFinalize, so the garbage collector won't run
		/// finalization on this instance a second time.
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
						_IJHFileSystemEvents_SinkHelper helper = (_IJHFileSystemEvents_SinkHelper) m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise (helper.m_dwCookie);
					}
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize (this);
		}
	}

	/// <summary>
	/// FHidden hides the type in type-library browsers. ClassInterfaceType.None means COM sees only
	/// the implemented event interface and no generated class interface.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IJHAxesPositionStreamingEvents_SinkHelper : _IJHAxesPositionStreamingEvents
	{
		/// <summary>
		/// Cookie returned by Advise for this sink, and zero until the provider assigns it.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// The subscriber's handler. It is null for a newly built helper, and the provider sets it
		/// right after Advise.
		/// </summary>
		public _IJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler m_OnAxesPositionsAvailableDelegate;
		/// <summary>
		/// Called by the COM source for every advised sink. With no delegate stored, the call is
		/// ignored.
		/// </summary>
		public void OnAxesPositionsAvailable()
		{
			if (null != m_OnAxesPositionsAvailableDelegate)
			{
				m_OnAxesPositionsAvailableDelegate();
			}
		}

		/// <summary>
		/// Internal constructor, so only providers in this assembly create sinks. Cookie and
		/// delegate start cleared until the subscription fills them in.
		/// </summary>
		internal _IJHAxesPositionStreamingEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnAxesPositionsAvailableDelegate = null;
		}
	}

	/// <summary>
	/// Parameterless notification. A handler has to query the positions itself.
	/// </summary>
	public delegate void _IJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler ();

	internal sealed partial class _IJHAxesPositionStreamingEvents_EventProvider : _IJHAxesPositionStreamingEvents_Event, IDisposable
	{
		/// <summary>
		/// This provider has just this one event, so removing its last subscriber always releases
		/// the connection point.
		/// </summary>
		public event _IJHAxesPositionStreamingEvents_OnAxesPositionsAvailableEventHandler OnAxesPositionsAvailable
		{
			add
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_IJHAxesPositionStreamingEvents_SinkHelper sinkHelper = new _IJHAxesPositionStreamingEvents_SinkHelper();
					Int32 cookie = 0;
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnAxesPositionsAvailableDelegate = value;
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					// Same removal rule as the file-system providers: the first equal delegate is
					// removed, and the connection point is released when no helpers remain.
					if (null != m_aEventSinkHelpers)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_IJHAxesPositionStreamingEvents_SinkHelper sinkHelper = (_IJHAxesPositionStreamingEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnAxesPositionsAvailableDelegate && sinkHelper.m_OnAxesPositionsAvailableDelegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}

		/// <summary>
		/// Same lazy lookup as the other providers, but with this provider's own interface ID
		/// bytes.
		/// </summary>
		private void Init()
		{
			IConnectionPoint tmpConnectionPoint = null;
			Guid tmpIID = new Guid (new Byte[] { 118, 106, 103, 112, 147, 73, 244, 67, 149, 171, 129, 54, 61, 219, 108, 110 });
			m_ConnectionPointContainer.FindConnectionPoint (ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		public _IJHAxesPositionStreamingEvents_EventProvider (Object ObjectWithConnectionPoints)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) ObjectWithConnectionPoints;
		}

		/// <summary>
		/// Same disposal sequence as the other providers: Finalize is called, then further
		/// finalization is suppressed.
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
						_IJHAxesPositionStreamingEvents_SinkHelper helper = (_IJHAxesPositionStreamingEvents_SinkHelper) m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise (helper.m_dwCookie);
					}
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize (this);
		}
	}

	/// <summary>
	/// The older error callback, with group and class as enums and the message as a string. Unlike
	/// OnErrorCleared, it types the group as DNC_ERROR_GROUP rather than int.
	/// </summary>
	public delegate void _IJHErrorEvents_OnErrorEventHandler (DNC_ERROR_GROUP lErrorGroup, int lErrorNumber, DNC_ERROR_CLASS lErrorClass, string bstrMessage, int error);

	/// <summary>
	/// One sink class serves all four error events. A given instance forwards only the one event
	/// whose delegate it holds.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IJHErrorEvents2_SinkHelper : _IJHErrorEvents2
	{
		/// <summary>
		/// Cookie from Advise, which the provider passes to Unadvise when this subscription is
		/// removed.
		/// </summary>
		public int m_dwCookie;
		public _IJHErrorEvents_OnErrorEventHandler m_OnErrorDelegate;
		public _IJHErrorEvents_OnErrorClearedEventHandler m_OnErrorClearedDelegate;
		public _IJHErrorEvents2_OnError2EventHandler m_OnError2Delegate;
		public _IJHErrorEvents2_OnErrorCleared2EventHandler m_OnErrorCleared2Delegate;
		/// <summary>
		/// Forwards the enum-typed error arguments unchanged, and only when this helper was created
		/// for OnError.
		/// </summary>
		public void OnError(DNC_ERROR_GROUP lErrorGroup, int lErrorNumber, DNC_ERROR_CLASS lErrorClass, string bstrMessage, int error)
		{
			if (null != m_OnErrorDelegate)
			{
				m_OnErrorDelegate(lErrorGroup, lErrorNumber, lErrorClass, bstrMessage, error);
			}
		}

		/// <summary>
		/// Here the group arrives as a plain int, unlike in OnError, so handlers comparing against
		/// DNC_ERROR_GROUP values must convert.
		/// </summary>
		public void OnErrorCleared(int lErrorGroup, int error)
		{
			if (null != m_OnErrorClearedDelegate)
			{
				m_OnErrorClearedDelegate(lErrorGroup, error);
			}
		}

		/// <summary>
		/// The newer error callback passes one JHErrorEntry in place of the separate fields of
		/// OnError.
		/// </summary>
		public void OnError2(JHErrorEntry ErrorEntry)
		{
			if (null != m_OnError2Delegate)
			{
				m_OnError2Delegate(ErrorEntry);
			}
		}

		/// <summary>
		/// Fires only for subscribers of OnErrorCleared2, and the entry is handed on as received.
		/// </summary>
		public void OnErrorCleared2(JHErrorEntry ErrorEntry)
		{
			if (null != m_OnErrorCleared2Delegate)
			{
				m_OnErrorCleared2Delegate(ErrorEntry);
			}
		}

		/// <summary>
		/// Starts with every delegate null. The provider then sets exactly one, which is how one
		/// class can stand for four separate subscriptions.
		/// </summary>
		internal _IJHErrorEvents2_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnErrorDelegate = null;
			m_OnErrorClearedDelegate = null;
			m_OnError2Delegate = null;
			m_OnErrorCleared2Delegate = null;
		}
	}

	public delegate void _IJHErrorEvents_OnErrorClearedEventHandler (int lErrorGroup, int error);

	public delegate void _IJHErrorEvents2_OnError2EventHandler (JHErrorEntry ErrorEntry);

	public delegate void _IJHErrorEvents2_OnErrorCleared2EventHandler (JHErrorEntry ErrorEntry);

	internal sealed partial class _IJHErrorEvents2_EventProvider : _IJHErrorEvents2_Event, IDisposable
	{
		/// <summary>
		/// Four error events share one connection point here. Removing the last subscriber of any
		/// of them releases it, whatever the other events had.
		/// </summary>
		public event _IJHErrorEvents_OnErrorEventHandler OnError
		{
			add
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_IJHErrorEvents2_SinkHelper sinkHelper = new _IJHErrorEvents2_SinkHelper();
					Int32 cookie = 0;
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// The delegate is set after Advise. A callback that arrives between the two
					// finds it null and is dropped by the sink's null check.
					sinkHelper.m_OnErrorDelegate = value;
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}

			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (null != m_aEventSinkHelpers)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_IJHErrorEvents2_SinkHelper sinkHelper = (_IJHErrorEvents2_SinkHelper) m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnErrorDelegate && sinkHelper.m_OnErrorDelegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}

		/// <summary>
		/// Same add and remove cycle as OnError, but it fills m_OnErrorClearedDelegate, so these
		/// helpers answer only OnErrorCleared calls.
		/// </summary>
		public event _IJHErrorEvents_OnErrorClearedEventHandler OnErrorCleared
		{
			add
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_IJHErrorEvents2_SinkHelper sinkHelper = new _IJHErrorEvents2_SinkHelper();
					Int32 cookie = 0;
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnErrorClearedDelegate = value;
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (null != m_aEventSinkHelpers)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_IJHErrorEvents2_SinkHelper sinkHelper = (_IJHErrorEvents2_SinkHelper) m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnErrorClearedDelegate && sinkHelper.m_OnErrorClearedDelegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}

		/// <summary>
		/// Subscribes to the entry-based error callback. Its helpers are in the same list as those
		/// of the older events.
		/// </summary>
		public event _IJHErrorEvents2_OnError2EventHandler OnError2
		{
			add
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_IJHErrorEvents2_SinkHelper sinkHelper = new _IJHErrorEvents2_SinkHelper();
					Int32 cookie = 0;
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnError2Delegate = value;
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (null != m_aEventSinkHelpers)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_IJHErrorEvents2_SinkHelper sinkHelper = (_IJHErrorEvents2_SinkHelper) m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnError2Delegate && sinkHelper.m_OnError2Delegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}

		/// <summary>
		/// Last of the four error events, and its removal follows the same rule of tearing down
		/// when the list would become empty.
		/// </summary>
		public event _IJHErrorEvents2_OnErrorCleared2EventHandler OnErrorCleared2
		{
			add
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_IJHErrorEvents2_SinkHelper sinkHelper = new _IJHErrorEvents2_SinkHelper();
					Int32 cookie = 0;
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnErrorCleared2Delegate = value;
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (null != m_aEventSinkHelpers)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_IJHErrorEvents2_SinkHelper sinkHelper = (_IJHErrorEvents2_SinkHelper) m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnErrorCleared2Delegate && sinkHelper.m_OnErrorCleared2Delegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}

		/// <summary>
		/// Looks up the single outgoing interface that carries all four error callbacks. Each new
		/// subscription advises another sink on it.
		/// </summary>
		private void Init()
		{
			IConnectionPoint tmpConnectionPoint = null;
			Guid tmpIID = new Guid (new Byte[] { 163, 184, 10, 252, 42, 211, 245, 66, 159, 241, 131, 32, 237, 248, 30, 38 });
			m_ConnectionPointContainer.FindConnectionPoint (ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Stores the container. Nothing is contacted until the first add of any error event.
		/// </summary>
		public _IJHErrorEvents2_EventProvider (Object ObjectWithConnectionPoints)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) ObjectWithConnectionPoints;
		}

		/// <summary>
		/// Disposes the error provider the same way as the others.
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
						_IJHErrorEvents2_SinkHelper helper = (_IJHErrorEvents2_SinkHelper) m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise (helper.m_dwCookie);
					}
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize (this);
		}
	}

	/// <summary>
	/// Sink for the other file-system interface, with the same three callbacks and signatures as
	/// the interface-based variant.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DJHFileSystemEvents_SinkHelper : _DJHFileSystemEvents
	{
		public int m_dwCookie;
		public _DJHFileSystemEvents_OnFileTransferEndEventHandler m_OnFileTransferEndDelegate;
		public _DJHFileSystemEvents_OnFileTransferProgressEventHandler m_OnFileTransferProgressDelegate;
		public _DJHFileSystemEvents_OnFileChangedEventHandler m_OnFileChangedDelegate;
		/// <summary>
		/// lResult and fileSystemJobId are passed through exactly as the COM source supplies them.
		/// </summary>
		public void OnFileTransferEnd(int lResult, int fileSystemJobId)
		{
			if (null != m_OnFileTransferEndDelegate)
			{
				m_OnFileTransferEndDelegate(lResult, fileSystemJobId);
			}
		}

		/// <summary>
		/// Progress and maximum come through unscaled, so a handler computes any ratio itself, e.g.
		/// 25 of 200 gives 12.5 percent.
		/// </summary>
		public void OnFileTransferProgress(int newProgress, int newProgressMaximum, int fileSystemJobId)
		{
			if (null != m_OnFileTransferProgressDelegate)
			{
				m_OnFileTransferProgressDelegate(newProgress, newProgressMaximum, fileSystemJobId);
			}
		}

		/// <summary>
		/// The path string is forwarded as given and is not checked or normalized here.
		/// </summary>
		public void OnFileChanged(string bstrPath)
		{
			if (null != m_OnFileChangedDelegate)
			{
				m_OnFileChangedDelegate(bstrPath);
			}
		}

		/// <summary>
		/// All three delegates start null. The provider fills in only the one that belongs to the
		/// subscription it creates.
		/// </summary>
		internal _DJHFileSystemEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnFileTransferEndDelegate = null;
			m_OnFileTransferProgressDelegate = null;
			m_OnFileChangedDelegate = null;
		}
	}

	/// <summary>
	/// Delegate types for this interface are separate from the _IJH ones, so a handler written for
	/// one provider can't be passed to the other without wrapping.
	/// </summary>
	public delegate void _DJHFileSystemEvents_OnFileTransferEndEventHandler (int lResult, int fileSystemJobId);

	public delegate void _DJHFileSystemEvents_OnFileTransferProgressEventHandler (int newProgress, int newProgressMaximum, int fileSystemJobId);

	public delegate void _DJHFileSystemEvents_OnFileChangedEventHandler (string bstrPath);

	internal sealed partial class _DJHFileSystemEvents_EventProvider : _DJHFileSystemEvents_Event, IDisposable
	{
		/// <summary>
		/// Subscriptions here register with this provider's own connection point, apart from the
		/// interface-based provider.
		/// </summary>
		public event _DJHFileSystemEvents_OnFileTransferEndEventHandler OnFileTransferEnd
		{
			add
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_DJHFileSystemEvents_SinkHelper sinkHelper = new _DJHFileSystemEvents_SinkHelper();
					Int32 cookie = 0;
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnFileTransferEndDelegate = value;
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					// The null list check again makes a remove before the first add, or after
					// teardown, a silent no-op.
					if (null != m_aEventSinkHelpers)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_DJHFileSystemEvents_SinkHelper sinkHelper = (_DJHFileSystemEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnFileTransferEndDelegate && sinkHelper.m_OnFileTransferEndDelegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}
		/// <summary>
		/// Same cycle as OnFileTransferEnd on this provider, storing the progress delegate.
		/// </summary>
		public event _DJHFileSystemEvents_OnFileTransferProgressEventHandler OnFileTransferProgress
		{
			add
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_DJHFileSystemEvents_SinkHelper sinkHelper = new _DJHFileSystemEvents_SinkHelper();
					Int32 cookie = 0;
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnFileTransferProgressDelegate = value;
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (null != m_aEventSinkHelpers)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_DJHFileSystemEvents_SinkHelper sinkHelper = (_DJHFileSystemEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnFileTransferProgressDelegate && sinkHelper.m_OnFileTransferProgressDelegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}
		/// <summary>
		/// Removing the last subscriber here also releases the connection used by the other two
		/// events.
		/// </summary>
		public event _DJHFileSystemEvents_OnFileChangedEventHandler OnFileChanged
		{
			add
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_DJHFileSystemEvents_SinkHelper sinkHelper = new _DJHFileSystemEvents_SinkHelper();
					Int32 cookie = 0;
					m_ConnectionPoint.Advise (sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnFileChangedDelegate = value;
					m_aEventSinkHelpers.Add (sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter (this);
				try
				{
					if (null != m_aEventSinkHelpers)
					{
						Int32 count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index)
						{
							_DJHFileSystemEvents_SinkHelper sinkHelper = (_DJHFileSystemEvents_SinkHelper) m_aEventSinkHelpers[index];
							if (null != sinkHelper.m_OnFileChangedDelegate && sinkHelper.m_OnFileChangedDelegate.Equals (value) == true)
							{
								m_aEventSinkHelpers.RemoveAt (index);
								m_ConnectionPoint.Unadvise (sinkHelper.m_dwCookie);
								if (1 < count)
								{
									break;
								}
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit (this);
				}
			}
		}

		/// <summary>
		/// Uses a different interface ID from the interface-based file-system provider, so the two
		/// providers attach to separate connection points of the same container.
		/// </summary>
		private void Init()
		{
			IConnectionPoint tmpConnectionPoint = null;
			Guid tmpIID = new Guid (new Byte[] { 201, 225, 228, 137, 15, 136, 255, 65, 138, 30, 68, 42, 246, 75, 252, 87 });
			m_ConnectionPointContainer.FindConnectionPoint (ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Throws InvalidCastException at construction if the object is not a connection-point
		/// container.
		/// </summary>
		public _DJHFileSystemEvents_EventProvider (Object ObjectWithConnectionPoints)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) ObjectWithConnectionPoints;
		}

		/// <summary>
		/// Same disposal sequence: direct Finalize, then suppression of the collector's finalizer.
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
						_DJHFileSystemEvents_SinkHelper helper = (_DJHFileSystemEvents_SinkHelper) m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise (helper.m_dwCookie);
					}
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize (this);
		}
	}

	/// <summary>
	/// COM-visible sink for data notifications. It carries two delegates and forwards each callback
	/// only if the matching one is set.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DJHDataAccessEvents_SinkHelper : _DJHDataAccessEvents
	{
		public int m_dwCookie;
		public _DJHDataAccessEvents_OnDataEventHandler m_OnDataDelegate;
		public _DJHDataAccessEvents_OnData2EventHandler m_OnData2Delegate;
		/// <summary>
		/// varrDataValuesArray arrives as a plain object, so a handler must cast it to whatever
		/// array form it expects.
		/// </summary>
		public void OnData(int plhSpindleID, DateTime pTimestamp, object varrDataValuesArray)
		{
			if (null != m_OnDataDelegate)
			{
				m_OnDataDelegate(plhSpindleID, pTimestamp, varrDataValuesArray);
			}
		}

		/// <summary>
		/// The typed variant hands over a JHDataEntry2List rather than an untyped object, with the
		/// same spindle ID and timestamp.
		/// </summary>
		public void OnData2(int plhSpindleID, DateTime pTimestamp, JHDataEntry2List DataValuesList)
		{
			if (null != m_OnData2Delegate)
			{
				m_OnData2Delegate(plhSpindleID, pTimestamp, DataValuesList);
			}
		}

		/// <summary>
		/// Both delegates start null, so a new sink ignores both callbacks until one is set.
		/// </summary>
		internal _DJHDataAccessEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnDataDelegate = null;
			m_OnData2Delegate = null;
		}
	}

	/// <summary>
	/// The handler receives the untyped values object exactly as the sink was given it.
	/// </summary>
	public delegate void _DJHDataAccessEvents_OnDataEventHandler (int plhSpindleID, DateTime pTimestamp, object varrDataValuesArray);

	/// <summary>
	/// Typed counterpart of the OnData handler signature.
	/// </summary>
	public delegate void _DJHDataAccessEvents_OnData2EventHandler (int plhSpindleID, DateTime pTimestamp, JHDataEntry2List DataValuesList);
}
