/*
 * Holds the GET_TOOL_DATA reply as a list of string-to-string maps.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class ToolDataXmlOutput : BaseXmlOutput
    {
        /// <summary>
        /// XmlIgnore keeps XmlSerializer away from this field, so deserializing leaves it an empty
        /// list.
        /// </summary>
        [XmlIgnore]
        public List<Dictionary<string, string>> ToolDataList;

        public ToolDataXmlOutput() : base()
        {
            ToolDataList = new List<Dictionary<string, string>>();
        }
    }
}
