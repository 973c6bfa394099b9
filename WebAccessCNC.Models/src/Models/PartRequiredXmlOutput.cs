/*
 * Output under a CNC root holding one integer PartRequired, left at 0 if the element is missing.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PartRequiredXmlOutput : BaseXmlOutput
    {
        public int PartRequired { get; set; }

        public PartRequiredXmlOutput()
        {
            PartRequired = 0;
        }
    }
}
