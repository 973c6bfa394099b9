/*
 * Input under a CNC root that sends one Para element for each PlcStatusParameter in ParaList, each
 * giving an Addr and a PlcNumber.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PlcStatusXmlInput : BaseXmlInput
    {

        [XmlElement(ElementName = "Para")]
        public List<PlcStatusParameter> ParaList { get; set; }

        public PlcStatusXmlInput()
        {
            API = "GET_PLC_STATUS2";
            ParaList = new List<PlcStatusParameter>();
        }
    }
}
