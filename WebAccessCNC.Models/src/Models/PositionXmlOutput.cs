/*
 * Output under a CNC root that lists one PosData element per axis, each with a name, a unit string
 * and four double readings: Mach, Abs, Rel and Dist.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PositionXmlOutput : BaseXmlOutput
    {
        [XmlElement(ElementName = "PosData")]
        public List<PosData> PosDataList { get; set; }

        public PositionXmlOutput()
        {
            PosDataList = new List<PosData>();
        }

        public class PosData
        {
            public string AxisName { get; set; }

            public string Unit { get; set; }

            public double Mach { get; set; }

            public double Abs { get; set; }

            public double Rel { get; set; }

            public double Dist { get; set; }

            public PosData()
            {
                // Text fields start empty and readings at 0, so an element missing from the XML
                // leaves that default in place.
                AxisName = string.Empty;
                Unit = string.Empty;
                Mach = 0;
                Abs = 0;
                Rel = 0;
                Dist = 0;
            }
        }
    }
}
