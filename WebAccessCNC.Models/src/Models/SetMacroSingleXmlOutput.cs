/*
 * Output under a CNC root that adds no members to BaseXmlOutput.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetMacroSingleXmlOutput : BaseXmlOutput
    {
        public SetMacroSingleXmlOutput()
        {

        }
    }
}
