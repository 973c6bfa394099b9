/*
 * Maps the GET_TIME_HEID reply into four durations, machine running, machine up, NC up and spindle
 * running, each given as hours and minutes.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class TimeHeidXmlOutput : BaseXmlOutput
    {
        public TimeData MachineRunning { get; set; }
        public TimeData MachineUp { get; set; }
        public TimeData NcUp { get; set; }
        public TimeData SpindleRunning { get; set; }

        public TimeHeidXmlOutput() : base()
        {
            MachineRunning = new TimeData();
            MachineUp = new TimeData();
            NcUp = new TimeData();
            SpindleRunning = new TimeData();
        }

        public class TimeData
        {
            public int Hour { get; set; }

            /// <summary>
            /// The value travels in an element named Minuite. A reply that uses any other name
            /// leaves Minute at 0.
            /// </summary>
            [XmlElement("Minuite")]
            public int Minute { get; set; }

            public TimeData()
            {
                Hour = 0;
                Minute = 0;
            }
        }
    }
}
