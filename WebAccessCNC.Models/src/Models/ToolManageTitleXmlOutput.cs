/*
 * Maps the GET_TOOLMANAGE_TITLE2 reply: one Title element whose repeated Name children fill
 * NameList in document order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class ToolManageTitleXmlOutput : BaseXmlOutput
    {
        [XmlElement("Title")]
        public ToolManageTitle Title { get; set; }

        public ToolManageTitleXmlOutput() : base()
        {
            Title = new ToolManageTitle();
        }

        public class ToolManageTitle
        {
            [XmlElement("Name")]
            public List<string> NameList { get; set; }

            /// <summary>
            /// Starts empty, so a Title with no Name children yields Count 0 rather than null.
            /// </summary>
            public ToolManageTitle()
            {
                NameList = new List<string>();
            }
        }
    }
}
