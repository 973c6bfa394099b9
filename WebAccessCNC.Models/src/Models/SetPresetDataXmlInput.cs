/*
 * Input under a CNC root that names a preset and holds its string-to-string values; only
 * PresetName reaches XML through the serializer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetPresetDataXmlInput : BaseXmlInput
    {

        /// <summary>
        /// Has no attribute, so the element takes the field name, Para.
        /// </summary>
        public ParaElement Para;

        public SetPresetDataXmlInput()
        {
            API = "SET_PRESET_DATA";
            Para = new ParaElement();
        }

        public class ParaElement
        {
            [XmlIgnore]
            public Dictionary<string, string> PresetData;

            public string PresetName { get; set; }

            public ParaElement()
            {
                PresetName = string.Empty;
                PresetData = new Dictionary<string, string>();
            }
        }

    }
}
