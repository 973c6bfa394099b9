/*
 * Output under a CNC root whose preset rows, maps from string keys to string values, are skipped
 * by XmlSerializer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PresetDataXmlOutput : BaseXmlOutput
    {
        [XmlIgnore]
        public List<Dictionary<string, string>> PresetDataList;

        public PresetDataXmlOutput()
        {
            PresetDataList = new List<Dictionary<string, string>>();
        }
    }
}
