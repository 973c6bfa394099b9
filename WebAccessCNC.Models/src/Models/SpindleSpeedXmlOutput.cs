/*
 * Maps the spindle-speed reply, parsing the Speed element as an int that stays 0 when it is
 * absent.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SpindleSpeedXmlOutput : BaseXmlOutput
    {
        [XmlElement("Speed")]
        public int Speed { get; set; }

        public SpindleSpeedXmlOutput() : base()
        {
            Speed = 0;
        }
    }
}
