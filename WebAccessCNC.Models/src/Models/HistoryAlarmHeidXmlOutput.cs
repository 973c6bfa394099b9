/*
 * Reads alarm history from repeated AlmHis elements into AlmHisDataList. Each entry has an integer
 * number, group, class, message, description and a date kept as text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class HistoryAlarmHeidXmlOutput : BaseXmlOutput
	{
		[XmlElement("AlmHis")]
		public List<HistoryAlarmData> AlmHisDataList { get; set; }

		// Constructor
		public HistoryAlarmHeidXmlOutput()
			: base()
		{
			AlmHisDataList = new List<HistoryAlarmData>();
		}

		public class HistoryAlarmData
		{
			public int ErrNumber { get; set; }

			public string ErrGroup { get; set; }

			public string ErrClass { get; set; }

			public string ErrMsg { get; set; }

			public string ErrDescription { get; set; }

			public string ErrDate { get; set; }

            public HistoryAlarmData()
            {
				// Absent elements leave 0 and empty strings; a non-integer ErrNumber makes
				// deserialization throw.
				ErrNumber = 0;
				ErrGroup = string.Empty;
				ErrClass = string.Empty;
				ErrMsg = string.Empty;
				ErrDescription = string.Empty;
				ErrDate = string.Empty;
			}
		}
	}
}
