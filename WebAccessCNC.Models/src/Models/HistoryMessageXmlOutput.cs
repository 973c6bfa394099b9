/*
 * Reads message history from repeated MsgHis elements into HistoryMessageData entries, each with a
 * short code, a date as text and the message.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class HistoryMessageXmlOutput: BaseXmlOutput
    {
        [XmlElement("MsgHis")]
		public List<HistoryMessageData> MsgHisDataList { get; set; }

        // Constructor
        public HistoryMessageXmlOutput()
            : base()
        {
            MsgHisDataList = new List<HistoryMessageData>();
        }
    }

	public class HistoryMessageData
	{
		/// <summary>
		/// Parsed as a 16-bit short, so values outside -32768 to 32767 make deserialization throw.
		/// </summary>
		public short MsgCode { get; set; }

		public string MsgDate { get; set; }

		public string MsgText { get; set; }

        public HistoryMessageData()
        {
			MsgCode = 0;
			MsgDate = string.Empty;
			MsgText = string.Empty;
		}
	}
}
