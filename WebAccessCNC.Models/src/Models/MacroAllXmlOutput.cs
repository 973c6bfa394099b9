/*
 * Models an output under a CNC root that returns macro values, each pairing an integer MacroNumber
 * with a double MacroData.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class MacroAllXmlOutput : BaseXmlOutput
    {

        /// <summary>
        /// Each item is its own Macro element directly under CNC, with no wrapper element around
        /// the list.
        /// </summary>
        [XmlElement("Macro")]
        public List<Macro> MacroList { get; set; }

        public MacroAllXmlOutput()
        {
            MacroList = new List<Macro>();
        }

        public class Macro
        {
            [XmlElement(ElementName = "MacroNumber")]
            public int MacroNumber { get; set; }

            [XmlElement(ElementName = "MacroData")]
            public double MacroData { get; set; }
        }
    }
}
