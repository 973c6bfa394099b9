/*
 * Holds an empty output type under a CNC root and SetPlcStatus, a PlcStatus that also carries an
 * Addr element.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetPlcStatusXmlOutput : BaseXmlOutput
    {
        public SetPlcStatusXmlOutput()
        {

        }
    }

    /// <summary>
    /// Inherits PlcNumber, PlcType and the PlcDataStr element from PlcStatus, and adds Addr.
    /// </summary>
    public class SetPlcStatus : PlcStatus
    {
        /// <summary>
        /// 長度為8
        /// </summary>
        [XmlElement(ElementName = "Addr")]
        public string Addr { get; set; }

        public SetPlcStatus()
        {
            Addr = string.Empty;
            PlcData = string.Empty;
        }
    }
}
