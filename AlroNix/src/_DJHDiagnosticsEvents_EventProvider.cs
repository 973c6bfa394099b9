/*
 * Subscribes .NET handlers for the service file created event at a connection point of the
 * component given to the constructor. The first add looks the connection point up through Init.
 * Each handler then gets its own advised sink helper, kept in a list. Removing the last one
 * unadvises it, releases the connection point and nulls both fields, so a later add starts fresh.
 * Adds and removes lock on the provider.
 */
namespace AlroNix
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System;
    using System.Collections;

    internal sealed partial class _DJHDiagnosticsEvents_EventProvider : _DJHDiagnosticsEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint retVal = null;
			Guid tmp = new Guid(new byte[]{131,215,173,216,206,82,80,74,174,202,165,166,227,190,90,61});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out retVal);
			m_ConnectionPoint = (IConnectionPoint)retVal;
			m_aEventSinkHelpers = new ArrayList();
		}

		#region member of _DJHDiagnosticsEvents_Event

		public void add_OnServiceFileCreated(_DJHDiagnosticsEvents_OnServiceFileCreatedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_DJHDiagnosticsEvents_SinkHelper tmpSinkHelper = new _DJHDiagnosticsEvents_SinkHelper();
				// The cookie Advise writes into the helper is what remove later passes to
				// Unadvise.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
				tmpSinkHelper.m_OnServiceFileCreatedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		public void remove_OnServiceFileCreated(_DJHDiagnosticsEvents_OnServiceFileCreatedEventHandler value)
		{
			lock (this)
			{
				// Removing before any add, or after the last handler was removed, does nothing.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					_DJHDiagnosticsEvents_SinkHelper tmpSinkHelper = (_DJHDiagnosticsEvents_SinkHelper)m_aEventSinkHelpers[index];
					// Compares by delegate equality and removes just the first matching helper.
					if (tmpSinkHelper.m_OnServiceFileCreatedDelegate != null && tmpSinkHelper.m_OnServiceFileCreatedDelegate.Equals(value))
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

		public _DJHDiagnosticsEvents_EventProvider(object aObj)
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
						_DJHDiagnosticsEvents_SinkHelper helper = (_DJHDiagnosticsEvents_SinkHelper)m_aEventSinkHelpers[i];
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
