/*
 * Input under a CNC root whose Para element carries one integer ToolNo and a double CycleTime.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetToolSingleCycleTimeXmlInput : BaseXmlInput
    {
        [XmlElement("Para")]
        public ParaElement Para;

        public SetToolSingleCycleTimeXmlInput()
        {
            API = "SET_TOOLMANAGE_SINGLE_CYCLETIME";
            Para = new ParaElement();
        }
        
        public class ParaElement
        {
            public int ToolNo { get; set; }

            public double CycleTime { get; set; }

            public ParaElement()
            {
                // Both start at 0, so an input left unset sends tool 0 with a cycle time of 0.
                ToolNo = 0;
                CycleTime = 0;
            }
        }
    }
}
