/*
 * Bridges COM connection-point events to .NET delegates. For each outgoing interface, a sink
 * helper implements the COM callbacks and forwards each call to its delegate field when one is
 * set, while an event provider wraps the COM object's IConnectionPointContainer. On the first
 * handler added, the provider looks up the connection point by IID; it then advises a new sink per
 * handler and keeps the sinks with their cookies in a list. Removing a handler unadvises its sink,
 * and removing the last one or calling Dispose releases the connection point, so a later add
 * starts over. Adds, removes and Dispose all lock on the provider itself.
 */
namespace Api8070
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterfaceType.None stops the runtime generating a class interface, so COM sees this
	/// object only through IEventAxesReport, the interface the connection point calls; FHidden
	/// keeps the type out of type-library browsing.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IEventAxesReport_SinkHelper : IEventAxesReport
	{
		/// <summary>
		/// Each sink is created by one add method that sets just one of these four fields, so a
		/// sink advised for AxisNameReport leaves the other three null.
		/// </summary>
		public IEventAxesReport_AxisNameReportEventHandler m_AxisNameReportDelegate;

		public IEventAxesReport_AxisEnableReportEventHandler m_AxisEnableReportDelegate;

		public IEventAxesReport_AxisInhibitReportEventHandler m_AxisInhibitReportDelegate;

		public IEventAxesReport_AxisGenMpgReportEventHandler m_AxisGenMpgReportDelegate;

		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this sink; Unadvise needs the same value
		/// to detach it, so the provider reads it back when the handler is removed or on Dispose.
		/// </summary>
		public int m_dwCookie;

		public void AxisNameReport(short axis, string name)
		{
			// A callback for which this sink holds no delegate is dropped here instead of
			// throwing, because each sink stores only the one delegate that its add method set.
			if (this.m_AxisNameReportDelegate != null)
			{
				this.m_AxisNameReportDelegate(axis, name);
			}
		}

		public void AxisEnableReport(short axis, int value)
		{
			if (this.m_AxisEnableReportDelegate != null)
			{
				this.m_AxisEnableReportDelegate(axis, value);
			}
		}

		public void AxisInhibitReport(short axis, int value)
		{
			if (this.m_AxisInhibitReportDelegate != null)
			{
				this.m_AxisInhibitReportDelegate(axis, value);
			}
		}

		public void AxisGenMpgReport(short axis, int value)
		{
			if (this.m_AxisGenMpgReportDelegate != null)
			{
				this.m_AxisGenMpgReportDelegate(axis, value);
			}
		}

		/// <summary>
		/// Internal, so sinks are created only within this assembly; starting with a zero cookie
		/// and null delegates means a sink forwards nothing until the provider fills them in after
		/// Advise.
		/// </summary>
		internal IEventAxesReport_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_AxisNameReportDelegate = null;
			this.m_AxisEnableReportDelegate = null;
			this.m_AxisInhibitReportDelegate = null;
			this.m_AxisGenMpgReportDelegate = null;
		}
	}

	internal sealed partial class IEventAxesReport_EventProvider : IEventAxesReport_Event, System.IDisposable
	{
		/// <summary>
		/// The COM object's connection-point container, cast once in the constructor and kept for
		/// the provider's whole life so that Init can look up the connection point again after a
		/// full teardown.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one sink per added handler, in the order added; it is null until the first add and
		/// again after the last remove or Dispose, which is why remove tests it before use.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null until the first add and again after teardown; the add methods test this field, not
		/// the list, to decide whether Init must run.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// The IID of the outgoing interface, built from its 16 raw bytes; FindConnectionPoint
			// matches on this value, so it has to equal the IID of the object's connection point.
			System.Guid iID_IEventAxesReport = new System.Guid(new byte[]
			{
				208, 235, 219, 175, 175, 73, 78, 66, 184, 231,
				245, 10, 40, 57, 77, 54
			});
			// If the container has no matching connection point, the failed HRESULT surfaces as an
			// exception here, and because the field stays null the next add retries the lookup.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref iID_IEventAxesReport, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			// A fresh list is made each time Init runs, so a provider that was torn down and
			// re-initialised starts with no sinks.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public void add_AxisNameReport(IEventAxesReport_AxisNameReportEventHandler handler)
		{
			// Monitor.Enter(this) takes the same monitor as lock(this) in Dispose, so an add
			// cannot interleave with a remove or a Dispose running on another thread.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				// A new sink is made for every add, even when the same handler was added before;
				// adding one handler twice gives two sinks and two cookies, and the handler then
				// runs twice per report.
				IEventAxesReport_SinkHelper iEventAxesReport_SinkHelper = new IEventAxesReport_SinkHelper();
				int dwCookie = 0;
				// Advise runs before the sink is stored: if it throws, the sink never enters the
				// list and the finally still releases the monitor, leaving the provider as it was
				// apart from any Init just done.
				this.m_ConnectionPoint.Advise(iEventAxesReport_SinkHelper, out dwCookie);
				iEventAxesReport_SinkHelper.m_dwCookie = dwCookie;
				iEventAxesReport_SinkHelper.m_AxisNameReportDelegate = handler;
				this.m_aEventSinkHelpers.Add(iEventAxesReport_SinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_AxisNameReport(IEventAxesReport_AxisNameReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// The list is null when nothing was ever added or after teardown, and removing
				// then does nothing.
				if (this.m_aEventSinkHelpers != null)
				{
					int count;
					count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					// With an empty list there is nothing to match, so the method returns at once;
					// the finally still exits the monitor.
					if (0 >= count)
					{
						return;
					}
					do
					{
						IEventAxesReport_SinkHelper iEventAxesReport_SinkHelper;
						iEventAxesReport_SinkHelper = (IEventAxesReport_SinkHelper)this.m_aEventSinkHelpers[index];
						// Delegate.Equals compares target and method, so a handler built again
						// from the same method on the same object matches; sinks created for the
						// other three events hold null here and are skipped.
						if (iEventAxesReport_SinkHelper.m_AxisNameReportDelegate == null || !iEventAxesReport_SinkHelper.m_AxisNameReportDelegate.Equals(handler))
						{
							index++;
							continue;
						}
						// Only the first matching sink is removed, so a handler added twice needs
						// two removes.
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(iEventAxesReport_SinkHelper.m_dwCookie);
						// count is the size before RemoveAt: with count 3, two sinks remain and
						// the connection point stays open; with count 1, the list is now empty and
						// the connection is released.
						if (count > 1)
						{
							break;
						}
						// Drops this wrapper's reference to the COM connection point now, instead
						// of waiting for garbage collection.
						System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						// Both fields go back to null, so the next add calls Init, which finds the
						// connection point again and starts a new list.
						this.m_aEventSinkHelpers = null;
						break;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void add_AxisEnableReport(IEventAxesReport_AxisEnableReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IEventAxesReport_SinkHelper iEventAxesReport_SinkHelper = new IEventAxesReport_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iEventAxesReport_SinkHelper, out dwCookie);
				iEventAxesReport_SinkHelper.m_dwCookie = dwCookie;
				// Only the enable field is set, so this sink forwards AxisEnableReport and ignores
				// the other three axis callbacks.
				iEventAxesReport_SinkHelper.m_AxisEnableReportDelegate = handler;
				this.m_aEventSinkHelpers.Add(iEventAxesReport_SinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_AxisEnableReport(IEventAxesReport_AxisEnableReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count;
					count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					do
					{
						IEventAxesReport_SinkHelper iEventAxesReport_SinkHelper;
						iEventAxesReport_SinkHelper = (IEventAxesReport_SinkHelper)this.m_aEventSinkHelpers[index];
						// Sinks made by the other three add methods hold a null enable delegate
						// and fail this test, so removing an enable handler never detaches a name,
						// inhibit or MPG subscriber.
						if (iEventAxesReport_SinkHelper.m_AxisEnableReportDelegate == null || !iEventAxesReport_SinkHelper.m_AxisEnableReportDelegate.Equals(handler))
						{
							index++;
							continue;
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(iEventAxesReport_SinkHelper.m_dwCookie);
						if (count > 1)
						{
							break;
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
						break;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void add_AxisInhibitReport(IEventAxesReport_AxisInhibitReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IEventAxesReport_SinkHelper iEventAxesReport_SinkHelper = new IEventAxesReport_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iEventAxesReport_SinkHelper, out dwCookie);
				iEventAxesReport_SinkHelper.m_dwCookie = dwCookie;
				// This sink carries only the inhibit delegate; its name, enable and MPG callbacks
				// stop at their null checks.
				iEventAxesReport_SinkHelper.m_AxisInhibitReportDelegate = handler;
				this.m_aEventSinkHelpers.Add(iEventAxesReport_SinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_AxisInhibitReport(IEventAxesReport_AxisInhibitReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count;
					count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					do
					{
						IEventAxesReport_SinkHelper iEventAxesReport_SinkHelper;
						iEventAxesReport_SinkHelper = (IEventAxesReport_SinkHelper)this.m_aEventSinkHelpers[index];
						// Inhibit handlers are matched only against the inhibit field, even though
						// sinks for all four axis events share this one list.
						if (iEventAxesReport_SinkHelper.m_AxisInhibitReportDelegate == null || !iEventAxesReport_SinkHelper.m_AxisInhibitReportDelegate.Equals(handler))
						{
							index++;
							continue;
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(iEventAxesReport_SinkHelper.m_dwCookie);
						if (count > 1)
						{
							break;
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
						break;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void add_AxisGenMpgReport(IEventAxesReport_AxisGenMpgReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IEventAxesReport_SinkHelper iEventAxesReport_SinkHelper = new IEventAxesReport_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iEventAxesReport_SinkHelper, out dwCookie);
				iEventAxesReport_SinkHelper.m_dwCookie = dwCookie;
				// Only the MPG delegate is stored, so this sink relays AxisGenMpgReport alone.
				iEventAxesReport_SinkHelper.m_AxisGenMpgReportDelegate = handler;
				this.m_aEventSinkHelpers.Add(iEventAxesReport_SinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_AxisGenMpgReport(IEventAxesReport_AxisGenMpgReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count;
					count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					do
					{
						IEventAxesReport_SinkHelper iEventAxesReport_SinkHelper;
						iEventAxesReport_SinkHelper = (IEventAxesReport_SinkHelper)this.m_aEventSinkHelpers[index];
						// The same first-match search as the other axis removes, applied to the
						// MPG field.
						if (iEventAxesReport_SinkHelper.m_AxisGenMpgReportDelegate == null || !iEventAxesReport_SinkHelper.m_AxisGenMpgReportDelegate.Equals(handler))
						{
							index++;
							continue;
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(iEventAxesReport_SinkHelper.m_dwCookie);
						if (count > 1)
						{
							break;
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
						break;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The constructor only stores the container; no connection point is looked up until the
		/// first handler is added. The cast throws InvalidCastException if the object does not
		/// implement IConnectionPointContainer.
		/// </summary>
		public IEventAxesReport_EventProvider(object RCWConnectionPoint)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWConnectionPoint;
		}

		public void Dispose()
		{
			lock (this)
			{
				// A null connection point means nothing is advised, so a second Dispose, or one on
				// a provider that never had a handler, does nothing.
				if (this.m_ConnectionPoint != null)
				{
					// Every stored sink is unadvised by its cookie before the connection point is
					// released; with three handlers added, three Unadvise calls run, then one
					// ReleaseComObject.
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IEventAxesReport_SinkHelper helper = (IEventAxesReport_SinkHelper)this.m_aEventSinkHelpers[i];
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			// The container is kept after Dispose, so a handler added later makes Init look up the
			// connection point again and advise anew.
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Uses the same sink scheme as the axes helper, with a single Report callback carrying a code
	/// and a value; with one callback the null check only guards sinks whose delegate was never
	/// set.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IInitKernelReport_SinkHelper : IInitKernelReport
	{
		public IInitKernelReport_ReportEventHandler m_ReportDelegate;
		public int m_dwCookie;
		public void Report(int code, int value)
		{
			if (this.m_ReportDelegate != null)
			{
				this.m_ReportDelegate(code, value);
			}
		}
		internal IInitKernelReport_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ReportDelegate = null;
		}
	}
	internal sealed partial class IInitKernelReport_EventProvider : IInitKernelReport_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// IID of IInitKernelReport as 16 raw bytes, passed to FindConnectionPoint; the other
			// providers follow the same steps with their own IID, sink type and event names.
			System.Guid iID_IInitKernelReport = new System.Guid(new byte[]
			{
				221, 40, 58, 251, 65, 108, 238, 71, 148, 244,
				22, 21, 227, 176, 228, 185
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref iID_IInitKernelReport, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each call advises a separate sink, so the connection point holds one subscription per
		/// added Report handler.
		/// </summary>
		public void add_Report(IInitKernelReport_ReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IInitKernelReport_SinkHelper iInitKernelReport_SinkHelper = new IInitKernelReport_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iInitKernelReport_SinkHelper, out dwCookie);
				iInitKernelReport_SinkHelper.m_dwCookie = dwCookie;
				iInitKernelReport_SinkHelper.m_ReportDelegate = handler;
				this.m_aEventSinkHelpers.Add(iInitKernelReport_SinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Matches by delegate equality and removes the first hit; when the removed sink was the
		/// last, the connection point is released and both fields are reset, so a new add starts
		/// from Init.
		/// </summary>
		public void remove_Report(IInitKernelReport_ReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count;
					count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					do
					{
						IInitKernelReport_SinkHelper iInitKernelReport_SinkHelper;
						iInitKernelReport_SinkHelper = (IInitKernelReport_SinkHelper)this.m_aEventSinkHelpers[index];
						if (iInitKernelReport_SinkHelper.m_ReportDelegate == null || !iInitKernelReport_SinkHelper.m_ReportDelegate.Equals(handler))
						{
							index++;
							continue;
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(iInitKernelReport_SinkHelper.m_dwCookie);
						if (count > 1)
						{
							break;
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
						break;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
        /// <summary>
        /// Lazy like the axes provider: construction only keeps the container.
        /// </summary>
        public IInitKernelReport_EventProvider(object RCWConnectionPoint)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWConnectionPoint;
		}

		/// <summary>
		/// Unadvises every kernel report sink, then releases and clears the connection point;
		/// repeat calls find it null and return.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IInitKernelReport_SinkHelper helper = (IInitKernelReport_SinkHelper)this.m_aEventSinkHelpers[i];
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
	/// Forwards FixtureReport, passing its single argument on unchanged, to the delegate set by
	/// add_FixtureReport.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IFixtureReport_SinkHelper : IFixtureReport
	{
		public IFixtureReport_FixtureReportEventHandler m_FixtureReportDelegate;
		public int m_dwCookie;
		public void FixtureReport(int fixture)
		{
			if (this.m_FixtureReportDelegate != null)
			{
				this.m_FixtureReportDelegate(fixture);
			}
		}
		internal IFixtureReport_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_FixtureReportDelegate = null;
		}
	}
	internal sealed partial class IFixtureReport_EventProvider : IFixtureReport_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// IID of IFixtureReport as raw bytes; Init runs on the first add and again after each
			// full teardown.
			System.Guid iID_IFixtureReport = new System.Guid(new byte[]
			{
				135, 15, 132, 179, 191, 239, 170, 67, 153, 124,
				207, 174, 226, 214, 237, 66
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref iID_IFixtureReport, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Follows the same add sequence: lazy Init, Advise on a new sink, then store the cookie
		/// and handler and keep the sink in the list.
		/// </summary>
		public void add_FixtureReport(IFixtureReport_FixtureReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IFixtureReport_SinkHelper iFixtureReport_SinkHelper = new IFixtureReport_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iFixtureReport_SinkHelper, out dwCookie);
				iFixtureReport_SinkHelper.m_dwCookie = dwCookie;
				iFixtureReport_SinkHelper.m_FixtureReportDelegate = handler;
				this.m_aEventSinkHelpers.Add(iFixtureReport_SinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_FixtureReport(IFixtureReport_FixtureReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count;
					count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					do
					{
						IFixtureReport_SinkHelper iFixtureReport_SinkHelper;
						iFixtureReport_SinkHelper = (IFixtureReport_SinkHelper)this.m_aEventSinkHelpers[index];
						// A sink whose delegate is null or a different handler is passed over; if
						// no sink matches, index reaches count and the list is left unchanged.
						if (iFixtureReport_SinkHelper.m_FixtureReportDelegate == null || !iFixtureReport_SinkHelper.m_FixtureReportDelegate.Equals(handler))
						{
							index++;
							continue;
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(iFixtureReport_SinkHelper.m_dwCookie);
						if (count > 1)
						{
							break;
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
						break;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
        public IFixtureReport_EventProvider(object RCWConnectionPoint)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWConnectionPoint;
		}

		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IFixtureReport_SinkHelper helper = (IFixtureReport_SinkHelper)this.m_aEventSinkHelpers[i];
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
	/// One sink type serves two events; a sink carries either the KeyReport or the KeyReport2
	/// delegate, depending on which add method created it.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IJogKeyReport_SinkHelper : IJogKeyReport
	{
		public IJogKeyReport_KeyReportEventHandler m_KeyReportDelegate;
		public IJogKeyReport_KeyReport2EventHandler m_KeyReport2Delegate;
		public int m_dwCookie;


		public void KeyReport(Api8070.JOGKEY_REPORT_T keyReport, int value)
		{
			if (this.m_KeyReportDelegate != null)
			{
				this.m_KeyReportDelegate(keyReport, value);
			}
		}
		/// <summary>
		/// data is passed by reference through to the delegate, so a value the handler assigns to
		/// it is what the COM caller sees when the call returns.
		/// </summary>
		public void KeyReport2(Api8070.JOGKEY_REPORT_T keyReport, int value, ref object data)
		{
			if (this.m_KeyReport2Delegate != null)
			{
				this.m_KeyReport2Delegate(keyReport, value, ref data);
			}
		}
		internal IJogKeyReport_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_KeyReportDelegate = null;
			this.m_KeyReport2Delegate = null;
		}
	}
	internal sealed partial class IJogKeyReport_EventProvider : IJogKeyReport_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// IID of IJogKeyReport as raw bytes; both jog-key events share this one connection
			// point and its sink list.
			System.Guid iID_IJogKeyReport = new System.Guid(new byte[]
			{
				154, 15, 213, 61, 114, 112, 148, 70, 133, 250,
				8, 226, 4, 58, 47, 69
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref iID_IJogKeyReport, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_KeyReport(IJogKeyReport_KeyReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IJogKeyReport_SinkHelper iJogKeyReport_SinkHelper = new IJogKeyReport_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iJogKeyReport_SinkHelper, out dwCookie);
				iJogKeyReport_SinkHelper.m_dwCookie = dwCookie;
				// Only the KeyReport field is set, so this sink's KeyReport2 callbacks find a null
				// delegate and are dropped.
				iJogKeyReport_SinkHelper.m_KeyReportDelegate = handler;
				this.m_aEventSinkHelpers.Add(iJogKeyReport_SinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_KeyReport(IJogKeyReport_KeyReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count;
					count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					do
					{
						IJogKeyReport_SinkHelper iJogKeyReport_SinkHelper;
						iJogKeyReport_SinkHelper = (IJogKeyReport_SinkHelper)this.m_aEventSinkHelpers[index];
						// KeyReport handlers are matched only against KeyReport fields, so a
						// KeyReport2 subscription for the same object is never detached here.
						if (iJogKeyReport_SinkHelper.m_KeyReportDelegate == null || !iJogKeyReport_SinkHelper.m_KeyReportDelegate.Equals(handler))
						{
							index++;
							continue;
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(iJogKeyReport_SinkHelper.m_dwCookie);
						// count covers sinks of both events: removing a KeyReport handler while
						// one KeyReport2 handler remains gives count 2 before removal, so the
						// connection point stays open.
						if (count > 1)
						{
							break;
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
						break;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add_KeyReport2(IJogKeyReport_KeyReport2EventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IJogKeyReport_SinkHelper iJogKeyReport_SinkHelper = new IJogKeyReport_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iJogKeyReport_SinkHelper, out dwCookie);
				iJogKeyReport_SinkHelper.m_dwCookie = dwCookie;
				// Only the KeyReport2 delegate is set, so this sink relays the by-reference data
				// callback and ignores plain KeyReport.
				iJogKeyReport_SinkHelper.m_KeyReport2Delegate = handler;
				this.m_aEventSinkHelpers.Add(iJogKeyReport_SinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_KeyReport2(IJogKeyReport_KeyReport2EventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count;
					count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					do
					{
						IJogKeyReport_SinkHelper iJogKeyReport_SinkHelper;
						iJogKeyReport_SinkHelper = (IJogKeyReport_SinkHelper)this.m_aEventSinkHelpers[index];
						if (iJogKeyReport_SinkHelper.m_KeyReport2Delegate == null || !iJogKeyReport_SinkHelper.m_KeyReport2Delegate.Equals(handler))
						{
							index++;
							continue;
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(iJogKeyReport_SinkHelper.m_dwCookie);
						if (count > 1)
						{
							break;
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
						break;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
        public IJogKeyReport_EventProvider(object RCWConnectionPoint)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWConnectionPoint;
		}

		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					// Sinks of both jog-key events are unadvised alike before the connection point
					// is released.
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IJogKeyReport_SinkHelper helper = (IJogKeyReport_SinkHelper)this.m_aEventSinkHelpers[i];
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
	/// Sink for the expression value callback; ValueReport passes its double to the delegate set by
	/// add_ValueReport.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IEventProcessExpressionReport_SinkHelper : IEventProcessExpressionReport
	{	
		public IEventProcessExpressionReport_ValueReportEventHandler m_ValueReportDelegate;
		public int m_dwCookie;	
		public void ValueReport(double value)
		{
			if (this.m_ValueReportDelegate != null)
			{
				this.m_ValueReportDelegate(value);
			}
		}

		internal IEventProcessExpressionReport_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ValueReportDelegate = null;
		}
	}

	internal sealed partial class IEventProcessExpressionReport_EventProvider : IEventProcessExpressionReport_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// IID of IEventProcessExpressionReport as raw bytes, looked up on the first add.
			System.Guid iID_IEventProcessExpressionReport = new System.Guid(new byte[]
			{
				213, 106, 77, 23, 92, 127, 197, 79, 169, 65,
				40, 234, 75, 141, 146, 225
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref iID_IEventProcessExpressionReport, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_ValueReport(IEventProcessExpressionReport_ValueReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IEventProcessExpressionReport_SinkHelper iEventProcessExpressionReport_SinkHelper = new IEventProcessExpressionReport_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iEventProcessExpressionReport_SinkHelper, out dwCookie);
				iEventProcessExpressionReport_SinkHelper.m_dwCookie = dwCookie;
				iEventProcessExpressionReport_SinkHelper.m_ValueReportDelegate = handler;
				// The cookie and handler are stored before the sink joins the list, so remove and
				// Dispose find a cookie from Advise on every listed sink.
				this.m_aEventSinkHelpers.Add(iEventProcessExpressionReport_SinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_ValueReport(IEventProcessExpressionReport_ValueReportEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count;
					count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					do
					{
						IEventProcessExpressionReport_SinkHelper iEventProcessExpressionReport_SinkHelper;
						iEventProcessExpressionReport_SinkHelper = (IEventProcessExpressionReport_SinkHelper)this.m_aEventSinkHelpers[index];
						if (iEventProcessExpressionReport_SinkHelper.m_ValueReportDelegate == null || !iEventProcessExpressionReport_SinkHelper.m_ValueReportDelegate.Equals(handler))
						{
							index++;
							continue;
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(iEventProcessExpressionReport_SinkHelper.m_dwCookie);
						// As in the other providers, removing the last sink releases the
						// connection point, while removing one of several leaves it open for the
						// rest.
						if (count > 1)
						{
							break;
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
						break;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
        public IEventProcessExpressionReport_EventProvider(object RCWConnectionPoint)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWConnectionPoint;
		}

		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					// The count is read once; the monitor held since entry keeps adds and removes
					// on other threads from changing the list during the loop.
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IEventProcessExpressionReport_SinkHelper helper = (IEventProcessExpressionReport_SinkHelper)this.m_aEventSinkHelpers[i];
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
	/// Sink for two auto-adjust callbacks: Report, with a code and a value, and
	/// AutoAdjustBodeStatusReport, with a status; each forwards only when its own delegate is set.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IEventAutoAdjustReport_SinkHelper : IEventAutoAdjustReport
	{
		public IEventAutoAdjustReport_ReportEventHandler m_ReportDelegate;
		/// <summary>
		/// Kept separately from m_ReportDelegate; when only one of the two is set, the other
		/// callback is dropped by its null check.
		/// </summary>
		public IEventAutoAdjustReport_AutoAdjustBodeStatusReportEventHandler m_AutoAdjustBodeStatusReportDelegate;
		public int m_dwCookie;
		public void Report(int code, int value)
		{
			if (this.m_ReportDelegate != null)
			{
				this.m_ReportDelegate(code, value);
			}
		}
		public void AutoAdjustBodeStatusReport(int status)
		{
			if (this.m_AutoAdjustBodeStatusReportDelegate != null)
			{
				this.m_AutoAdjustBodeStatusReportDelegate(status);
			}
		}
		/// <summary>
		/// Both delegates start null and the cookie at zero, so a new sink forwards nothing until a
		/// delegate is assigned.
		/// </summary>
		internal IEventAutoAdjustReport_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ReportDelegate = null;
			this.m_AutoAdjustBodeStatusReportDelegate = null;
		}
	}
}
