/*
 * CNC reply with only the inherited SendId and ErrCode fields.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class DelMaintSingleXmlOutput: BaseXmlOutput
	{
		// Constructor
		public DelMaintSingleXmlOutput()
			: base()
		{
		}
	}
}
