/*
 * Maps the GET_UTILIZATION_SINGLE_ALL reply. A Util element gives part and cycle counts and busy,
 * idle, alarm and off totals. Repeated UtilList elements each describe one period with its status,
 * start and end, length, part count, program name and alarm.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class UtilSingleXmlOutput : BaseXmlOutput
    {
        [XmlElement("Util")]
        public UtilData Util { get; set; }

        /// <summary>
        /// Each UtilList element is one entry rather than a wrapper, and the entries sit directly
        /// under the root.
        /// </summary>
        [XmlElement("UtilList")]
        public List<UtilListData> UtilList { get; set; }

        public UtilSingleXmlOutput() : base()
        {
            Util = new UtilData();
            UtilList = new List<UtilListData>();
        }

        public class UtilData
        {
            public int PartTotal { get; set; }
            public int CycleTotal { get; set; }
            public double BusyTotal { get; set; }
            public double IdleTotal { get; set; }
            public double AlarmTotal { get; set; }
            public double OffTotal { get; set; }

            /// <summary>
            /// Totals start at 0, so a reply without Util yields all-zero totals.
            /// </summary>
            public UtilData()
            {
                PartTotal = 0;
                CycleTotal = 0;
                BusyTotal = 0;
                IdleTotal = 0;
                AlarmTotal = 0;
                OffTotal = 0;
            }
        }
    }

    /// <summary>
    /// Unlike the request's StDate and EndDate, these times use the element names StDateTime and
    /// EndDateTime.
    /// </summary>
    public class UtilListData
    {
        public string Status { get; set; }
        public string StDateTime { get; set; }
        public string EndDateTime { get; set; }
        public double TotalTime { get; set; }
        public int PartCount { get; set; }
        public string NcName { get; set; }
        public string Alarm { get; set; }

        public UtilListData()
        {
            Status = string.Empty;
            StDateTime = string.Empty;
            EndDateTime = string.Empty;
            TotalTime = 0.0;
            PartCount = 0;
            NcName = string.Empty;
            Alarm = string.Empty;
        }
    }
}
