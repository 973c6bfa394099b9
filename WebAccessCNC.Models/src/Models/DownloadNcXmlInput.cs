/*
 * Request for a whole NC program by folder path and NcName in Para, with the API code picked from
 * the program source.
 */
using System.Xml.Serialization;
using System;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class DownloadNcXmlInput : BaseXmlInput
	{
		[XmlElement("Para")]
		public XmlInputPara Para { get; set; }

        // Constructor
        public DownloadNcXmlInput()
            : base()
        {
            Para = new XmlInputPara();
        }

        // Constructor
        public DownloadNcXmlInput(ProgramSource source)
			: base()
        {
            // Memory gives GET_NC_MEM_CODE and FTP gives GET_NC_FTP_CODE. Any other value, like
            // the parameterless constructor, leaves API empty.
            if (source == ProgramSource.Memory)
                API = "GET_NC_MEM_CODE";
            else if (source == ProgramSource.FTP)
                API = "GET_NC_FTP_CODE";

            Para = new XmlInputPara();
        }


        public class XmlInputPara
		{
			public string FolderPath { get; set; }

			public string NcName { get; set; }

            public XmlInputPara()
            {
				FolderPath = string.Empty;
				NcName = string.Empty;
			}
		}
	}
}
