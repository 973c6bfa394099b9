/*
 * Request for DEL_TOOLMANAGE_SINGLE whose Para element carries a single ToolNo. The number
 * defaults to 0 and is sent as 0 if left unset.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class DelToolSingleXmlInput : BaseXmlInput
	{
		[XmlElement("Para")]
		public ParaElement Para;

		public class ParaElement
		{
			public int ToolNo { get; set; }

			// Constructor
			public ParaElement()
			{
				ToolNo = 0;
			}
		}

		// Constructor
		public DelToolSingleXmlInput()
			: base()
		{
			API = "DEL_TOOLMANAGE_SINGLE";
			Para = new ParaElement();
		}
	}
}
