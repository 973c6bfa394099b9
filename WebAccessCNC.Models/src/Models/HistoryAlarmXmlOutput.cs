/*
 * Reads alarm history from repeated AlmHis elements, each holding class, code, date and message as
 * plain strings, so no value is parsed.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class HistoryAlarmXmlOutput : BaseXmlOutput
	{
		[XmlElement("AlmHis")]
		public List<HistoryAlarmData> AlmHisDataList { get; set; }

		// Constructor
		public HistoryAlarmXmlOutput()
			: base()
		{
			// Created here so a reply without AlmHis elements gives an empty list, not null.
			AlmHisDataList = new List<HistoryAlarmData>();
		}

		public class HistoryAlarmData
		{
			public string AlmClass { get; set; }

			public string AlmCode { get; set; }

			public string AlmDate { get; set; }

			public string AlmMsg { get; set; }

            public HistoryAlarmData()
				: base()
            {
				AlmClass = string.Empty;
				AlmCode = string.Empty;
				AlmDate = string.Empty;
				AlmMsg = string.Empty;
			}
		}
	}
}
