/*
 * Builds the GET_TOOL_DATA request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class ToolDataXmlInput : BaseXmlInput
    {
        public ToolDataXmlInput() : base()
        {
            API = "GET_TOOL_DATA";
        }
    }
}
