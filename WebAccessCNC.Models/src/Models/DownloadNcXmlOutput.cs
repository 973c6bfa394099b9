/*
 * CNC reply carrying program text in NcCode, which stays empty when the element is absent.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class DownloadNcXmlOutput : BaseXmlOutput
	{
		public string NcCode { get; set; }

		// Constructor
		public DownloadNcXmlOutput()
			: base()
        {
			NcCode = string.Empty;
		}
	}
}
