/*
 * Subscribes .NET handlers for error and error cleared events through one connection point on the
 * component given to the constructor. Both kinds share the connection point and the sink helper
 * list. The first add of either kind runs Init, and the connection point is released only when the
 * list's last helper, of whichever kind, is removed. Each add advises a fresh helper carrying one
 * delegate, and all calls lock on the provider.
 */
namespace AlroNix
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using AlroNix;
    using System;
    using System.Collections;

    internal sealed partial class _IJHErrorEvents_EventProvider : _IJHErrorEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint retVal = null;
			Guid tmp = new Guid(new byte[]{159,40,161,15,172,96,82,75,177,175,227,185,179,85,242,216});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out retVal);
			m_ConnectionPoint = (IConnectionPoint)retVal;
			m_aEventSinkHelpers = new ArrayList();
		}

		#region member of _IJHErrorEvents_Event

		public void add_OnError(_IJHErrorEvents_OnErrorEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IJHErrorEvents_SinkHelper tmpSinkHelper = new _IJHErrorEvents_SinkHelper();
				// Advise sends the helper to the component and writes its cookie into the helper;
				// the error delegate is attached only afterwards.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
				tmpSinkHelper.m_OnErrorDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnError(_IJHErrorEvents_OnErrorEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				// Count is taken before removal, so a count of one means the list is now empty.
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					_IJHErrorEvents_SinkHelper tmpSinkHelper = (_IJHErrorEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (tmpSinkHelper.m_OnErrorDelegate != null && tmpSinkHelper.m_OnErrorDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						// While error cleared handlers are still registered the list is not empty
						// here, so the connection point stays open.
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

		public void add_OnErrorCleared(_IJHErrorEvents_OnErrorClearedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IJHErrorEvents_SinkHelper tmpSinkHelper = new _IJHErrorEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
				tmpSinkHelper.m_OnErrorClearedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnErrorCleared(_IJHErrorEvents_OnErrorClearedEventHandler value)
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
					_IJHErrorEvents_SinkHelper tmpSinkHelper = (_IJHErrorEvents_SinkHelper)m_aEventSinkHelpers[index];
					// Error helpers leave this field null, so only error cleared helpers can
					// match.
					if (tmpSinkHelper.m_OnErrorClearedDelegate != null && tmpSinkHelper.m_OnErrorClearedDelegate.Equals(value))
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

		public _IJHErrorEvents_EventProvider(object aObj)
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
						_IJHErrorEvents_SinkHelper helper = (_IJHErrorEvents_SinkHelper)m_aEventSinkHelpers[i];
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
