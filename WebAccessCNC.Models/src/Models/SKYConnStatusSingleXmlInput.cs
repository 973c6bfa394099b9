/*
 * Builds the SKY_CONN_STATUS_SINGLE request, which names one machine inside a Para element.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SKYConnStatusSingleXmlInput : BaseXmlInput
    {
        /// <summary>
        /// Without an XmlElement attribute, the element takes the property name, Para, with a
        /// MachineName child.
        /// </summary>
        public XmlInputPara Para { get; set; }

        public SKYConnStatusSingleXmlInput()
            : base()
        {
            API = "SKY_CONN_STATUS_SINGLE";
            Para = new XmlInputPara();
        }

        public class XmlInputPara
        {
            public string MachineName { get; set; }

            /// <summary>
            /// MachineName starts empty rather than null, so an unset request still writes an empty
            /// MachineName element.
            /// </summary>
            public XmlInputPara()
            {
                MachineName = string.Empty;
            }
        }
    }
}
