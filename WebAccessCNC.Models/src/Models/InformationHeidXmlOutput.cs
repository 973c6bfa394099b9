/*
 * Reads controller information: axis count, model, NC and PLC version strings from Nc_Ver and
 * Plc_Ver, FCL, and one information_heid element per axis name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class InformationHeidXmlOutput : BaseXmlOutput
	{
		public short Axes { get; set; }

		public string Model { get; set; }

		[XmlElement("Nc_Ver")]
		public string NcVer { get; set; }

		public string FCL { get; set; }

		[XmlElement("Plc_Ver")]
		public string PlcVer { get; set; }

		[XmlElement("information_heid")]
		public List<InformationData> InfoDataList { get; set; }

		public class InformationData
		{
			/// <summary>
			/// Has no constructor default, so AxisName is null when its element is missing.
			/// </summary>
			public string AxisName { get; set; }            
		}

		// Constructor
		public InformationHeidXmlOutput()
		{
			Axes = 0;
			Model = string.Empty;
			NcVer = string.Empty;
			FCL = string.Empty;
			PlcVer = string.Empty;
			InfoDataList = new List<InformationData>();
		}
	}
}
