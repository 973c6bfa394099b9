/*
 * One mapped value as an XML element: text content plus ParType, ParValue, DataReverse and
 * DataSpan attributes, all held as strings. Constructor defaults are non-null, so every attribute
 * is written even when untouched, e.g. ParType="0", DataReverse="False".
 */
using System.Xml.Serialization;

namespace WebAccessCNC.DeviceSetting
{
    public class PlcParameter
    {
        [XmlText]
        public string InnerText { get; set; }

        [XmlAttribute("ParType")]
        public string ParType { get; set; }

        [XmlAttribute("ParValue")]
        public string ParValue { get; set; }

        [XmlAttribute("DataReverse")]
        public string DataReverse { get; set; }

        [XmlAttribute("DataSpan")]
        public string DataSpan { get; set; }

        public PlcParameter()
        {
            this.InnerText = string.Empty;
            this.ParType = "0";
            this.ParValue = "0";
            this.DataReverse = "False";
            this.DataSpan = "0";
        }
    }
}
