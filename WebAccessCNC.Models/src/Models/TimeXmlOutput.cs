/*
 * Maps the GET_TIME reply into power, cutting, cycle and operation times, each split into hours,
 * minutes and seconds.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class TimeXmlOutput : BaseXmlOutput
    {
        public TimeData Power { get; set; }
        public TimeData Cutting { get; set; }
        public TimeData Cycle { get; set; }
        public TimeData Operation { get; set; }

        public TimeXmlOutput() : base()
        {
            Power = new TimeData();
            Cutting = new TimeData();
            Cycle = new TimeData();
            Operation = new TimeData();
        }

        public class TimeData
        {
            public int Hour { get; set; }

            /// <summary>
            /// The minute value is read from an element named Minuite, while Hour and Second use
            /// their property names.
            /// </summary>
            [XmlElement("Minuite")]
            public int Minute { get; set; }
            public int Second { get; set; }

            public TimeData()
            {
                Hour = 0;
                Minute = 0;
                Second = 0;
            }
        }
    }
}
