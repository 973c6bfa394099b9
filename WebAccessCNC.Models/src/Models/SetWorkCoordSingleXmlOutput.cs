/*
 * Maps the SET_WORK_COORD_SINGLE reply under a CNC root and adds nothing to BaseXmlOutput.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SetWorkCoordSingleXmlOutput : BaseXmlOutput
    {
    }
}
