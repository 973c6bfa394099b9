/*
 * Input under a CNC root that carries no parameters, only the API value set here.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PocketTitleXmlInput : BaseXmlInput
    {
        public PocketTitleXmlInput()
        {
            API = "GET_POCKET_TITLE";
        }
    }
}
