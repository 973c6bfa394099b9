/*
 * Input under a CNC root that carries no parameters, only the API value set here.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PartRequiredXmlInput : BaseXmlInput
    {
        public PartRequiredXmlInput()
        {
            API = "GET_PART_REQUIRED";
        }
    }
}
