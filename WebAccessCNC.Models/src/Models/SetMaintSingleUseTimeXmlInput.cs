/*
 * Input under a CNC root whose Para element carries one item name and a double UseTime.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetMaintSingleUseTimeXmlInput : BaseXmlInput
    {
        [XmlElement("Para")]
        public ParaElement Para;

        public SetMaintSingleUseTimeXmlInput()
        {
            API = "SET_MAINT_SINGLE_USETIME";
            Para = new ParaElement();
        }
        public class ParaElement
        {
            /// <summary>
            /// 維護項目名稱
            /// </summary>
            public string ItemName { get; set; }

            /// <summary>
            /// With no renaming attribute, these are written as ItemName and UseTime elements
            /// inside Para; a new input sends an empty name and 0.
            /// </summary>
            public double UseTime { get; set; }

            public ParaElement()
            {
                ItemName = string.Empty;
                UseTime =0;
            }
        }
    }
}
