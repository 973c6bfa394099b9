/*
 * CNC input with no parameters; the constructor sets only the API value.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class OtherCodeXmlInput : BaseXmlInput
    {
        public OtherCodeXmlInput()
        {
            API = "GET_OTHERCODE";
        }
    }
}
