/*
 * Reads controller information: axis and maximum axis counts as shorts, type, series, NC version
 * from Nc_Ver, and repeated information elements holding axis names.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class InformationXmlOutput : BaseXmlOutput
	{
		public short Axes { get; set; }

		public string CncType { get; set; }

		public short MaxAxes { get; set; }

		public string Series  { get; set; }

		[XmlElement("Nc_Ver")]
		public string NcVer { get; set; }

        [XmlElement("information")]
		public List<InformationData> InfoDataList { get; set; }

		public class InformationData
		{
			/// <summary>
			/// Null unless the reply includes an AxisName element.
			/// </summary>
			public string AxisName { get; set; }
		}

		// Constructor
		public InformationXmlOutput()
		{
			Axes = 0;
			CncType = string.Empty;
			MaxAxes = 0;
			Series = string.Empty;
			NcVer = string.Empty;
			InfoDataList = new List<InformationData>();
		}
	}
}
