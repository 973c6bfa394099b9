/*
 * Maps the spindle-temperature reply: a Temperature element that holds Spindle1Temp and
 * Spindle2Temp as doubles.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SpindleTempXmlOutput : BaseXmlOutput
    {
        [XmlElement("Temperature")]
        public SpindleTemp Temperature { get; set; }

        public SpindleTempXmlOutput() : base()
        {
            Temperature = new SpindleTemp();
        }

        public class SpindleTemp
        {
            public double Spindle1Temp { get; set; }
            public double Spindle2Temp { get; set; }

            /// <summary>
            /// Both readings start at 0.0, so a reply that reports only one spindle leaves the
            /// other at 0.0.
            /// </summary>
            public SpindleTemp()
            {
                Spindle1Temp = 0.0;
                Spindle2Temp = 0.0;
            }
        }
    }
}
