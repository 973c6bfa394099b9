/*
 * Maps the GET_WORK_COORD_TITLE reply. Each Work element under the CNC root becomes one
 * WorkCoordTitle holding its Title text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class WorkCoordTitleXmlOutput : BaseXmlOutput
    {
        [XmlElement("Work")]
        public List<WorkCoordTitle> TitleList { get; set; }

        public WorkCoordTitleXmlOutput() : base()
        {
            TitleList = new List<WorkCoordTitle>();
        }

        public class WorkCoordTitle
        {
            [XmlElement("Title")]
            public string Title { get; set; }

            /// <summary>
            /// Title starts empty, so a Work element without a Title child reads as an empty
            /// string.
            /// </summary>
            public WorkCoordTitle()
            {
                Title = string.Empty;
            }
        }
    }
}
