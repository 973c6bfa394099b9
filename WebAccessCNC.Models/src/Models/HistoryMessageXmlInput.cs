/*
 * Parameterless CNC request carrying only the GET_MSG_HISTORY API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class HistoryMessageXmlInput : BaseXmlInput
	{
		// Constructor
		public HistoryMessageXmlInput()
			: base()
		{
			API = "GET_MSG_HISTORY";
		}
	}
}
