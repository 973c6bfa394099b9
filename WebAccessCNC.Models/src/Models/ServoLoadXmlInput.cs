/*
 * Parameterless CNC input; only the API value is set.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class ServoLoadXmlInput : BaseXmlInput
    {
        public ServoLoadXmlInput()
        {
            API = "GET_SERVO_LOAD";
        }
    }
}
