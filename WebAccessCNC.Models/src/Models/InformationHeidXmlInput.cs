/*
 * Parameterless CNC request carrying only the GET_INFORMATION_HEID API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class InformationHeidXmlInput : BaseXmlInput
	{
		// Constructor
		public InformationHeidXmlInput()
			:base()
		{
			API = "GET_INFORMATION_HEID";
		}
	}
}
