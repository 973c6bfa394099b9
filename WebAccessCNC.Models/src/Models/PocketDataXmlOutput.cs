/*
 * Output under a CNC root whose rows, maps from string keys to string values, are skipped by
 * XmlSerializer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PocketDataXmlOutput : BaseXmlOutput
    {
        [XmlIgnore]
        public List<Dictionary<string, string>> PocketDataList;

        public PocketDataXmlOutput()
        {
            PocketDataList = new List<Dictionary<string, string>>();
        }
    }
}
