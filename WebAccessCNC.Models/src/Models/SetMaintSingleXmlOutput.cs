/*
 * Output under a CNC root that declares nothing beyond BaseXmlOutput.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetMaintSingleXmlOutput : BaseXmlOutput
    {
        public SetMaintSingleXmlOutput()
        {

        }
    }
}
