/*
 * Parameterless CNC request whose only content is the GET_ALM_CURRENT_HEID API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class CurrentAlarmHeidXmlInput : BaseXmlInput
	{
		// Constructor
		public CurrentAlarmHeidXmlInput()
			: base()
		{
			API = "GET_ALM_CURRENT_HEID";
		}
	}
}
