/*
 * Builds the GET_TIME_HEID request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class TimeHeidXmlInput : BaseXmlInput
    {
        public TimeHeidXmlInput() : base()
        {
            API = "GET_TIME_HEID";
        }
    }
}
