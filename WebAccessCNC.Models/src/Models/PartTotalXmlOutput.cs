/*
 * Output under a CNC root with one integer PartTotal, which stays 0 when the element is absent.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PartTotalXmlOutput : BaseXmlOutput
    {
        public int PartTotal { get; set; }

        public PartTotalXmlOutput()
        {
            PartTotal = 0;
        }
    }
}
