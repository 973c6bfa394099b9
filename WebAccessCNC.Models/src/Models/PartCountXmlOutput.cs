/*
 * Output under a CNC root with one integer PartCount, which stays 0 when its element is absent.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PartCountXmlOutput : BaseXmlOutput
    {
        public int PartCount { get; set; }

        public PartCountXmlOutput()
        {
            PartCount = 0;
        }
    }
}
