/*
 * Request for a resumable NC program download. Para holds the file name, folder path and an
 * integer Token, and the API code is chosen from the program source.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class DownloadNcResumeXmlInput : BaseXmlInput
	{
		[XmlElement("Para")]
		public XmlInputPara Para { get; set; }

        // Constructor
        public DownloadNcResumeXmlInput()
            : base()
        {
            Para = new XmlInputPara();
        }

        // Constructor
        public DownloadNcResumeXmlInput(ProgramSource source)
			: base()
        {
            // Memory selects GET_NC_MEM_CODE_RESUME and FTP selects GET_NC_FTP_CODE_RESUME. Other
            // values, and the parameterless constructor, leave API empty.
            if (source == ProgramSource.Memory)
                API = "GET_NC_MEM_CODE_RESUME";
            else if (source == ProgramSource.FTP)
                API = "GET_NC_FTP_CODE_RESUME";

            Para = new XmlInputPara();
        }

        public class XmlInputPara
        {
            public string FileName { get; set; }

            public string FolderPath { get; set; }

            public int Token { get; set; }

            public XmlInputPara()
            {
                FileName = string.Empty;
                FolderPath = string.Empty;
                Token = 0;
            }
        }
	}
}
