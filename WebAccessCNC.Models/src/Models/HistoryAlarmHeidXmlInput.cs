/*
 * Parameterless CNC request carrying only the GET_ALM_HISTORY_HEID API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class HistoryAlarmHeidXmlInput : BaseXmlInput
	{
		// Constructor
		public HistoryAlarmHeidXmlInput()
			: base()
		{
			API = "GET_ALM_HISTORY_HEID";
		}
	}
}
