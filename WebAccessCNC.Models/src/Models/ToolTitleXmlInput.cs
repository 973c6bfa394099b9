/*
 * Builds the GET_TOOL_TITLE request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class ToolTitleXmlInput : BaseXmlInput
    {
        public ToolTitleXmlInput() : base()
        {
            API = "GET_TOOL_TITLE";
        }
    }
}
