/*
 * Input under a CNC root for one numbered offset; Para carries OfNumber as an ofNumber element,
 * while XmlSerializer skips the Offset map of names to doubles.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetOffsetSingleXmlInput : BaseXmlInput
    {
        [XmlElement("Para")]
        public ParaElement Para;

        public SetOffsetSingleXmlInput()
        {
            API = "SET_OFFSET_SINGLE";
            Para = new ParaElement();
        }

        public class ParaElement
        {
            /// <summary>
            /// 設定單一刀號的刀長及刀補
            /// </summary>
            [XmlIgnore]
            public Dictionary<string, double> Offset;

            /// <summary>
            /// 刀號
            /// </summary>
            [XmlElement("ofNumber")]
            public int OfNumber { get; set; }

            public ParaElement()
            {
                // OfNumber defaults to 0 and Offset to an empty map, so entries can be added
                // straight away.
                OfNumber = 0;
                Offset = new Dictionary<string, double>();
            }
        }
    }
}
