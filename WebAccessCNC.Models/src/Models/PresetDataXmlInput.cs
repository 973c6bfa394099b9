/*
 * Input under a CNC root whose Para element names one preset through PresetName.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PresetDataXmlInput : BaseXmlInput
    {
        public XmlInputPara Para { get; set; }

        public PresetDataXmlInput()
        {
            API = "GET_PRESET_DATA";
            Para = new XmlInputPara();
        }

        public class XmlInputPara
        {
            public string PresetName { get; set; }

            public XmlInputPara()
            {
                // Empty by default, so an unset name still writes a PresetName element.
                PresetName = string.Empty;
            }
        }
    }
}
