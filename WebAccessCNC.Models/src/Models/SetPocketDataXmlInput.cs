/*
 * Input under a CNC root for one set of pocket values, held as string pairs in Para.PocketData.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetPocketDataXmlInput : BaseXmlInput
    {
        [XmlElement(ElementName = "Para")]
        public ParaElement Para;

        public SetPocketDataXmlInput()
        {
            API = "SET_POCKET_DATA";
            Para = new ParaElement();
        }
        public class ParaElement
        {
            /// <summary>
            /// XmlSerializer skips this map, so Para is written without these pairs.
            /// </summary>
            [XmlIgnore]
            public Dictionary<string, string> PocketData;

            public ParaElement()
            {
                PocketData = new Dictionary<string, string>();
            }
        }

    }
}
