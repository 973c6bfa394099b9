/*
 * Input under a CNC root whose Para element carries one PresetName string next to the API value.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PresetTitleXmlInput : BaseXmlInput
    {
        public XmlInputPara Para { get; set; }

        public PresetTitleXmlInput()
        {
            API = "GET_PRESET_TITLE";
            Para = new XmlInputPara();
        }

        public class XmlInputPara
        {
            public string PresetName { get; set; }

            public XmlInputPara()
            {
                // Starts empty rather than null, so the PresetName element is always present in a
                // new input.
                PresetName = string.Empty;
            }
        }
    }
}
