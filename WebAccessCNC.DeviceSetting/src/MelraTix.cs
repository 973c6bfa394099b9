/*
 * XML model of the device catalog: a root of CNC entries, each with type, value and defaultPort
 * attributes and nested Controller entries with a name and value. FrmDevice fills its type box
 * from CNCList, then its controller box and port from the chosen CNC.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.DeviceSetting
{
    [XmlRoot]
    public class MelraTix
    {
        [XmlElement("CNC")]
        public List<CNC> CNCList { get; set; }

        /// <summary>
        /// The constructors create the lists, so a missing element yields an empty list rather than
        /// null.
        /// </summary>
        public MelraTix()
        {
            CNCList = new List<CNC>();
        }
    }

    public class CNC
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }

        [XmlAttribute("defaultPort")]
        public int DefaultPort { get; set; }

        [XmlElement("Controller")]
        public List<Controller> ControllerList { get; set; }

        public CNC()
        {
            this.ControllerList = new List<Controller>();
        }
    }

    public class Controller
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }

}
