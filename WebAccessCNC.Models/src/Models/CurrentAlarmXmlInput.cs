/*
 * Parameterless CNC request carrying only the GET_ALM_CURRENT2 API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class CurrentAlarmXmlInput : BaseXmlInput
	{
		// Constructor
		public CurrentAlarmXmlInput()
			: base()
		{
			API = "GET_ALM_CURRENT2";
		}
	}
}
