/*
 * Parameterless CNC request carrying only the GET_TOOL_TABLE_SIEMENS API code.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class ToolDataSiemensXmlInput : BaseXmlInput
	{
		// Constructor
		public ToolDataSiemensXmlInput()
			: base()
		{
			API = "GET_TOOL_TABLE_SIEMENS";
		}
	}
}
