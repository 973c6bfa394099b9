/*
 * Reads repeated lowercase gcode elements, each wrapping one Gdata text, into GCodeList. XML names
 * are case-sensitive, which is why the attributes name them explicitly.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class GCodeXmlOutput : BaseXmlOutput
	{
		[XmlElement("gcode")]
		public List<GCode> GCodeList { get; set; }

		public class GCode
		{
			[XmlElement("Gdata")]
			public string GData { get; set; }

			public GCode()
			{
				GData = string.Empty;
			}
		}

		// Constructor
		public GCodeXmlOutput()
			: base()
		{
			GCodeList = new List<GCode>();
		}
	}
}
