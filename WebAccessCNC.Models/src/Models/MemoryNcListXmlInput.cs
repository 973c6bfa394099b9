/*
 * Input under a CNC root whose Para element carries a single FolderPath string next to the
 * inherited API value.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class MemoryNcListXmlInput : BaseXmlInput
    {
        /// <summary>
        /// Has no renaming attribute, so it is written under its own name, Para.
        /// </summary>
        public XmlInputPara Para { get; set; }

        public MemoryNcListXmlInput()
        {
            API = "GET_NC_MEM_LIST";
            Para = new XmlInputPara();
        }

        public class XmlInputPara 
        {
            public string FolderPath { get; set; }

            public XmlInputPara()
            {
                FolderPath = string.Empty;
            }
        }
    }
}
