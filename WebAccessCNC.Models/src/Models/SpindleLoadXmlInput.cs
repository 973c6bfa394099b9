/*
 * Builds the GET_SPINDLE_LOAD request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SpindleLoadXmlInput : BaseXmlInput
    {
        public SpindleLoadXmlInput() : base()
        {
            API = "GET_SPINDLE_LOAD";
        }
    }
}
