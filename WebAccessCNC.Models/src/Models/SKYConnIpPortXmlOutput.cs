/*
 * Maps the SKY_CONN_IP_PORT reply. Each SkyConn_ip_port element under the CNC root becomes one
 * DeviceInfo with machine number, name, address, port, manufacturer and plug-in port.
 */
using System.Collections.Generic;

using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SKYConnIpPortXmlOutput : BaseXmlOutput
    {
        /// <summary>
        /// XmlElement on a list places the entries directly under the root, one SkyConn_ip_port
        /// element per device, with no wrapping element.
        /// </summary>
        [XmlElement("SkyConn_ip_port")]
        public List<DeviceInfo> DeviceList { get; set; }

        public SKYConnIpPortXmlOutput()
            : base()
        {
            DeviceList = new List<DeviceInfo>();
        }

        public class DeviceInfo
        {
            public string MachineNo { get; set; }
            public string MachineName { get; set; }
            public string IP { get; set; }
            public int Port { get; set; }
            public string Manufacturer { get; set; }
            public int PlugInPort { get; set; }

            /// <summary>
            /// Strings start empty and numbers at 0, so elements missing from the reply read as
            /// empty or 0.
            /// </summary>
            public DeviceInfo()
            {
                MachineNo = string.Empty;
                MachineName = string.Empty;
                IP = string.Empty;
                Port = 0;
                Manufacturer = string.Empty;
                PlugInPort = 0;
            }
        }
    }
}
