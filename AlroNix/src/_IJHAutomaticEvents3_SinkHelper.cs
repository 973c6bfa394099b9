/*
 * Receives the component's program status, DNC mode, execution message, program, tool and
 * execution mode callbacks and forwards each to its matching delegate field. The event provider
 * creates one helper per registered handler and sets only one of the six delegates. So every
 * helper receives all callbacks but passes on just one kind, and the rest hit a null check and are
 * dropped. The provider also stores here the cookie Advise returned.
 */
namespace AlroNix
{
    using System.Runtime.InteropServices;
    using AlroNix;
    using System.Runtime.InteropServices.ComTypes;
    using System;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IJHAutomaticEvents3_SinkHelper : _IJHAutomaticEvents3
	{
		public _IJHAutomaticEvents_OnProgramStatusChangedEventHandler m_OnProgramStatusChangedDelegate;

		public _IJHAutomaticEvents_OnDncModeChangedEventHandler m_OnDncModeChangedDelegate;

		public _IJHAutomaticEvents2_OnExecutionMessageEventHandler m_OnExecutionMessageDelegate;

		public _IJHAutomaticEvents2_OnProgramChangedEventHandler m_OnProgramChangedDelegate;

		public _IJHAutomaticEvents2_OnToolChangedEventHandler m_OnToolChangedDelegate;

		public _IJHAutomaticEvents3_OnExecutionModeChangedEventHandler m_OnExecutionModeChangedDelegate;

		/// <summary>
		/// Connection cookie written by Advise and handed back to Unadvise when the handler is
		/// removed; it is zero until advised.
		/// </summary>
		public int m_dwCookie;

		public void OnProgramStatusChanged(DNC_EVT_PROGRAM programEvent)
		{
			if (m_OnProgramStatusChangedDelegate != null)
			{
				m_OnProgramStatusChangedDelegate(programEvent);
			}
		}

		public void OnDncModeChanged(DNC_MODE dncMode)
		{
			if (m_OnDncModeChangedDelegate != null)
			{
				m_OnDncModeChangedDelegate(dncMode);
			}
		}

		public void OnExecutionMessage(int channel, object value, string message)
		{
			if (m_OnExecutionMessageDelegate != null)
			{
				m_OnExecutionMessageDelegate(channel, value, message);
			}
		}

		public void OnProgramChanged(int channel, DateTime timeStamp, string programName)
		{
			if (m_OnProgramChangedDelegate != null)
			{
				m_OnProgramChangedDelegate(channel, timeStamp, programName);
			}
		}

		public void OnToolChanged(int channel, IJHToolId oldToolId, IJHToolId newToolId, DateTime timeStamp)
		{
			if (m_OnToolChangedDelegate != null)
			{
				m_OnToolChangedDelegate (channel, oldToolId, newToolId, timeStamp);
			}
		}

		public void OnExecutionModeChanged(int channel, DNC_EXEC_MODE executionMode)
		{
			if (m_OnExecutionModeChangedDelegate != null)
			{
				m_OnExecutionModeChangedDelegate(channel, executionMode);
			}
		}

		/// <summary>
		/// Starts with no delegate, so callbacks arriving before the provider assigns one are
		/// ignored.
		/// </summary>
		internal _IJHAutomaticEvents3_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnProgramStatusChangedDelegate = null;
			m_OnDncModeChangedDelegate = null;
			m_OnExecutionMessageDelegate = null;
			m_OnProgramChangedDelegate = null;
			m_OnToolChangedDelegate = null;
			m_OnExecutionModeChangedDelegate = null;
		}
	}
}
