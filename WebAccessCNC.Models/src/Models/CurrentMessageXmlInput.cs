/*
 * Parameterless CNC request carrying only the GET_MSG_CURRENT API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class CurrentMessageXmlInput: BaseXmlInput
	{
		// Constructor
		public CurrentMessageXmlInput()
			:base()
		{
			API = "GET_MSG_CURRENT";
		}
	}
}
