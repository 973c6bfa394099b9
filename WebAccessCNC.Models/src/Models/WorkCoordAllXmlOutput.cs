/*
 * Holds the GET_WORK_COORD_ALL reply as a list of coordinate set names and a list of
 * axis-name-to-value maps.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class WorkCoordAllXmlOutput : BaseXmlOutput
    {
        /// <summary>
        /// Without XmlElement, XmlSerializer expects a CoordNameList wrapper holding string child
        /// elements.
        /// </summary>
        public List<string> CoordNameList { get; set; }
        /// <summary>
        /// XmlIgnore is needed because XmlSerializer cannot handle Dictionary; deserializing leaves
        /// this list empty.
        /// </summary>
        [XmlIgnore]
        public List<Dictionary<string, double>> WorkDataList { get; set; }

        public WorkCoordAllXmlOutput() : base()
        {
            CoordNameList = new List<string>();
            WorkDataList = new List<Dictionary<string, double>>();
        }

        public class WorkData
        {
            public string CoordName { get; set; }
            public double Axis1 { get; set; }
            public double Axis2 { get; set; }
            public double Axis3 { get; set; }

            /// <summary>
            /// Sets nothing, so CoordName stays null and the three axes stay 0.0 until assigned.
            /// </summary>
            public WorkData()
            {

            }
        }
    }
}
