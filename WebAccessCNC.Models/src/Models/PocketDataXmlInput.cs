/*
 * Parameterless input under a CNC root; the constructor sets only the API value.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PocketDataXmlInput : BaseXmlInput
    {
        public PocketDataXmlInput()
        {
            API = "GET_POCKET_DATA";
        }
    }
}
