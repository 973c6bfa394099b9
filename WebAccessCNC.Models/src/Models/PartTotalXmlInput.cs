/*
 * CNC input with no parameters, whose constructor sets only the inherited API value.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PartTotalXmlInput : BaseXmlInput
    {
        public PartTotalXmlInput()
        {
            API = "GET_PART_TOTAL";
        }
    }
}
