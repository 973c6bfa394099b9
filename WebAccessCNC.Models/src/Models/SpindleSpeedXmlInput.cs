/*
 * Builds the GET_SPINDLE_SPEED request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SpindleSpeedXmlInput : BaseXmlInput
    {
        public SpindleSpeedXmlInput() : base()
        {
            API = "GET_SPINDLE_SPEED";
        }
    }
}
