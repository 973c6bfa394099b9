/*
 * Output under a CNC root that lists integer loads, each reading a ServoLoadPercent element that
 * wraps a Load child.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class ServoLoadXmlOutput : BaseXmlOutput
    {
        [XmlElement(ElementName = "ServoLoadPercent")]
        public List<ServoLoad> ServoLoadList { get; set; }

        public ServoLoadXmlOutput()
        {
            ServoLoadList = new List<ServoLoad>();
        }

        public class ServoLoad
        {
            /// <summary>
            /// A reading of 42 appears as a Load element with text 42 inside one ServoLoadPercent
            /// element.
            /// </summary>
            [XmlElement(ElementName = "Load")]
            public int Load { get; set; }

            public ServoLoad()
            {
                Load = 0;
            }
        }
    }
}
