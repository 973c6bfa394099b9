/*
 * Builds the GET_STATUS request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class StatusXmlInput : BaseXmlInput
    {
        public StatusXmlInput() : base()
        {
            API = "GET_STATUS";
        }
    }
}
