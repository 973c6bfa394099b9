/*
 * Maps the GET_TOOL_TITLE reply. Each Tool element under the CNC root becomes a ToolTitle holding
 * its Title text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class ToolTitleXmlOutput : BaseXmlOutput
    {
        [XmlElement("Tool")]
        public List<ToolTitle> TitleList { get; set; }

        public ToolTitleXmlOutput() : base()
        {
            TitleList = new List<ToolTitle>();
        }

        public class ToolTitle
        {
            [XmlElement("Title")]
            public string Title { get; set; }

            /// <summary>
            /// Title starts empty, so a Tool element without a Title child reads as an empty
            /// string.
            /// </summary>
            public ToolTitle()
            {
                Title = string.Empty;
            }
        }
    }
}
