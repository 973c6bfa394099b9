/*
 * Maps the spindle-load reply, reading the Load element as a double that stays 0.0 when it is
 * absent.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SpindleLoadXmlOutput : BaseXmlOutput
    {
        [XmlElement("Load")]
        public double Load { get; set; }

        public SpindleLoadXmlOutput() : base()
        {
            Load = 0.0;
        }
    }
}
