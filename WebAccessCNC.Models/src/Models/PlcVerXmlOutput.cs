/*
 * Output under a CNC root with Version, Date and Designed strings; there is no constructor, so
 * they stay null, and XmlSerializer leaves out null elements when writing.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PlcVerXmlOutput : BaseXmlOutput
    {
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }

        [XmlElement(ElementName = "Date")]
        public string Date { get; set; }

        [XmlElement(ElementName = "Designed")]
        public string Designed { get; set; }

    }
}
