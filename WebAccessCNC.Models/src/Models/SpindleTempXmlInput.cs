/*
 * Builds the GET_SPINDLE_TEMPERATURE request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SpindleTempXmlInput : BaseXmlInput
    {
        public SpindleTempXmlInput() : base()
        {
            API = "GET_SPINDLE_TEMPERATURE";
        }
    }
}
