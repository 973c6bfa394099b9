/*
 * Maps the SKY_CONN_STATUS_SINGLE reply, whose SKY_conn_status_single element gives one machine's
 * name and an integer status.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SKYConnStatusSingleXmlOutput : BaseXmlOutput
    {
        [XmlElement("SKY_conn_status_single")]
        public DeviceInfo Device { get; set; }

        public SKYConnStatusSingleXmlOutput()
            : base()
        {
            Device = new DeviceInfo();
        }

        public class DeviceInfo
        {
            public string MachineName { get; set; }
            public int Status { get; set; }

            /// <summary>
            /// Status stays 0 when the reply omits it, so a reported 0 cannot be told apart from a
            /// missing value.
            /// </summary>
            public DeviceInfo()
            {
                MachineName = string.Empty;
                Status = 0;
            }
        }
    }
}
