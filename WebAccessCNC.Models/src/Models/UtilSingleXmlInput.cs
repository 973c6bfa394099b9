/*
 * Builds the GET_UTILIZATION_SINGLE_ALL request, with a start and an end date-time inside a Para
 * element.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class UtilSingleXmlInput : BaseXmlInput
    {
        public XmlInputPara Para { get; set; }

        public UtilSingleXmlInput() : base()
        {
            API = "GET_UTILIZATION_SINGLE_ALL";
            Para = new XmlInputPara();
        }

        /// <summary>
        /// No constructor sets the two strings, so they stay null until assigned. XmlSerializer
        /// then leaves out StDate and EndDate.
        /// </summary>
        public class XmlInputPara
        {
            [XmlElement("StDate")]
            public string StDateTime { get; set; }
            [XmlElement("EndDate")]
            public string EndDateTime { get; set; }
        }
    }
}
