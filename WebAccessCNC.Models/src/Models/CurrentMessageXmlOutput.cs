/*
 * CNC reply holding a message-present flag, a short message code and its text. Absent elements
 * keep false, 0 and empty.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class CurrentMessageXmlOutput : BaseXmlOutput
	{
		public bool IsMsg { get; set; }

		public short MsgCode { get; set; }

		public string MsgText { get; set; }

		// Constructor
		public CurrentMessageXmlOutput()
			: base()
		{
            IsMsg = false;
			MsgCode = 0;
			MsgText = string.Empty;
		}
	}
}
