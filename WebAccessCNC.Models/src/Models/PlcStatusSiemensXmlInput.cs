/*
 * Request for GET_PLC_STATUS2_SIEMENS listing PLC addresses, one Para element per entry, each with
 * a PLCAddr value. An empty list sends no Para.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class PlcStatusSiemensXmlInput: BaseXmlInput
	{
		[XmlElement("Para")]
		public List<PlcStatusSiemensParameter> ParaList { get; set; }

		// Constructor
		public PlcStatusSiemensXmlInput()
			: base()
		{
			API = "GET_PLC_STATUS2_SIEMENS";
			ParaList = new List<PlcStatusSiemensParameter>();
		}
	}
}
