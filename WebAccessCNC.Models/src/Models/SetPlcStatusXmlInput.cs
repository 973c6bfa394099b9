/*
 * Input under a CNC root whose Para element lists Plc entries, each a SetPlcStatus holding an
 * address plus the inherited number, type and data fields.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetPlcStatusXmlInput : BaseXmlInput
    {

        [XmlElement(ElementName = "Para")]
        public ParaElement Para;

        public SetPlcStatusXmlInput()
        {
            API = "SET_PLC_STATUS2_ADV";
            Para = new ParaElement();
        }

        public class ParaElement
        {
            /// <summary>
            /// <para>Addr：Address (Hex)           長度為8</para>
            /// <para>PlcNumber：整數(0開始)        獨一無二</para>
            /// <para>PlcType：1~4(ex：(3) Hex )</para>
            /// <para>PlcData：Addr的值            16進位</para>
            /// </summary>
            [XmlElement(ElementName = "Plc")]
            public List<SetPlcStatus> PlcStatusList;

            public ParaElement()
            {
                // Starts empty; each added entry becomes its own Plc element inside Para, with no
                // extra list wrapper.
                PlcStatusList = new List<SetPlcStatus>();
            }
        }

    }

}
