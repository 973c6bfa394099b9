/*
 * Parameterless CNC request carrying only the GET_INFORMATION API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class InformationXmlInput : BaseXmlInput
	{
		// Constructor
		public InformationXmlInput()
			:base()
		{
			API = "GET_INFORMATION";
		}
	}
}
