/*
 * Output under a CNC root that lists titles as repeated Pocket elements, each wrapping one Title
 * string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class PocketTitleXmlOutput : BaseXmlOutput
    {
        [XmlElement(ElementName = "Pocket")]
        public List<PocketTitle> TitleList { get; set; }

        public PocketTitleXmlOutput()
        {
            TitleList = new List<PocketTitle>();
        }

        public class PocketTitle
        {
            [XmlElement(ElementName = "Title")]
            public string Title { get; set; }

            public PocketTitle()
            {
                // Empty by default, so a new entry writes a blank Title child rather than leaving
                // it out.
                Title = string.Empty;
            }
        }
    }
}
