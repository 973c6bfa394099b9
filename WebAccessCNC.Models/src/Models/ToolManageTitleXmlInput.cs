/*
 * Builds the GET_TOOLMANAGE_TITLE2 request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class ToolManageTitleXmlInput : BaseXmlInput
    {
        public ToolManageTitleXmlInput() : base()
        {
            API = "GET_TOOLMANAGE_TITLE2";
        }
    }
}
