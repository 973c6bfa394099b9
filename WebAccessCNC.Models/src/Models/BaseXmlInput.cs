/*
 * Holds the header shared by the request classes. XmlSerializer writes these before subclass
 * members, names WriteKey Pwd, and SendId defaults to 1.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	public class BaseXmlInput
	{
		public string API { get; set; }

		public string ConnKey { get; set; }

		[XmlElement("Pwd")]
		public string WriteKey { get; set; }

		public string SendId { get; set; }

		// Constructor
		public BaseXmlInput()
		{
			API = string.Empty;
			SendId = "1";
			ConnKey = string.Empty;
			WriteKey = string.Empty;
		}
	}
}
