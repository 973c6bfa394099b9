/*
 * Implements the automatic-mode .NET events on top of a single COM connection point. Each added
 * handler gets its own sink helper advised on that point. The helper and its cookie are kept in a
 * list so the matching remove can find it and unadvise it. The point is looked up lazily on the
 * first add and released when the last helper of any event is removed, after which the next add
 * looks it up again. All add and remove calls lock on the provider, so the list and the point
 * always change together.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IJHAutomaticEvents2_EventProvider : _IJHAutomaticEvents2_Event, IDisposable
    {
        /// <summary>
        /// The component's object, cast once in the constructor; Init asks it for the event
        /// connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per live subscription across all five events; null before the first add and
        /// after the last remove, which is how remove detects there is nothing to do.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected; every add checks it to decide whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface by its IID and starts an empty
        /// helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            Guid gUID = new Guid(new byte[] { 0x84, 240, 0x40, 0x25, 0x5c, 0x65, 0xb0, 0x44, 0xa1, 0x51, 0x67, 0xff, 0x4f, 0xfc, 0x1d, 0xc9 });
            // A failing HRESULT surfaces as an exception here, so m_ConnectionPoint stays null and
            // the next add tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref gUID, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnProgramStatusChanged(_IJHAutomaticEvents_OnProgramStatusChangedEventHandler value)
        {
            // Locks the provider instance so concurrent adds and removes cannot both run Init or
            // interleave list changes.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IJHAutomaticEvents2_SinkHelper helper = new _IJHAutomaticEvents2_SinkHelper();
                // Advise hands the helper to the COM server and writes the cookie straight into
                // the helper's field. The delegate is set only afterwards, so an event raised in
                // between reaches a helper whose delegate is still null and is dropped.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnProgramStatusChangedDelegate = value;
                // Adding the same handler twice creates two helpers, so the handler runs twice per
                // event and needs two removes.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_OnProgramStatusChanged(_IJHAutomaticEvents_OnProgramStatusChangedEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is taken before removal; it is 1 exactly when the helper about to
                    // be removed is the last one.
                    int num2 = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num2; i++)
                    {
                        _IJHAutomaticEvents2_SinkHelper helper = (_IJHAutomaticEvents2_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so an equal but distinct
                        // delegate instance still matches; helpers set up for other events have a
                        // null field here and are skipped.
                        if ((helper.m_OnProgramStatusChangedDelegate != null) && helper.m_OnProgramStatusChangedDelegate.Equals(value))
                        {
                            // Only the first matching helper is removed, then the loop breaks,
                            // which also keeps the index valid after RemoveAt shifts later
                            // entries.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with three helpers num2 is 3, one is removed and the point
                            // stays. With one helper num2 is 1, so the point is released and both
                            // fields are reset, and the next add runs Init again.
                            if (num2 <= 1)
                            {
                                // Drops this wrapper's reference to the COM connection point; the
                                // field is nulled right after so it is not used again.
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

        public void add_OnDncModeChanged(_IJHAutomaticEvents_OnDncModeChangedEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IJHAutomaticEvents2_SinkHelper helper = new _IJHAutomaticEvents2_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnDncModeChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches on the DNC-mode delegate only; a handler that was added for a different event is
        /// not found here and nothing happens.
        /// </summary>
        public void remove_OnDncModeChanged(_IJHAutomaticEvents_OnDncModeChangedEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num2 = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num2; i++)
                    {
                        _IJHAutomaticEvents2_SinkHelper helper = (_IJHAutomaticEvents2_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnDncModeChangedDelegate != null) && helper.m_OnDncModeChangedDelegate.Equals(value))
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

        /// <summary>
        /// Execution-message subscriptions share the same connection point and helper list as the
        /// other four events, so they count toward keeping the point alive.
        /// </summary>
        public void add_OnExecutionMessage(_IJHAutomaticEvents2_OnExecutionMessageEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IJHAutomaticEvents2_SinkHelper helper = new _IJHAutomaticEvents2_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnExecutionMessageDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removing a handler that was never added leaves the loop without a match, so no Unadvise
        /// happens and the point stays.
        /// </summary>
        public void remove_OnExecutionMessage(_IJHAutomaticEvents2_OnExecutionMessageEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num2 = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num2; i++)
                    {
                        _IJHAutomaticEvents2_SinkHelper helper = (_IJHAutomaticEvents2_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnExecutionMessageDelegate != null) && helper.m_OnExecutionMessageDelegate.Equals(value))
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

        public void add_OnProgramChanged(_IJHAutomaticEvents2_OnProgramChangedEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IJHAutomaticEvents2_SinkHelper helper = new _IJHAutomaticEvents2_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnProgramChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_OnProgramChanged(_IJHAutomaticEvents2_OnProgramChangedEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num2 = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num2; i++)
                    {
                        _IJHAutomaticEvents2_SinkHelper helper = (_IJHAutomaticEvents2_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnProgramChangedDelegate != null) && helper.m_OnProgramChangedDelegate.Equals(value))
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

        /// <summary>
        /// Tool-changed handlers get both JHToolId arguments and the timestamp passed through
        /// unchanged by the helper.
        /// </summary>
        public void add_OnToolChanged(_IJHAutomaticEvents2_OnToolChangedEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IJHAutomaticEvents2_SinkHelper helper = new _IJHAutomaticEvents2_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnToolChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// This also releases the shared point when it removes the last subscription of any of the
        /// five events, not only of tool changes.
        /// </summary>
        public void remove_OnToolChanged(_IJHAutomaticEvents2_OnToolChangedEventHandler value)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num2 = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num2; i++)
                    {
                        _IJHAutomaticEvents2_SinkHelper helper = (_IJHAutomaticEvents2_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnToolChangedDelegate != null) && helper.m_OnToolChangedDelegate.Equals(value))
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

        /// <summary>
        /// Only casts and stores the object; no COM call happens until the first handler is added.
        /// An object that does not implement IConnectionPointContainer makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public _IJHAutomaticEvents2_EventProvider(object container)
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
                        _IJHAutomaticEvents2_SinkHelper helper = (_IJHAutomaticEvents2_SinkHelper) this.m_aEventSinkHelpers[i];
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
