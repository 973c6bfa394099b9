/*
 * Output under a CNC root that lists PlcAddr elements, each with an integer start, an integer end
 * and a short type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PlcAddrXmlOutput : BaseXmlOutput
    {

        [XmlElement(ElementName = "PlcAddr")]
        public List<PlcAddr> PlcAddrList { get; set; }

        public PlcAddrXmlOutput()
        {
            PlcAddrList = new List<PlcAddr>();
        }
    }


    public class PlcAddr
    {

        [XmlElement(ElementName = "PlcStart")]
        public int PlcStart { get; set; }

        [XmlElement(ElementName = "PlcEnd")]
        public int PlcEnd { get; set; }

        /// <summary>
        /// A short, so XML text outside -32768 to 32767 fails to deserialize.
        /// </summary>
        [XmlElement(ElementName = "PlcType")]
        public short PlcType { get; set; }

    }
}
