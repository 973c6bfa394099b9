/*
 * Builds the GET_TOOLMANAGE_ALL2 request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class ToolManageAllXmlInput : BaseXmlInput
    {
        public ToolManageAllXmlInput() : base()
        {
            API = "GET_TOOLMANAGE_ALL2";
        }
    }
}
