/*
 * CNC input without parameters; only the API value is set.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PlcVerXmlInput : BaseXmlInput
    {
        public PlcVerXmlInput()
        {
            API = "GET_PLC_VER";
        }
    }
}
