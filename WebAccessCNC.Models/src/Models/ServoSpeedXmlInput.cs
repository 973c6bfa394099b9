/*
 * Input under a CNC root that carries no parameters, only the API value.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class ServoSpeedXmlInput : BaseXmlInput
    {
        public ServoSpeedXmlInput()
        {
            API = "GET_SERVO_SPEED";
        }
    }
}
