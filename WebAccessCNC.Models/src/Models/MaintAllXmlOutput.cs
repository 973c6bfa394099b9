/*
 * Models an output under a CNC root that lists Maint items, each with a name, double use and life
 * times, a PLC node and supplier contact strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class MaintAllXmlOutput : BaseXmlOutput
    {
        /// <summary>
        /// Each entry is written as its own MaintData element directly under CNC, with no wrapper
        /// element around the list.
        /// </summary>
        [XmlElement("MaintData")]
        public List<MaintData> MaintDataList { get; set; }

        public MaintAllXmlOutput()
        {
            MaintDataList = new List<MaintData>();
        }
    }

    public class MaintData
    {
        public string ItemName { get; set; }

        public double UseTime { get; set; }

        public double LifeTime { get; set; }

        public string PlcNode { get; set; }

        public string Spec { get; set; }

        public string Supplier { get; set; }

        public string Contact { get; set; }

        public string Telephone { get; set; }

        /// <summary>
        /// Strings start empty rather than null, so a new item writes every element, blank or not,
        /// instead of leaving any out.
        /// </summary>
        public MaintData()
        {
            ItemName = string.Empty;
            UseTime = 0;
            LifeTime = 0;
            PlcNode = string.Empty;
            Spec = string.Empty;
            Supplier = string.Empty;
            Contact = string.Empty;
            Telephone = string.Empty;
        }

    }
}
