/*
 * Maps handler registration for six execution-related events onto one connection point of the
 * component passed to the constructor. All six kinds share that connection point and a single list
 * of sink helpers. The connection point is found on the first add of any kind and released only
 * when the mixed list drops its last helper. Each add advises a fresh helper carrying one
 * delegate, and each remove searches the list for the delegate field of its own kind, always under
 * a lock on the provider.
 */
namespace AlroNix
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using AlroNix;
    using System;
    using System.Collections;

    internal sealed partial class _IJHAutomaticEvents3_EventProvider : _IJHAutomaticEvents3_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Sink helpers currently advised, of all six kinds; null before the first add and after
		/// the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null before the first add and after the last helper is removed; add treats this null as
		/// its signal to call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for the event interface given by the GUID bytes and starts
		/// an empty helper list; a failed lookup throws from FindConnectionPoint.
		/// </summary>
		private void Init()
		{
			IConnectionPoint retVal = null;
			Guid tmp = new Guid(new byte[]{190,186,32,246,204,59,141,70,189,183,69,8,121,59,40,171});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out retVal);
			m_ConnectionPoint = (IConnectionPoint)retVal;
			m_aEventSinkHelpers = new ArrayList();
		}

		#region member of _IJHAutomaticEvents3_Event

		/// <summary>
		/// Registers a program status handler: Init runs only on first use, then a new helper is
		/// advised and the handler attached to it, all under the provider lock.
		/// </summary>
		public void add_OnProgramStatusChanged(_IJHAutomaticEvents_OnProgramStatusChangedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = new _IJHAutomaticEvents3_SinkHelper();
				// Advise writes the cookie straight into the helper's field, so the helper must
				// exist before the call and keeps that cookie for Unadvise.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
				// The delegate is set after Advise, so a status event raised in between reaches
				// the helper with a null delegate and is skipped.
				tmpSinkHelper.m_OnProgramStatusChangedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Unregisters a program status handler; returns at once when nothing has been added or
		/// everything was already removed.
		/// </summary>
		public void remove_OnProgramStatusChanged(_IJHAutomaticEvents_OnProgramStatusChangedEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				// Count is read before any removal, so count equal to one below means the list
				// held just this helper and is now empty.
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = (_IJHAutomaticEvents3_SinkHelper)m_aEventSinkHelpers[index];
					// Helpers of other kinds have this field null and are passed over; delegate
					// equality decides the match, and only the first match is removed.
					if (tmpSinkHelper.m_OnProgramStatusChangedDelegate != null && tmpSinkHelper.m_OnProgramStatusChangedDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						// With the last helper gone, the connection point is released and both
						// fields reset to null, so the next add of any kind runs Init again.
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Stopping here matters because the list just shrank and count no longer
						// matches it.
						break;
					}
				}
			}
		}

		public void add_OnDncModeChanged(_IJHAutomaticEvents_OnDncModeChangedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = new _IJHAutomaticEvents3_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
				tmpSinkHelper.m_OnDncModeChangedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnDncModeChanged(_IJHAutomaticEvents_OnDncModeChangedEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = (_IJHAutomaticEvents3_SinkHelper)m_aEventSinkHelpers[index];
					if (tmpSinkHelper.m_OnDncModeChangedDelegate != null && tmpSinkHelper.m_OnDncModeChangedDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Each handler added gets its own helper and its own Advise, so two execution message
		/// handlers mean two subscriptions at the component.
		/// </summary>
		public void add_OnExecutionMessage(_IJHAutomaticEvents2_OnExecutionMessageEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = new _IJHAutomaticEvents3_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
				tmpSinkHelper.m_OnExecutionMessageDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnExecutionMessage(_IJHAutomaticEvents2_OnExecutionMessageEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = (_IJHAutomaticEvents3_SinkHelper)m_aEventSinkHelpers[index];
					// A handler added twice needs two calls here to remove both helpers.
					if (tmpSinkHelper.m_OnExecutionMessageDelegate != null && tmpSinkHelper.m_OnExecutionMessageDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		public void add_OnProgramChanged(_IJHAutomaticEvents2_OnProgramChangedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = new _IJHAutomaticEvents3_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
				tmpSinkHelper.m_OnProgramChangedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnProgramChanged(_IJHAutomaticEvents2_OnProgramChangedEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = (_IJHAutomaticEvents3_SinkHelper)m_aEventSinkHelpers[index];
					if (tmpSinkHelper.m_OnProgramChangedDelegate != null && tmpSinkHelper.m_OnProgramChangedDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						// The list can still hold helpers of other kinds, so removing the last
						// program change handler releases the connection point only if it was the
						// only helper left.
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		public void add_OnToolChanged(_IJHAutomaticEvents2_OnToolChangedEventHandler  value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = new _IJHAutomaticEvents3_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
				tmpSinkHelper.m_OnToolChangedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnToolChanged(_IJHAutomaticEvents2_OnToolChangedEventHandler  value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = (_IJHAutomaticEvents3_SinkHelper)m_aEventSinkHelpers[index];
					if (tmpSinkHelper.m_OnToolChangedDelegate != null && tmpSinkHelper.m_OnToolChangedDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		public void add_OnExecutionModeChanged(_IJHAutomaticEvents3_OnExecutionModeChangedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = new _IJHAutomaticEvents3_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
				tmpSinkHelper.m_OnExecutionModeChangedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnExecutionModeChanged(_IJHAutomaticEvents3_OnExecutionModeChangedEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					_IJHAutomaticEvents3_SinkHelper tmpSinkHelper = (_IJHAutomaticEvents3_SinkHelper)m_aEventSinkHelpers[index];
					if (tmpSinkHelper.m_OnExecutionModeChangedDelegate != null && tmpSinkHelper.m_OnExecutionModeChangedDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Casts the component to a connection point container and stores it; no subscription
		/// happens until the first add.
		/// </summary>
		public _IJHAutomaticEvents3_EventProvider(object aObj)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)aObj;
		}

		#region IDisposable Member

		/// <summary>
		/// Calls Finalize now and then keeps the garbage collector from finalizing the provider
		/// again.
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
						_IJHAutomaticEvents3_SinkHelper helper = (_IJHAutomaticEvents3_SinkHelper)m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
