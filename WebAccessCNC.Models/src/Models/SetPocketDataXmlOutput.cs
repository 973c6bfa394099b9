/*
 * Output under a CNC root that adds nothing to BaseXmlOutput.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetPocketDataXmlOutput : BaseXmlOutput
    {
        public SetPocketDataXmlOutput()
        {

        }
    }
}
