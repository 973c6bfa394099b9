/*
 * Exposes the data-access OnData event over a COM connection point, with one advised sink helper
 * per added handler. Helpers and their cookies are kept in a list so that remove can unadvise the
 * matching one. The point is found on the first add and released when the last handler goes, all
 * under a lock on the provider.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IJHDataAccessEvents_EventProvider : _IJHDataAccessEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint point = null;
            // The IID of the data-event interface, given as a byte array; Init looks up the
            // connection point by it.
            Guid gUID = new Guid(new byte[] { 0xf2, 0x1b, 0x90, 0x7b, 0x47, 0xfc, 0x2d, 0x4f, 190, 0x20, 0xf6, 0xdb, 0xd3, 0x3f, 0x18, 4 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref gUID, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnData(_IJHDataAccessEvents_OnDataEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IJHDataAccessEvents_SinkHelper helper = new _IJHDataAccessEvents_SinkHelper();
                // The helper is advised before its delegate is set, so an event that arrives in
                // that gap is dropped by the helper's null check.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnDataDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_OnData(_IJHDataAccessEvents_OnDataEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: with two handlers num2 is 2, so removing one keeps the point. With
                    // one handler num2 is 1, so the point is released and the fields are reset.
                    int num2 = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num2; i++)
                    {
                        _IJHDataAccessEvents_SinkHelper helper = (_IJHDataAccessEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Only the first helper whose delegate equals the handler is removed, so a
                        // handler added twice needs two removes.
                        if ((helper.m_OnDataDelegate != null) && helper.m_OnDataDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num2 <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _IJHDataAccessEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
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
                        _IJHDataAccessEvents_SinkHelper helper = (_IJHDataAccessEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
