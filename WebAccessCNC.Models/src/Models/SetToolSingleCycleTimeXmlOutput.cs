/*
 * Output under a CNC root that declares nothing beyond its base.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetToolSingleCycleTimeXmlOutput : BaseXmlOutput
    {
        public SetToolSingleCycleTimeXmlOutput()
        {

        }
    }
}
