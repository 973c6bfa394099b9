/*
 * Request for GET_NC_FTP_LIST, with the folder to list given in Para.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class FtpNcListXmlInput: BaseXmlInput
	{
		/// <summary>
		/// Without an attribute the element takes the property name, Para.
		/// </summary>
		public XmlInputPara Para { get; set; }

		// Constructor
		public FtpNcListXmlInput()
			: base()
		{
			API = "GET_NC_FTP_LIST";
			Para = new XmlInputPara();
		}

		public class XmlInputPara
		{
			public string FolderPath { get; set; }

            public XmlInputPara()
            {
                FolderPath = string.Empty;
            }
		}
	}
}
