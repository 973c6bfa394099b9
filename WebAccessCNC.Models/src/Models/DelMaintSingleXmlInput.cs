/*
 * Request for DEL_MAINT_SINGLE naming one maintenance item in a single Para element. ItemName
 * starts empty, so an unset name is sent as an empty element.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class DelMaintSingleXmlInput : BaseXmlInput
	{
		[XmlElement("Para")]
		public ParaElement Para;

		public class ParaElement
		{
			public string ItemName { get; set; }

			// Constructor
			public ParaElement()
			{
                ItemName = string.Empty;
			}
		}

		// Constructor
		public DelMaintSingleXmlInput()
			: base()
		{
            API = "DEL_MAINT_SINGLE";
			Para = new ParaElement();
		}
	}
}
