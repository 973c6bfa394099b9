/*
 * Receives the component's service file created callback and passes its integer result to one
 * delegate assigned by the event provider; with no delegate the callback is dropped. The provider
 * also keeps the Advise cookie here for Unadvise.
 */
namespace AlroNix
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _DJHDiagnosticsEvents_SinkHelper : _DJHDiagnosticsEvents
	{
		public _DJHDiagnosticsEvents_OnServiceFileCreatedEventHandler m_OnServiceFileCreatedDelegate;

		public int m_dwCookie;

		public void OnServiceFileCreated(int result)
		{
			if (m_OnServiceFileCreatedDelegate != null)
			{
				m_OnServiceFileCreatedDelegate(result);
			}
		}

		internal _DJHDiagnosticsEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnServiceFileCreatedDelegate = null;
		}
	}
}
