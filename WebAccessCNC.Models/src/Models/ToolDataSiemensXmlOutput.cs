/*
 * Reads a tool table reply as repeated ToolData elements, each giving ToolMemeryNO, place, name
 * and edge count. All are kept as strings, so nothing is parsed.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class ToolDataSiemensXmlOutput: BaseXmlOutput
	{
		[XmlElement("ToolData")]
		public List<ToolDataSiemens> ToolDataList { get; set; }

		// Constructor
		public ToolDataSiemensXmlOutput()
			: base()
		{
			ToolDataList = new List<ToolDataSiemens>();
		}
	}

	public class ToolDataSiemens
	{
		/// <summary>
		/// The wire name ends in uppercase NO, and XML names are case-sensitive, so the attribute
		/// must keep that form.
		/// </summary>
		[XmlElement("ToolMemeryNO")]
		public string ToolMemeryNo { get; set; }

		[XmlElement("ToolPlace")]
		public string ToolPlace { get; set; }

		[XmlElement("ToolName")]
		public string ToolName { get; set; }

		[XmlElement("EdgeCount")]
		public string EdgeCount { get; set; }

		// Constructor
		public ToolDataSiemens()
		{
			ToolMemeryNo = string.Empty;
			ToolPlace = string.Empty;
			ToolName = string.Empty;
			EdgeCount = string.Empty;
		}
	}
}
