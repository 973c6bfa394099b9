/*
 * Builds the GET_UTILIZATION_ALL_TODAY request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class UtilTodayXmlInput : BaseXmlInput
    {
        public UtilTodayXmlInput() : base()
        {
            API = "GET_UTILIZATION_ALL_TODAY";
        }
    }
}
