/*
 * Parameterless CNC request carrying only the GET_GCODE API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class GCodeXmlInput : BaseXmlInput
	{
		// Constructor
		public GCodeXmlInput()
			:base()
		{
			API = "GET_GCODE";
		}
	}
}
