/*
 * Output under a CNC root with no members of its own.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetOffsetSingleXmlOutput : BaseXmlOutput
    {
        public SetOffsetSingleXmlOutput()
        {

        }
    }
}
