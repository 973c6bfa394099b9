/*
 * Output under a CNC root that lists integer speeds, each a ServoSpd element wrapping a Speed
 * child.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class ServoSpeedXmlOutput : BaseXmlOutput
    {
        [XmlElement(ElementName = "ServoSpd")]
        public List<ServoSpeed> ServoSpeedList { get; set; }

        public ServoSpeedXmlOutput()
        {
            ServoSpeedList = new List<ServoSpeed>();
        }

        public class ServoSpeed
        {
            /// <summary>
            /// A speed of 1500 appears as a Speed element with text 1500 inside one ServoSpd
            /// element.
            /// </summary>
            [XmlElement(ElementName = "Speed")]
            public int Speed { get; set; }

            public ServoSpeed()
            {
                Speed = 0;
            }
        }
    }
}
