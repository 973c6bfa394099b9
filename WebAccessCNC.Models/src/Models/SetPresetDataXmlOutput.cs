/*
 * Output under a CNC root that declares no members of its own.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetPresetDataXmlOutput : BaseXmlOutput
    {
        public SetPresetDataXmlOutput()
        {

        }
    }
}
