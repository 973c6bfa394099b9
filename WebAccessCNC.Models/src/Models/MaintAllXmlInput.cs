/*
 * Parameterless CNC input whose constructor sets only the inherited API value.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class MaintAllXmlInput : BaseXmlInput
    {
        public MaintAllXmlInput()
        {
            API = "GET_MAINT_ALL";
        }
    }
}
