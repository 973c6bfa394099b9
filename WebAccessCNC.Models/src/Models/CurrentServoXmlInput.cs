/*
 * Parameterless CNC request carrying only the GET_SERVO_CURRENT API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class CurrentServoXmlInput : BaseXmlInput
	{
		// Constructor
		public CurrentServoXmlInput()
			: base()
		{
			API = "GET_SERVO_CURRENT";
		}
	}
}
