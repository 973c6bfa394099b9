/*
 * Output under a CNC root that lists titles as repeated Offset elements, each wrapping a single
 * Title string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class OffsetTitleXmlOutput : BaseXmlOutput
    {
        [XmlElement(ElementName = "Offset")]
        public List<ToolOffsetTitle> TitleList { get; set; }

        public OffsetTitleXmlOutput()
        {
            TitleList = new List<ToolOffsetTitle>();
        }

        public class ToolOffsetTitle
        {
            [XmlElement(ElementName = "Title")]
            public string Title { get; set; }

            public ToolOffsetTitle()
            {
                // Starts empty, so a new entry writes an empty Title child rather than leaving the
                // element out.
                Title = string.Empty;
            }
        }
    }
}
