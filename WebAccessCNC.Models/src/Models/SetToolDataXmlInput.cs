/*
 * Input under a CNC root whose Para element holds tool values as a string-to-string map.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetToolDataXmlInput : BaseXmlInput
    {
        [XmlElement(ElementName = "Para")]
        public ParaElement Para;

        public SetToolDataXmlInput()
        {
            API = "SET_TOOL_DATA";
            Para = new ParaElement();
        }

        public class ParaElement
        {
            /// <summary>
            /// Ignored by XmlSerializer, so serializing this type gives a Para element with no
            /// children.
            /// </summary>
            [XmlIgnore]
            public Dictionary<string, string> ToolData;

            public ParaElement()
            {
                ToolData = new Dictionary<string, string>();
            }
        }
    }
}
