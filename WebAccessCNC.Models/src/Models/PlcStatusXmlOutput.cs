/*
 * Holds both sides of a PLC status exchange: PlcStatusParameter entries are what PlcStatusXmlInput
 * sends, and the output lists PlcStatus entries under a CNC root. PlcNumber appears in both types.
 * SetPlcStatus derives from PlcStatus, so these element names also apply to the entries that
 * SetPlcStatusXmlInput writes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PlcStatusXmlOutput : BaseXmlOutput
    {
        /// <summary>
        /// Each status is its own PlcStatus element under CNC, with no wrapper element around the
        /// list.
        /// </summary>
        [XmlElement(ElementName = "PlcStatus")]
        public List<PlcStatus> PlcStatusList { get; set; }

        public PlcStatusXmlOutput()
        {
            PlcStatusList = new List<PlcStatus>();
        }
    }

    #region Parameter

    public class PlcStatusParameter
    {
        [XmlElement(ElementName = "Addr")]
        public string Addr { get; set; }

        /// <summary>
        /// 回傳用
        /// </summary>
        [XmlElement(ElementName = "PlcNumber")]
        public int PlcNumber { get; set; }

        public PlcStatusParameter()
        {
            // Starts empty, so a new parameter still writes an Addr element.
            Addr = string.Empty;
        }
    }

    public class PlcStatus
    {
        /// <summary>
        /// 回傳用
        /// </summary>
        [XmlElement(ElementName = "PlcNumber")]
        public int PlcNumber { get; set; }

        /// <summary>
        /// 1：有號Decimal、2：無號Decimal、3：Hex、4：Binary
        /// </summary>
        [XmlElement(ElementName = "PlcType")]
        public short PlcType { get; set; }

        /// <summary>
        /// <para>當讀取的是Binary的時候為64bits的二維陣列</para>
        /// <para>當讀取的是Hex或其他的時候為8bytes的二維陣列</para>
        /// </summary>
        [XmlElement(ElementName = "PlcDataStr")]
        public string PlcData { get; set; }

        /// <summary>
        /// PlcData starts empty; it is read and written as the PlcDataStr element, not as PlcData.
        /// </summary>
        public PlcStatus()
        {
            PlcData = string.Empty;
        }

        #endregion permanent
    }

}
