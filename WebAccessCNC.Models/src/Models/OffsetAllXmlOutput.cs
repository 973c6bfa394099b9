/*
 * Output under a CNC root whose offset rows, maps from string keys to doubles, are skipped by
 * XmlSerializer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class OffsetAllXmlOutput : BaseXmlOutput
    {
        [XmlIgnore]
        public List<Dictionary<string, double>> OffsetDataList;

        public OffsetAllXmlOutput()
        {
            OffsetDataList = new List<Dictionary<string, double>>();
        }
    }
}
