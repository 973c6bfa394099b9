/*
 * Receives remove-request callbacks from the component's connection point and forwards each entry
 * to one delegate set by the event provider. The provider also stores here the cookie that Advise
 * returned.
 */
namespace AlroNix
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
 
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DJHRemoteErrorEvents_SinkHelper : _DJHRemoteErrorEvents
	{
		public _DJHRemoteErrorEvents_OnRemoveRequestEventHandler m_OnRemoveRequestDelegate;

		public int m_dwCookie;

		public void OnRemoveRequest(JHRemoteErrorEntry entry)
		{
			if (m_OnRemoveRequestDelegate != null)
			{
				m_OnRemoveRequestDelegate(entry);
			}
		}

		internal _DJHRemoteErrorEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnRemoveRequestDelegate = null;
		}
	}
}
