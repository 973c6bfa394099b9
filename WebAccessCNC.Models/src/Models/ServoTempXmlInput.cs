/*
 * CNC input without parameters, whose constructor sets only the API value.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class ServoTempXmlInput : BaseXmlInput
    {
        public ServoTempXmlInput()
        {
            API = "GET_SERVO_TEMPERATURE";
        }
    }
}
