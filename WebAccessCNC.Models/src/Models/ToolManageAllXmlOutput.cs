/*
 * Maps the GET_TOOLMANAGE_ALL2 reply. Each ToolData element under the CNC root becomes one
 * ToolManageData holding the tool number and type, life and count figures, feed rate and spindle
 * speed, materials, diameter and length, and supplier details.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class ToolManageAllXmlOutput : BaseXmlOutput
    {
        /// <summary>
        /// The entries sit directly under the root, one ToolData element each, with no wrapping
        /// list element.
        /// </summary>
        [XmlElement("ToolData")]
        public List<ToolManageData> ToolDataList { get; set; }

        public ToolManageAllXmlOutput() : base()
        {
            ToolDataList = new List<ToolManageData>();
        }
    }

    /// <summary>
    /// Declared at namespace level, so it is named without an outer class; each child element takes
    /// its property's name.
    /// </summary>
    public class ToolManageData
    {
        public int ToolNo { get; set; }
        public string ToolType { get; set; }
        public double CycleTime { get; set; }
        public double LifeTime { get; set; }
        public int PartCount { get; set; }
        public int LifePartCount { get; set; }
        public int FeedRate { get; set; }
        public int SpindleSpeed { get; set; }
        public string WorkMaterial { get; set; }
        public string ToolMaterial { get; set; }
        public double Diameter { get; set; }
        public double ToolLength { get; set; }
        public string Supplier { get; set; }
        public string Contact { get; set; }
        public string Telephone { get; set; }

        /// <summary>
        /// Strings start empty and numbers at 0, so fields the reply omits keep these values
        /// instead of null.
        /// </summary>
        public ToolManageData()
        {
            ToolNo = 0;
            ToolType = string.Empty;
            CycleTime = 0.0;
            LifeTime = 0.0;
            PartCount = 0;
            LifePartCount = 0;
            FeedRate = 0;
            SpindleSpeed = 0;
            WorkMaterial = string.Empty;
            ToolMaterial = string.Empty;
            Diameter = 0.0;
            ToolLength = 0.0;
            Supplier = string.Empty;
            Contact = string.Empty;
            Telephone = string.Empty;
        }
    }
}
