/*
 * Turns .NET handler registration for remove requests into connection-point subscriptions on the
 * component passed to the constructor. The first add looks up the connection point. Each added
 * handler then gets its own sink helper, advised separately. Removing the last helper unadvises
 * it, releases the connection point and resets the state, so a later add starts over. Every add
 * and remove call locks on the provider.
 */
namespace AlroNix
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System;
    using System.Collections;

    internal sealed partial class _DJHRemoteErrorEvents_EventProvider : _DJHRemoteErrorEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint retVal = null;
			Guid tmp = new Guid(new byte[]{24,18,246,119,171,196,172,79,187,101,89,216,79,74,213,139});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out retVal);
			m_ConnectionPoint = (IConnectionPoint)retVal;
			m_aEventSinkHelpers = new ArrayList();
		}

		#region member of _DJHRemoteErrorEvents_Event

		public void add_OnRemoveRequest(_DJHRemoteErrorEvents_OnRemoveRequestEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_DJHRemoteErrorEvents_SinkHelper tmpSinkHelper = new _DJHRemoteErrorEvents_SinkHelper();
				// Advise fills the sink's cookie field directly, and remove needs that cookie to
				// Unadvise the same sink.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
				tmpSinkHelper.m_OnRemoveRequestDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnRemoveRequest(_DJHRemoteErrorEvents_OnRemoveRequestEventHandler value)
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
					_DJHRemoteErrorEvents_SinkHelper tmpSinkHelper = (_DJHRemoteErrorEvents_SinkHelper)m_aEventSinkHelpers[index];
					// Only the first helper whose delegate equals the handler is removed, so a
					// handler added twice needs two removals.
					if (tmpSinkHelper.m_OnRemoveRequestDelegate != null && tmpSinkHelper.m_OnRemoveRequestDelegate.Equals(value))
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

		public _DJHRemoteErrorEvents_EventProvider(object aObj)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)aObj;
		}

		#region IDisposable Member

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DJHRemoteErrorEvents_SinkHelper helper = (_DJHRemoteErrorEvents_SinkHelper)m_aEventSinkHelpers[i];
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
