/*
 * Deserialized CNC response holding only the inherited SendId and ErrCode.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class AddToolManageSingleXmlOutput: BaseXmlOutput
	{
		// Constructor
		public AddToolManageSingleXmlOutput()
			: base()
		{
		}
	}
}
