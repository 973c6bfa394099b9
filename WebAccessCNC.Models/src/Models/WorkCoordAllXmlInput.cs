/*
 * Builds the GET_WORK_COORD_ALL request, which adds no parameters, under a CNC root.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class WorkCoordAllXmlInput : BaseXmlInput
    {
        public WorkCoordAllXmlInput() : base()
        {
            API = "GET_WORK_COORD_ALL";
        }
    }
}
