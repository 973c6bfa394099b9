/*
 * Output under a CNC root that adds nothing to its base.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetToolDataXmlOutput : BaseXmlOutput
    {
        public SetToolDataXmlOutput()
        {

        }
    }
}
