/*
 * Output under a CNC root that lists double temperatures, each a Temperature element wrapping an
 * AxisTemp child.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class ServoTempXmlOutput : BaseXmlOutput
    {
     
        [XmlElement(ElementName = "Temperature")]
        public List<ServoTemp> ServoTempList { get; set; }

        public ServoTempXmlOutput()
        {
            ServoTempList = new List<ServoTemp>();
        }

        public class ServoTemp
        {
            /// <summary>
            /// A double, so decimal text such as 36.5 deserializes, while non-numeric text fails
            /// the read.
            /// </summary>
            [XmlElement(ElementName = "AxisTemp")]
            public double AxisTemp { get; set; }

            public ServoTemp()
            {
                AxisTemp = 0;
            }
        }

    }
}
