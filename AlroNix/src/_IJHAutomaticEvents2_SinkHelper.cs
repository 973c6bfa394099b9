/*
 * Receives the control's automatic-mode callbacks through COM and forwards each one to a .NET
 * delegate. The event provider creates one instance per added handler. It advises the instance on
 * the connection point, stores the returned cookie in m_dwCookie and fills exactly one delegate
 * field. The other callbacks then find a null delegate and return without doing anything.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IJHAutomaticEvents2_SinkHelper : _IJHAutomaticEvents2
    {
        public _IJHAutomaticEvents_OnProgramStatusChangedEventHandler m_OnProgramStatusChangedDelegate;
        public _IJHAutomaticEvents_OnDncModeChangedEventHandler m_OnDncModeChangedDelegate;
        public _IJHAutomaticEvents2_OnExecutionMessageEventHandler m_OnExecutionMessageDelegate;
        public _IJHAutomaticEvents2_OnProgramChangedEventHandler m_OnProgramChangedDelegate;
        public _IJHAutomaticEvents2_OnToolChangedEventHandler m_OnToolChangedDelegate;
        /// <summary>
        /// Connection-point cookie written by Advise; the provider passes it back to Unadvise to
        /// detach this instance.
        /// </summary>
        public int m_dwCookie;

        public void OnProgramStatusChanged(DNC_EVT_PROGRAM a)
        {
            // The null check is needed because every advised helper receives every event, yet only
            // one delegate is set per helper.
            if (this.m_OnProgramStatusChangedDelegate != null)
            {
                this.m_OnProgramStatusChangedDelegate(a);
            }
        }

        public void OnDncModeChanged(DNC_MODE a)
        {
            if (this.m_OnDncModeChangedDelegate != null)
            {
                this.m_OnDncModeChangedDelegate(a);
            }
        }

        public void OnExecutionMessage(int a, object b, string c)
        {
            if (this.m_OnExecutionMessageDelegate != null)
            {
                this.m_OnExecutionMessageDelegate(a, b, c);
            }
        }

        public void OnProgramChanged(int a, DateTime b, string c)
        {
            if (this.m_OnProgramChangedDelegate != null)
            {
                this.m_OnProgramChangedDelegate(a, b, c);
            }
        }

        public void OnToolChanged(int a, JHToolId b, JHToolId c, DateTime d)
        {
            if (this.m_OnToolChangedDelegate != null)
            {
                this.m_OnToolChangedDelegate(a, b, c, d);
            }
        }

        /// <summary>
        /// Internal, so only the provider builds helpers; all fields start empty until Advise fills
        /// the cookie.
        /// </summary>
        internal _IJHAutomaticEvents2_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnProgramStatusChangedDelegate = null;
            this.m_OnDncModeChangedDelegate = null;
            this.m_OnExecutionMessageDelegate = null;
            this.m_OnProgramChangedDelegate = null;
            this.m_OnToolChangedDelegate = null;
        }
    }
}
