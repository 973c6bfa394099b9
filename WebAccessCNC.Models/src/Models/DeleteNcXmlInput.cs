/*
 * Request to delete an NC program, named by folder path and NcName inside Para. The API code
 * depends on the program source passed in.
 */
using System.Xml.Serialization;
using System;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class DeleteNcXmlInput : BaseXmlInput
	{
		[XmlElement("Para")]
		public XmlInputPara Para { get; set; }

        // Constructor
        public DeleteNcXmlInput()
            : base()
        {
            Para = new XmlInputPara();
        }

        // Constructor
        public DeleteNcXmlInput(ProgramSource source)
			: base()
        {
            // Memory picks DEL_NC_MEM and FTP picks DEL_NC_FTP. Any other ProgramSource, like the
            // parameterless constructor, leaves API empty from the base constructor.
            if (source == ProgramSource.Memory)
                API = "DEL_NC_MEM";
            else if (source == ProgramSource.FTP)
                API = "DEL_NC_FTP";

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
