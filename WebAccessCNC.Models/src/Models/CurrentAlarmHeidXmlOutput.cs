/*
 * Parses a CNC alarm reply into a flag plus zero or more AlmData entries. The flag travels as
 * text, so IsAlarmString converts between that text and the bool IsAlarm that XmlIgnore keeps off
 * the wire.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class CurrentAlarmHeidXmlOutput: BaseXmlOutput
	{
		private bool _isAlarm;

		[XmlIgnore]
		public bool IsAlarm
        {
			get { return _isAlarm; }
			set { _isAlarm = value; }
		}

		[XmlElement("IsAlarm")]
		public string IsAlarmString
		{
			get { return IsAlarm.ToString(); }
			// Null or empty text gives false. Other text goes through Convert.ToBoolean, which
			// accepts only true or false in any letter case; any other value, such as 1, throws
			// FormatException during deserialization.
			set { IsAlarm = !string.IsNullOrEmpty(value) ? System.Convert.ToBoolean(value) : false; }
		}

		[XmlElement("AlmData")]
		public List<CurrentAlarmData> AlmDataList { get; set; }

		// Constructor
		public CurrentAlarmHeidXmlOutput()
			: base()
		{
			IsAlarm = false;
			AlmDataList = new List<CurrentAlarmData>();
		}

		public class CurrentAlarmData
		{
			[XmlElement("ErrNumber")]
			public int ErrNumber { get; set; }

			[XmlElement("ErrGroup")]
			public string ErrGroup { get; set; }

			[XmlElement("ErrClass")]
			public string ErrClass { get; set; }

			[XmlElement("ErrMsg")]
			public string ErrMsg { get; set; }

			[XmlElement("ErrDescription")]
			public string ErrDescription { get; set; }

            public CurrentAlarmData()
            {
				ErrNumber = 0;
				ErrGroup = string.Empty;
				ErrClass = string.Empty;
				ErrMsg = string.Empty;
				ErrDescription = string.Empty;
			}
		}
	}
}
