/*
 * Builds the GET_WORK_COORD_TITLE request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class WorkCoordTitleXmlInput : BaseXmlInput
    {
        public WorkCoordTitleXmlInput() : base()
        {
            API = "GET_WORK_COORD_TITLE";
        }
    }
}
