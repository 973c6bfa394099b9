/*
 * Builds the SET_WORK_COORD_SINGLE request, which holds a coordinate set name and axis values
 * keyed by name inside a Para element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class SetWorkCoordSingleXmlInput : BaseXmlInput
    {
        [XmlElement("Para")]
        public ParaElement Para;

        public SetWorkCoordSingleXmlInput()
        {
            API = "SET_WORK_COORD_SINGLE";
            Para = new ParaElement();
        }

        public class ParaElement
        {
            /// <summary>
            /// Both properties are XmlIgnore, so XmlSerializer writes an empty Para and never fills
            /// them back in; without the attribute, the Dictionary would stop XmlSerializer from
            /// handling the type.
            /// </summary>
            [XmlIgnore]
            public string CoordName { get; set; }

            [XmlIgnore]
            public Dictionary<string, double> WorkData { get; set; }

            public ParaElement()
            {
                CoordName = string.Empty;
                WorkData = new Dictionary<string, double>();
            }
        }
    }
}
