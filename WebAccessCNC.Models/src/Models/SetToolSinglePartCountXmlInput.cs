/*
 * Input under a CNC root whose Para element carries one integer ToolNo and one integer PartCount.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetToolSinglePartCountXmlInput : BaseXmlInput
    {
        [XmlElement("Para")]
        public ParaElement Para;

        public SetToolSinglePartCountXmlInput()
        {
            API = "SET_TOOLMANAGE_SINGLE_PARTCOUNT";
            Para = new ParaElement();
        }

        public class ParaElement
        {
            public int ToolNo { get; set; }

            public int PartCount { get; set; }

            public ParaElement()
            {
                // Both start at 0, so an input left unset sends tool 0 with a part count of 0.
                ToolNo = 0;
                PartCount = 0;
            }
        }
    }
}
