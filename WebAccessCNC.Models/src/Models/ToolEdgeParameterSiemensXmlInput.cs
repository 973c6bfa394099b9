/*
 * Request for GET_TOOL_EDGE_PARAMETER_SIEMENS naming one tool by its ToolMemeryNO element, which
 * is sent empty if left unset.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class ToolEdgeParameterSiemensXmlInput : BaseXmlInput
	{
		[XmlElement("ToolMemeryNO")]
		public string ToolMemeryNo { get; set; }

		// Constructor
		public ToolEdgeParameterSiemensXmlInput()
			: base()
		{
			API = "GET_TOOL_EDGE_PARAMETER_SIEMENS";
			ToolMemeryNo = string.Empty;
		}
	}
}
