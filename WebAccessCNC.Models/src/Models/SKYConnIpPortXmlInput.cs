/*
 * Builds a request under a CNC root element whose API name is SKY_CONN_IP_PORT and which adds no
 * parameters.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SKYConnIpPortXmlInput : BaseXmlInput
    {
        public SKYConnIpPortXmlInput()
            : base()
        {
            this.API = "SKY_CONN_IP_PORT";
        }
    }
}
