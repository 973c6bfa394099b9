/*
 * Reply for a resumable download: TransferByte text, FileLength, Token and IsFinished. Until the
 * reply sets them, these are empty, 0, 0 and false.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class DownloadNcResumeXmlOutput: BaseXmlOutput
	{
		public string TransferByte { get; set; }

		public int FileLength { get; set; }

		public int Token { get; set; }

        public bool IsFinished { get; set; }

		// Constructor
		public DownloadNcResumeXmlOutput()
			: base()
        {
			TransferByte = string.Empty;
			FileLength = 0;
            Token = 0;
            IsFinished = false;
		}
	}
}
