/*
 * Receives error and error cleared callbacks from the component and forwards each to its own
 * delegate field, skipping a callback whose delegate is null. The event provider creates one
 * helper per handler and fills only one of the two fields, so each helper passes on a single kind
 * of event. The provider also keeps the Advise cookie here.
 */
namespace AlroNix
{
    using System.Runtime.InteropServices;
    using AlroNix;
    using System.Runtime.InteropServices.ComTypes;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _IJHErrorEvents_SinkHelper : _IJHErrorEvents
	{
		public _IJHErrorEvents_OnErrorEventHandler m_OnErrorDelegate;

		public _IJHErrorEvents_OnErrorClearedEventHandler m_OnErrorClearedDelegate;

		public int m_dwCookie;

		public void OnError(DNC_ERROR_GROUP errorGroup, int errorNumber, DNC_ERROR_CLASS errorClass, string errorText, int channel)
		{
			if (m_OnErrorDelegate != null)
			{
				m_OnErrorDelegate(errorGroup, errorNumber, errorClass, errorText, channel);
			}
		}

		public void OnErrorCleared(int errorNumber, int channel)
		{
			if (m_OnErrorClearedDelegate != null)
			{
				m_OnErrorClearedDelegate(errorNumber, channel);
			}
		}

		internal _IJHErrorEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnErrorDelegate = null;
			m_OnErrorClearedDelegate = null;
		}
	}
}
