/*
 * Parameterless CNC request carrying only the GET_ALM_HISTORY2 API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class HistoryAlarmXmlInput : BaseXmlInput
	{
		// Constructor
		public HistoryAlarmXmlInput()
			: base()
		{
			API = "GET_ALM_HISTORY2";
		}
	}
}
