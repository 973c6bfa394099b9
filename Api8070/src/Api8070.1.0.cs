/*
 * Connects COM connection-point events to .NET delegates for several source interfaces. Each sink
 * helper implements one outgoing interface and forwards every callback to a delegate it holds.
 * Each event provider wraps an IConnectionPointContainer and finds its connection point only when
 * the first handler is added. It then advises one new sink per added handler and keeps the sinks,
 * with their cookies, in a list. Removing a handler unadvises the first sink holding an equal
 * delegate and releases the connection point when the list empties; Dispose unadvises every sink.
 * Add, remove and Dispose on a provider all serialize on a lock on that provider.
 */
namespace Api8070
{
	/// <summary>
	/// ClassInterfaceType.None means no automatic class interface is generated, so COM reaches this
	/// sink only through the event interface it implements; FHidden keeps the type out of
	/// type-library browsers.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)), System.Runtime.InteropServices.ClassInterface((short)(System.Runtime.InteropServices.ClassInterfaceType.None))]
	public sealed class IEventReport_SinkHelper : Api8070.IEventReport
	{
		/// <summary>
		/// Left null until the provider assigns it after Advise, so a callback arriving in that gap
		/// is dropped by the null check in Report.
		/// </summary>
		public Api8070.IEventReport_ReportEventHandler m_ReportDelegate;
		/// <summary>
		/// The cookie returned by IConnectionPoint.Advise for this sink; the provider passes it
		/// back to Unadvise to detach exactly this sink.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Called by the COM source for each event; passes both arguments through unchanged, and
		/// does nothing when no delegate is set.
		/// </summary>
		public void Report(int lPower, object MarkReport)
		{
			if (m_ReportDelegate != null)
				m_ReportDelegate(lPower, MarkReport);
		}
		internal IEventReport_SinkHelper()
		{
			m_dwCookie = 0;
			m_ReportDelegate = null;
		} 
	} 
	sealed partial class IEventReport_EventProvider : Api8070.IEventReport_Event, System.IDisposable
	{
		/// <summary>
		/// Set once by the constructor and kept for the provider's lifetime, so Init can look up
		/// the connection point again after the last handler is removed or after Dispose.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink per added handler, in the order they were added; it is null before the
		/// first add and again after the last remove or Dispose.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means no connection is open; add methods test this field to decide whether Init
		/// must run first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Called only from inside the lock in the add method, so two threads cannot both create a
		/// connection point and a list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Interface ID of the outgoing interface whose connection point is requested, built
			// from its sixteen bytes.
			System.Guid g = new System.Guid(new byte[] { (byte)55, (byte)228, (byte)240, (byte)53, (byte)127, (byte)5, (byte)28, (byte)73, (byte)159, (byte)54, (byte)125, (byte)106, (byte)34, (byte)58, (byte)50, (byte)233 });
			// The ComTypes signature turns a failing HRESULT into an exception; m_ConnectionPoint
			// then stays null, so the next add tries the lookup again.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each call advises a separate sink, so adding the same delegate twice makes the source
		/// call it twice per event, and it must be removed twice.
		/// </summary>
		public void add_Report(Api8070.IEventReport_ReportEventHandler a)
		{
			Api8070.IEventReport_SinkHelper _SinkHelper;
			int dwCookie;
			lock (this)
			{
				// Lazy setup: the first add after construction, after the last remove, or after
				// Dispose, runs Init and reopens the connection.
				if (m_ConnectionPoint == null)
					Init();
				_SinkHelper = new Api8070.IEventReport_SinkHelper();
				dwCookie = 0;
				// If Advise throws, the new sink is neither kept in the list nor given a delegate,
				// so the provider's state is as it was before the call.
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				// The delegate is stored only after the sink is advised; the sink's null check
				// covers any event delivered in between.
				_SinkHelper.m_ReportDelegate = a;
				m_aEventSinkHelpers.Add(_SinkHelper);
			} // lock
		} 
		/// <summary>
		/// Removes at most one registration: the first sink, in add order, whose delegate is equal
		/// to the argument.
		/// </summary>
		public void remove_Report(Api8070.IEventReport_ReportEventHandler a)
		{
			lock (this)
			{
				int len;
				int idx;
				Api8070.IEventReport_SinkHelper _SinkHelper;
				// Null before any add or after the connection was closed, in which case the call
				// does nothing.
				if (m_aEventSinkHelpers != null)
				{
					len = m_aEventSinkHelpers.Count;
					for (idx = 0; idx < len; idx ++)
					{
						_SinkHelper = (Api8070.IEventReport_SinkHelper) m_aEventSinkHelpers[idx];
						// Delegate.Equals compares target and method, so a new delegate built from
						// the same method on the same object matches the stored one.
						if (_SinkHelper.m_ReportDelegate != null && _SinkHelper.m_ReportDelegate.Equals(a))
						{
							// The loop breaks right after this removal, so shifting the following
							// list entries does not disturb the scan.
							m_aEventSinkHelpers.RemoveAt(idx);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							// len is the count before removal; for example, with two sinks the
							// first removal sees len 2 and keeps the connection, and the second
							// sees len 1, releases the connection point and nulls both fields.
							if (len == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						} 
					} //for
				}
			} // lock
		} 
		/// <summary>
		/// Only casts the container; for a COM object the cast queries for
		/// IConnectionPointContainer and throws InvalidCastException if it is not supported. No
		/// connection point is looked up here.
		/// </summary>
		public IEventReport_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Detaches every sink still advised and releases the connection point; the container
		/// reference is kept, so a later add reconnects through Init.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				// A second Dispose, or one made with no handlers, finds this null and skips the
				// work.
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Api8070.IEventReport_SinkHelper helper = (Api8070.IEventReport_SinkHelper) m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Called outside the lock, after the COM references have been dropped.
			System.GC.SuppressFinalize(this);
		}
	} 
	/// <summary>
	/// Same sink shape as the report sink above, for a source whose only event carries a single
	/// int.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)), System.Runtime.InteropServices.ClassInterface((short)(System.Runtime.InteropServices.ClassInterfaceType.None))]
	public sealed class IMagazineReport_SinkHelper : Api8070.IMagazineReport
	{
		public Api8070.IMagazineReport_MagazineReportEventHandler m_MagazineReportDelegate;
		public int m_dwCookie;
		/// <summary>
		/// Forwards lPower unchanged; a sink whose delegate is null ignores the event.
		/// </summary>
		public void MagazineReport(int lPower)
		{
			if (m_MagazineReportDelegate != null)
				m_MagazineReportDelegate(lPower);
		}
		internal IMagazineReport_SinkHelper()
		{
			m_dwCookie = 0;
			m_MagazineReportDelegate = null;
		} 
	} 
	sealed partial class IMagazineReport_EventProvider : Api8070.IMagazineReport_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Same lazy lookup as the other providers, but for this provider's own outgoing interface.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// IID of this provider's outgoing interface.
			System.Guid g = new System.Guid(new byte[] { (byte)201, (byte)137, (byte)216, (byte)153, (byte)228, (byte)217, (byte)27, (byte)73, (byte)149, (byte)94, (byte)50, (byte)10, (byte)146, (byte)87, (byte)223, (byte)208 });
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each handler gets its own advised sink and cookie; the list and connection point are
		/// shared by every handler of this provider.
		/// </summary>
		public void add_MagazineReport(Api8070.IMagazineReport_MagazineReportEventHandler a)
		{
			Api8070.IMagazineReport_SinkHelper _SinkHelper;
			int dwCookie;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_SinkHelper = new Api8070.IMagazineReport_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_MagazineReportDelegate = a;
				m_aEventSinkHelpers.Add(_SinkHelper);
			} // lock
		} 
		/// <summary>
		/// Does nothing when the delegate is not found or nothing is connected.
		/// </summary>
		public void remove_MagazineReport(Api8070.IMagazineReport_MagazineReportEventHandler a)
		{
			lock (this)
			{
				int len;
				int idx;
				Api8070.IMagazineReport_SinkHelper _SinkHelper;
				if (m_aEventSinkHelpers != null)
				{
					len = m_aEventSinkHelpers.Count;
					for (idx = 0; idx < len; idx ++)
					{
						_SinkHelper = (Api8070.IMagazineReport_SinkHelper) m_aEventSinkHelpers[idx];
						if (_SinkHelper.m_MagazineReportDelegate != null && _SinkHelper.m_MagazineReportDelegate.Equals(a))
						{
							m_aEventSinkHelpers.RemoveAt(idx);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							// Only the removal of the last remaining sink releases the COM
							// connection point.
							if (len == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						} 
					} //for
				}
			} // lock
		} 
		/// <summary>
		/// The container must support IConnectionPointContainer, or the cast throws.
		/// </summary>
		public IMagazineReport_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Unadvises by each stored cookie in list order, then releases and clears the shared
		/// state.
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
						Api8070.IMagazineReport_SinkHelper helper = (Api8070.IMagazineReport_SinkHelper) m_aEventSinkHelpers[i];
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
	/// Sink for the tool event interface; holds one delegate and the cookie of its own advise.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface((short)(System.Runtime.InteropServices.ClassInterfaceType.None)), System.Runtime.InteropServices.TypeLibType((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
	public sealed class IToolReport_SinkHelper : Api8070.IToolReport
	{
		public Api8070.IToolReport_ToolReportEventHandler m_ToolReportDelegate;
		public int m_dwCookie;
		/// <summary>
		/// Skips the call when no delegate has been assigned.
		/// </summary>
		public void ToolReport(int lPower)
		{
			if (m_ToolReportDelegate != null)
				m_ToolReportDelegate(lPower);
		}
		internal IToolReport_SinkHelper()
		{
			m_dwCookie = 0;
			m_ToolReportDelegate = null;
		} 
	} 
	sealed partial class IToolReport_EventProvider : Api8070.IToolReport_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Runs under the add method's lock; it creates a fresh, empty sink list each time it
		/// reconnects.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// IID of the interface whose connection point this provider requests.
			System.Guid g = new System.Guid(new byte[] { (byte)43, (byte)123, (byte)189, (byte)250, (byte)145, (byte)113, (byte)158, (byte)69, (byte)128, (byte)236, (byte)196, (byte)121, (byte)227, (byte)220, (byte)84, (byte)60 });
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Advise comes before the list insert, so only sinks the source accepted are ever tracked.
		/// </summary>
		public void add_ToolReport(Api8070.IToolReport_ToolReportEventHandler a)
		{
			Api8070.IToolReport_SinkHelper _SinkHelper;
			int dwCookie;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_SinkHelper = new Api8070.IToolReport_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_ToolReportDelegate = a;
				m_aEventSinkHelpers.Add(_SinkHelper);
			} // lock
		} 
		/// <summary>
		/// A null argument never matches, because only sinks with a non-null delegate are compared.
		/// </summary>
		public void remove_ToolReport(Api8070.IToolReport_ToolReportEventHandler a)
		{
			lock (this)
			{
				int len;
				int idx;
				Api8070.IToolReport_SinkHelper _SinkHelper;
				if (m_aEventSinkHelpers != null)
				{
					len = m_aEventSinkHelpers.Count;
					for (idx = 0; idx < len; idx ++)
					{
						_SinkHelper = (Api8070.IToolReport_SinkHelper) m_aEventSinkHelpers[idx];
						if (_SinkHelper.m_ToolReportDelegate != null && _SinkHelper.m_ToolReportDelegate.Equals(a))
						{
							m_aEventSinkHelpers.RemoveAt(idx);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							// The count was taken before RemoveAt, so 1 here means the list is now
							// empty.
							if (len == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						} 
					} //for
				}
			} // lock
		} 
		/// <summary>
		/// Stores the container only; the connection point is found later, on the first add.
		/// </summary>
		public IToolReport_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// After this, add still works, because a null connection point triggers Init again.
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
						Api8070.IToolReport_SinkHelper helper = (Api8070.IToolReport_SinkHelper) m_aEventSinkHelpers[i];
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
	/// Sink for an event whose three array arguments are passed by reference.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface((short)(System.Runtime.InteropServices.ClassInterfaceType.None)), System.Runtime.InteropServices.TypeLibType((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
	public sealed class IPParamReport_SinkHelper : Api8070.IPParamReport
	{
		public Api8070.IPParamReport_PParamReportEventHandler m_PParamReportDelegate;
		public int m_dwCookie;
		/// <summary>
		/// The arrays are passed by ref to the delegate, so any array the delegate assigns is what
		/// this method returns through its own ref parameters.
		/// </summary>
		public void PParamReport(int lErrorNum, ref System.Array PTime, ref System.Array PVoltage, ref System.Array PCurrent)
		{
			if (m_PParamReportDelegate != null)
				m_PParamReportDelegate(lErrorNum, ref PTime, ref PVoltage, ref PCurrent);
		}
		internal IPParamReport_SinkHelper()
		{
			m_dwCookie = 0;
			m_PParamReportDelegate = null;
		} 
	} 
	sealed partial class IPParamReport_EventProvider : Api8070.IPParamReport_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Same lazy connection setup as the other providers.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// IID of the outgoing interface used for the connection-point lookup.
			System.Guid g = new System.Guid(new byte[] { (byte)160, (byte)72, (byte)105, (byte)95, (byte)203, (byte)109, (byte)37, (byte)78, (byte)153, (byte)40, (byte)44, (byte)12, (byte)85, (byte)124, (byte)168, (byte)80 });
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Creates and advises a new sink, then records its cookie and delegate for later removal.
		/// </summary>
		public void add_PParamReport(Api8070.IPParamReport_PParamReportEventHandler a)
		{
			Api8070.IPParamReport_SinkHelper _SinkHelper;
			int dwCookie;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_SinkHelper = new Api8070.IPParamReport_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_PParamReportDelegate = a;
				m_aEventSinkHelpers.Add(_SinkHelper);
			} // lock
		} 
		/// <summary>
		/// Removes one matching registration and closes the connection when none are left.
		/// </summary>
		public void remove_PParamReport(Api8070.IPParamReport_PParamReportEventHandler a)
		{
			lock (this)
			{
				int len;
				int idx;
				Api8070.IPParamReport_SinkHelper _SinkHelper;
				if (m_aEventSinkHelpers != null)
				{
					len = m_aEventSinkHelpers.Count;
					for (idx = 0; idx < len; idx ++)
					{
						_SinkHelper = (Api8070.IPParamReport_SinkHelper) m_aEventSinkHelpers[idx];
						// Each sink is matched by its stored delegate, not by its cookie.
						if (_SinkHelper.m_PParamReportDelegate != null && _SinkHelper.m_PParamReportDelegate.Equals(a))
						{
							m_aEventSinkHelpers.RemoveAt(idx);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							if (len == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						} 
					} //for
				}
			} // lock
		} 
		/// <summary>
		/// The cast is the only work done here.
		/// </summary>
		public IPParamReport_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// All cookies are unadvised before the connection point is released.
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
						Api8070.IPParamReport_SinkHelper helper = (Api8070.IPParamReport_SinkHelper) m_aEventSinkHelpers[i];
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
	/// One sink type serves two events; the provider gives each sink only one of the two delegates,
	/// so each advised sink forwards only one kind of callback.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface((short)(System.Runtime.InteropServices.ClassInterfaceType.None)), System.Runtime.InteropServices.TypeLibType((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
	public sealed class ICYStartReport_SinkHelper : Api8070.ICYStartReport
	{
		public Api8070.ICYStartReport_CYStartReportEventHandler m_CYStartReportDelegate;
		public Api8070.ICYStartReport_CYStartChannelReportEventHandler m_CYStartChannelReportDelegate;
		public int m_dwCookie;
		/// <summary>
		/// A sink created for channel reports has no delegate here, so this call does nothing on
		/// that sink.
		/// </summary>
		public void CYStartReport()
		{
			if (m_CYStartReportDelegate != null)
				m_CYStartReportDelegate();
		}
		/// <summary>
		/// Forwards the channel number; does nothing on sinks created for the event without
		/// arguments.
		/// </summary>
		public void CYStartChannelReport(int lChNum)
		{
			if (m_CYStartChannelReportDelegate != null)
				m_CYStartChannelReportDelegate(lChNum);
		}
		internal ICYStartReport_SinkHelper()
		{
			m_dwCookie = 0;
			m_CYStartReportDelegate = null;
			m_CYStartChannelReportDelegate = null;
		} 
	} 
	sealed partial class ICYStartReport_EventProvider : Api8070.ICYStartReport_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Shared by both add methods: both event kinds use one connection point and one sink list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			System.Guid g = new System.Guid(new byte[] { (byte)123, (byte)22, (byte)51, (byte)180, (byte)121, (byte)197, (byte)132, (byte)74, (byte)137, (byte)71, (byte)113, (byte)19, (byte)73, (byte)160, (byte)161, (byte)68 });
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Sets only the no-argument event's delegate; the channel delegate on this sink stays
		/// null.
		/// </summary>
		public void add_CYStartReport(Api8070.ICYStartReport_CYStartReportEventHandler a)
		{
			Api8070.ICYStartReport_SinkHelper _SinkHelper;
			int dwCookie;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_SinkHelper = new Api8070.ICYStartReport_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				// This sink forwards the no-argument event only.
				_SinkHelper.m_CYStartReportDelegate = a;
				m_aEventSinkHelpers.Add(_SinkHelper);
			} // lock
		} 
		/// <summary>
		/// Only sinks holding a no-argument event delegate can match, so channel-report
		/// registrations are never removed here.
		/// </summary>
		public void remove_CYStartReport(Api8070.ICYStartReport_CYStartReportEventHandler a)
		{
			lock (this)
			{
				int len;
				int idx;
				Api8070.ICYStartReport_SinkHelper _SinkHelper;
				if (m_aEventSinkHelpers != null)
				{
					len = m_aEventSinkHelpers.Count;
					for (idx = 0; idx < len; idx ++)
					{
						_SinkHelper = (Api8070.ICYStartReport_SinkHelper) m_aEventSinkHelpers[idx];
						// Checks only this event's delegate field; sinks added for channel reports
						// have it null and are skipped.
						if (_SinkHelper.m_CYStartReportDelegate != null && _SinkHelper.m_CYStartReportDelegate.Equals(a))
						{
							m_aEventSinkHelpers.RemoveAt(idx);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							// The count covers sinks of both event kinds, so the connection stays
							// open while a handler of either kind remains.
							if (len == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						} 
					} //for
				}
			} // lock
		} 
		/// <summary>
		/// Mirror of add_CYStartReport for the channel event, using the same list and connection
		/// point.
		/// </summary>
		public void add_CYStartChannelReport(Api8070.ICYStartReport_CYStartChannelReportEventHandler a)
		{
			Api8070.ICYStartReport_SinkHelper _SinkHelper;
			int dwCookie;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_SinkHelper = new Api8070.ICYStartReport_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				// This sink forwards the channel event only.
				_SinkHelper.m_CYStartChannelReportDelegate = a;
				m_aEventSinkHelpers.Add(_SinkHelper);
			} // lock
		} 
		/// <summary>
		/// Searches the shared list but matches only sinks holding a channel delegate.
		/// </summary>
		public void remove_CYStartChannelReport(Api8070.ICYStartReport_CYStartChannelReportEventHandler a)
		{
			lock (this)
			{
				int len;
				int idx;
				Api8070.ICYStartReport_SinkHelper _SinkHelper;
				if (m_aEventSinkHelpers != null)
				{
					len = m_aEventSinkHelpers.Count;
					for (idx = 0; idx < len; idx ++)
					{
						_SinkHelper = (Api8070.ICYStartReport_SinkHelper) m_aEventSinkHelpers[idx];
						// Sinks added for the no-argument event hold null here and are passed
						// over.
						if (_SinkHelper.m_CYStartChannelReportDelegate != null && _SinkHelper.m_CYStartChannelReportDelegate.Equals(a))
						{
							m_aEventSinkHelpers.RemoveAt(idx);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							// Closes the shared connection only when this removal empties the
							// list, whatever kinds of handler were in it.
							if (len == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						} 
					} //for
				}
			} // lock
		} 
		/// <summary>
		/// Stores the container for the lookup that both add methods share.
		/// </summary>
		public ICYStartReport_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Unadvises the sinks of both kinds in one pass, since they all sit in one list.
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
						Api8070.ICYStartReport_SinkHelper helper = (Api8070.ICYStartReport_SinkHelper) m_aEventSinkHelpers[i];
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
	sealed partial class IEventAutoAdjustReport_EventProvider : Api8070.IEventAutoAdjustReport_Event, System.IDisposable
	{
		/// <summary>
		/// Kept for the provider's lifetime so that the connection can be reopened after it is
		/// closed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// IID of the outgoing interface requested by this provider.
			System.Guid g = new System.Guid(new byte[] { (byte)142, (byte)250, (byte)191, (byte)166, (byte)40, (byte)99, (byte)140, (byte)71, (byte)174, (byte)29, (byte)232, (byte)19, (byte)208, (byte)124, (byte)49, (byte)27 });
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Gives a new sink only the report delegate; its other delegate field stays null.
		/// </summary>
		public void add_Report(Api8070.IEventAutoAdjustReport_ReportEventHandler a)
		{
			Api8070.IEventAutoAdjustReport_SinkHelper _SinkHelper;
			int dwCookie;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_SinkHelper = new Api8070.IEventAutoAdjustReport_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				// Assigned after Advise, as in the other providers.
				_SinkHelper.m_ReportDelegate = a;
				m_aEventSinkHelpers.Add(_SinkHelper);
			} // lock
		} 
		/// <summary>
		/// Only sinks holding a report delegate can match.
		/// </summary>
		public void remove_Report(Api8070.IEventAutoAdjustReport_ReportEventHandler a)
		{
			lock (this)
			{
				int len;
				int idx;
				Api8070.IEventAutoAdjustReport_SinkHelper _SinkHelper;
				if (m_aEventSinkHelpers != null)
				{
					len = m_aEventSinkHelpers.Count;
					for (idx = 0; idx < len; idx ++)
					{
						_SinkHelper = (Api8070.IEventAutoAdjustReport_SinkHelper) m_aEventSinkHelpers[idx];
						if (_SinkHelper.m_ReportDelegate != null && _SinkHelper.m_ReportDelegate.Equals(a))
						{
							m_aEventSinkHelpers.RemoveAt(idx);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							if (len == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						} 
					} //for
				}
			} // lock
		} 
		/// <summary>
		/// Second event kind of this provider; its sinks share the list and connection point with
		/// the report sinks.
		/// </summary>
		public void add_AutoAdjustBodeStatusReport(Api8070.IEventAutoAdjustReport_AutoAdjustBodeStatusReportEventHandler a)
		{
			Api8070.IEventAutoAdjustReport_SinkHelper _SinkHelper;
			int dwCookie;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_SinkHelper = new Api8070.IEventAutoAdjustReport_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				// This sink forwards only the status event.
				_SinkHelper.m_AutoAdjustBodeStatusReportDelegate = a;
				m_aEventSinkHelpers.Add(_SinkHelper);
			} // lock
		} 
		/// <summary>
		/// Removes the first sink whose status delegate equals the argument.
		/// </summary>
		public void remove_AutoAdjustBodeStatusReport(Api8070.IEventAutoAdjustReport_AutoAdjustBodeStatusReportEventHandler a)
		{
			lock (this)
			{
				int len;
				int idx;
				Api8070.IEventAutoAdjustReport_SinkHelper _SinkHelper;
				if (m_aEventSinkHelpers != null)
				{
					len = m_aEventSinkHelpers.Count;
					for (idx = 0; idx < len; idx ++)
					{
						_SinkHelper = (Api8070.IEventAutoAdjustReport_SinkHelper) m_aEventSinkHelpers[idx];
						// Sinks added through add_Report hold null here and are skipped.
						if (_SinkHelper.m_AutoAdjustBodeStatusReportDelegate != null && _SinkHelper.m_AutoAdjustBodeStatusReportDelegate.Equals(a))
						{
							m_aEventSinkHelpers.RemoveAt(idx);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							// len counts sinks of both kinds, so the connection closes only when
							// none of either kind remain.
							if (len == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						} 
					} //for
				}
			} // lock
		} 
		/// <summary>
		/// No connection point is looked up until the first handler of either kind is added.
		/// </summary>
		public IEventAutoAdjustReport_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Unadvises every sink of both kinds, then releases the shared connection point.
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
						Api8070.IEventAutoAdjustReport_SinkHelper helper = (Api8070.IEventAutoAdjustReport_SinkHelper) m_aEventSinkHelpers[i];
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
	/// Sink for the origin event; like the other single-event sinks, it holds one delegate and one
	/// cookie.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface((short)(System.Runtime.InteropServices.ClassInterfaceType.None)), System.Runtime.InteropServices.TypeLibType((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
	public sealed class IOriginReport_SinkHelper : Api8070.IOriginReport
	{
		public Api8070.IOriginReport_OriginReportEventHandler m_OriginReportDelegate;
		public int m_dwCookie;
		/// <summary>
		/// Forwards lPower to the delegate when one is set.
		/// </summary>
		public void OriginReport(int lPower)
		{
			if (m_OriginReportDelegate != null)
				m_OriginReportDelegate(lPower);
		}
		internal IOriginReport_SinkHelper()
		{
			m_dwCookie = 0;
			m_OriginReportDelegate = null;
		} 
	} 
	sealed partial class IOriginReport_EventProvider : Api8070.IOriginReport_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Creates the connection point and a new list; it runs again whenever the connection was
		/// closed.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// IID of the interface whose connection point is requested.
			System.Guid g = new System.Guid(new byte[] { (byte)129, (byte)15, (byte)103, (byte)30, (byte)231, (byte)30, (byte)210, (byte)72, (byte)155, (byte)27, (byte)224, (byte)198, (byte)213, (byte)136, (byte)21, (byte)123 });
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// A handler added twice is advised twice and called twice per event.
		/// </summary>
		public void add_OriginReport(Api8070.IOriginReport_OriginReportEventHandler a)
		{
			Api8070.IOriginReport_SinkHelper _SinkHelper;
			int dwCookie;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_SinkHelper = new Api8070.IOriginReport_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OriginReportDelegate = a;
				m_aEventSinkHelpers.Add(_SinkHelper);
			} // lock
		} 
		/// <summary>
		/// Unmatched or repeated removals leave the list and connection unchanged.
		/// </summary>
		public void remove_OriginReport(Api8070.IOriginReport_OriginReportEventHandler a)
		{
			lock (this)
			{
				int len;
				int idx;
				Api8070.IOriginReport_SinkHelper _SinkHelper;
				if (m_aEventSinkHelpers != null)
				{
					len = m_aEventSinkHelpers.Count;
					for (idx = 0; idx < len; idx ++)
					{
						_SinkHelper = (Api8070.IOriginReport_SinkHelper) m_aEventSinkHelpers[idx];
						if (_SinkHelper.m_OriginReportDelegate != null && _SinkHelper.m_OriginReportDelegate.Equals(a))
						{
							m_aEventSinkHelpers.RemoveAt(idx);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							// The list had one sink before this removal, so the connection point
							// is released and both fields reset.
							if (len == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						} 
					} //for
				}
			} // lock
		} 
		/// <summary>
		/// The cast throws if the object does not support IConnectionPointContainer.
		/// </summary>
		public IOriginReport_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Safe to call more than once; later calls find the connection point null and skip the
		/// cleanup.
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
						Api8070.IOriginReport_SinkHelper helper = (Api8070.IOriginReport_SinkHelper) m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Runs even when there was nothing to release.
			System.GC.SuppressFinalize(this);
		}
	} 
} // namespace Api8070
