/*
 * Output under a CNC root with no members beyond BaseXmlOutput.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetMaintSingleUseTimeXmlOutput : BaseXmlOutput
    {
        public SetMaintSingleUseTimeXmlOutput()
        {

        }
    }
}
