/*
 * Input under a CNC root that carries one macro number and value: Para wraps a Macro element
 * holding MacroNumber and MacroData.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetMacroSingleXmlInput : BaseXmlInput
    {
        /// <summary>
        /// Para and Macro are public fields rather than properties; XmlSerializer writes public
        /// fields the same way.
        /// </summary>
        [XmlElement("Para")]
        public ParaElement Para;

        public SetMacroSingleXmlInput()
        {
            API = "SET_MACRO_SINGLE";
            Para = new ParaElement();
        }
       
        public class ParaElement
        {
            [XmlElement("Macro")]
            public MacroElement Macro;

            public ParaElement()
            {
                // Both levels exist from construction, so callers can assign
                // Para.Macro.MacroNumber directly without creating the nested objects.
                Macro = new MacroElement();
            }
        }

        public class MacroElement
        {
            [XmlElement("MacroNumber")]
            public int MacroNumber { get; set; }

            [XmlElement("MacroData")]
            public double MacroData { get; set; }

            public MacroElement()
            {
                MacroNumber = 0;
                MacroData = 0;
            }
        }
    }
}
