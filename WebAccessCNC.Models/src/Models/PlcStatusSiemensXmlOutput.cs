/*
 * Holds the PLC status reply as repeated PlcStatus elements, each an address string and a short
 * value. Also defines PlcStatusSiemensParameter, the PLCAddr entry that the request class lists.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class PlcStatusSiemensXmlOutput : BaseXmlOutput
	{
		[XmlElement("PlcStatus")]
		public List<PlcStatusSiemens> PlcStatusList { get; set; }

		// Constructor
		public PlcStatusSiemensXmlOutput()
			: base()
		{
			PlcStatusList = new List<PlcStatusSiemens>();
		}
	}

	public class PlcStatusSiemensParameter
	{
		[XmlElement("PLCAddr")]
		public string Addr { get; set; }

		// Constructor
		public PlcStatusSiemensParameter()
		{
			Addr = string.Empty;
		}
	}

	public class PlcStatusSiemens
	{
		[XmlElement("PlcAddress")]
		public string PlcAddress { get; set; }

		/// <summary>
		/// Not set in the constructor, so it stays 0 when absent; values beyond the short range
		/// throw.
		/// </summary>
		[XmlElement("PlcValue")]
		public short PlcValue { get; set; }

		// Constructor
		public PlcStatusSiemens()
		{
			PlcAddress = string.Empty;
		}
	}
}
