/*
 * Maps the GET_UTILIZATION_ALL_TODAY reply: one Util element with the machine name, part and cycle
 * counts, and busy, idle, alarm and off totals.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class UtilTodayXmlOutput : BaseXmlOutput
    {
        /// <summary>
        /// With no XmlElement attribute, the element name is the property name, Util.
        /// </summary>
        public UtilData Util { get; set; }

        public UtilTodayXmlOutput() : base()
        {
            Util = new UtilData();
        }

        /// <summary>
        /// Has the same shape as UtilSingleXmlOutput.UtilData plus MachineName, but the two are
        /// separate types and do not convert into each other.
        /// </summary>
        public class UtilData
        {
            public string MachineName { get; set; }
            public int PartTotal { get; set; }
            public int CycleTotal { get; set; }
            public double BusyTotal { get; set; }
            public double IdleTotal { get; set; }
            public double AlarmTotal { get; set; }
            public double OffTotal { get; set; }

            public UtilData()
            {
                MachineName = string.Empty;
                PartTotal = 0;
                CycleTotal = 0;
                BusyTotal = 0;
                IdleTotal = 0;
                AlarmTotal = 0;
                OffTotal = 0;
            }
        }
    }
}
