/*
 * Reads a folder listing as repeated NcList elements. Each is an FtpNcData with a name, an integer
 * size, the DateTime element kept as raw text in LastWriteTime, and FD.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class FtpNcListXmlOutput: BaseXmlOutput
	{
		[XmlElement("NcList")]
		public List<FtpNcData> NcList { get; set; }

        // Constructor
        public FtpNcListXmlOutput()
            : base()
        {
			NcList = new List<FtpNcData>();
		}
	}

	public class FtpNcData
	{
		public string NcName { get; set; }

		public int Size { get; set; }

		/// <summary>
		/// Kept as a string, so no date parsing happens during deserialization.
		/// </summary>
		[XmlElement("DateTime")]
		public string LastWriteTime { get; set; }

		public string FD { get; set; }

        public FtpNcData()
        {
            NcName = string.Empty;
            Size = 0;
			LastWriteTime = string.Empty;
			FD = string.Empty;
		}
	}
}
