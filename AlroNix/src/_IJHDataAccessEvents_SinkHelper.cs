/*
 * Receives the data-access callback through COM and forwards its three arguments to the one
 * delegate that the event provider assigned.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IJHDataAccessEvents_SinkHelper : _IJHDataAccessEvents
    {
        public _IJHDataAccessEvents_OnDataEventHandler m_OnDataDelegate;
        /// <summary>
        /// Cookie from Advise, used by the provider to unadvise this helper.
        /// </summary>
        public int m_dwCookie;

        public void OnData(int a, DateTime b, object c)
        {
            if (this.m_OnDataDelegate != null)
            {
                this.m_OnDataDelegate(a, b, c);
            }
        }

        internal _IJHDataAccessEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnDataDelegate = null;
        }
    }
}
