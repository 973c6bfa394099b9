/*
 * Deserialized CNC response carrying only the inherited SendId and ErrCode fields.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class AddMaintSingleXmlOutput : BaseXmlOutput
	{

		// Constructor
		public AddMaintSingleXmlOutput()
			: base()
		{
		}

	}
}
