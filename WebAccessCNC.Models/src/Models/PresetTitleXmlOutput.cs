/*
 * Output under a CNC root whose titles are plain strings, each written as its own PresetTitle
 * element with no wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PresetTitleXmlOutput : BaseXmlOutput
    {
        [XmlElement(ElementName = "PresetTitle")]
        public List<string> PresetTitle { get; set; }

        public PresetTitleXmlOutput()
        {
            PresetTitle = new List<string>();
        }
    }
}
