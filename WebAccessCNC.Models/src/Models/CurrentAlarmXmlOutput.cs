/*
 * Parses a CNC alarm reply into the IsAlarm flag and a list of AlmData entries, each with class,
 * code and message text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace WebAccessCNC.Models
{

	[XmlRoot("CNC")]
	public class CurrentAlarmXmlOutput : BaseXmlOutput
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
			// Empty or missing text means false. Anything Convert.ToBoolean cannot read as true or
			// false throws during deserialization.
			set { IsAlarm = !string.IsNullOrEmpty(value) ? System.Convert.ToBoolean(value) : false; }
		}

		[XmlElement("AlmData")]
		public List<CurrentAlarmData> AlmDataList { get; set; }

		// Constructor
		public CurrentAlarmXmlOutput()
			: base()
		{
			IsAlarm = false;
			// Creating the list here means a reply with no AlmData elements yields an empty list,
			// not null.
			AlmDataList = new List<CurrentAlarmData>();
		}

		public class CurrentAlarmData
		{
			public string AlmClass { get; set; }

			public string AlmCode { get; set; }

			public string AlmMsg { get; set; }

			// Constructor
			public CurrentAlarmData()
            {
				AlmClass = string.Empty;
				AlmCode = string.Empty;
				AlmMsg = string.Empty;
			}
		}
	}
}
