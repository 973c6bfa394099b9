/*
 * Parameterless CNC request carrying only the GET_MACRO_ALL API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class MacroAllXmlInput : BaseXmlInput
	{
		// Constructor
		public MacroAllXmlInput()
			:base()
		{
			API = "GET_MACRO_ALL";
		}
	}
}
