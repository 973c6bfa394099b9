/*
 * Builds the GET_TIME request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class TimeXmlInput : BaseXmlInput
    {
        public TimeXmlInput() : base()
        {
            API = "GET_TIME";
        }
    }
}
