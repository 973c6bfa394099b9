/*
 * CNC input with no parameters, whose constructor sets only the API value.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PositionXmlInput : BaseXmlInput
    {
        public PositionXmlInput()
        {
            API = "GET_POSITION";
        }
    }
}
