/*
 * CNC input without parameters; only the API value is set.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class OffsetAllXmlInput : BaseXmlInput
    {
        public OffsetAllXmlInput()
        {
            API = "GET_OFFSET_ALL";
        }
    }
}
