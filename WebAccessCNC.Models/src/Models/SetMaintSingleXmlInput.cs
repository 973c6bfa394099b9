/*
 * Input under a CNC root whose Para element carries one full Maint item, with the same fields as
 * MaintData plus an Original_ItemName element.
 */
using System.Xml.Serialization;
namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class SetMaintSingleXmlInput : BaseXmlInput
    {
        [XmlElement("Para")]
        public ParaElement Para;

        public SetMaintSingleXmlInput()
        {
            API = "SET_MAINT_SINGLE";
            Para = new ParaElement();
        }
        public class ParaElement
        {
            /// <summary>
            /// The constructor leaves this null, and XmlSerializer leaves out null strings, so
            /// Original_ItemName is written only once a caller sets it.
            /// </summary>
            [XmlElement("Original_ItemName")]
            public string OriginalItemName { get; set; }
            /// <summary>
            /// 維護項目名稱
            /// </summary>
            public string ItemName { get; set; }

            public double UseTime { get; set; }

            public double LifeTime { get; set; }

            public string PlcNode { get; set; }

            public string Spec { get; set; }

            public string Supplier { get; set; }

            public string Contact { get; set; }

            public string Telephone { get; set; }

            public ParaElement()
            {
                // The remaining strings start empty, so a new input writes them as empty elements
                // rather than leaving them out.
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
}
