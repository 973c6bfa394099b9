/*
 * Output under a CNC root with a single Title element that holds a run of Name strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class MaintTitleXmlOutput : BaseXmlOutput
    {
        [XmlElement(ElementName = "Title")]
        public MaintainTitle Title { get; set; }

        public MaintTitleXmlOutput()
        {
            Title = new MaintainTitle();
        }

        public class MaintainTitle
        {
            /// <summary>
            /// Names a and b appear as two Name elements side by side inside Title, with no further
            /// wrapper.
            /// </summary>
            [XmlElement("Name")]
            public List<string> NameList { get; set; }

            public MaintainTitle()
            {
                NameList = new List<string>();
            }
        }
    }
}
