/*
 * Input under a CNC root whose Para element passes a single Addr string along with the API value.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PlcAddrXmlInput : BaseXmlInput
    {

        [XmlElement("Para")]
        public XmlInputPara Para { get; set; }

        public PlcAddrXmlInput()
        {
            API = "GET_PLC_ADDR2";
            Para = new XmlInputPara();
        }

        public class XmlInputPara
        {
            public string Addr { get; set; }

            public XmlInputPara()
            {
                // Starts empty rather than null, so the Addr element is written even when no
                // address is given.
                Addr = string.Empty;
            }
        }

    }
}
