/*
 * Input under a CNC root that carries no parameters, only the API value its constructor sets.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class MaintTitleXmlInput : BaseXmlInput
    {
        public MaintTitleXmlInput()
        {
            API = "GET_MAINT_TITLE";
        }
    }
}
