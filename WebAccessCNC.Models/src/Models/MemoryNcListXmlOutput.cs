/*
 * Output under a CNC root that lists NC entries as repeated NcList elements, each holding text
 * fields and a Size stored internally as an optional integer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class MemoryNcListXmlOutput : BaseXmlOutput
    {
        [XmlElement("NcList")]
        public List<MemoryNcData> NcList { get; set; }

        public MemoryNcListXmlOutput()
        {
            NcList = new List<MemoryNcData>();
        }
    }

    public class MemoryNcData
    {
        private int? _size;

        public string NcName { get; set; }

        public string Size
        {
            get { return _size.HasValue ? _size.ToString() : string.Empty; }
            // An empty or null value clears the size, and any other text must parse as an int, so
            // "1024" stores 1024, " 12 " reads back as "12", and "abc" throws and fails
            // deserialization.
            set { _size = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value); }
        }

        [XmlElement("DateTime")]
        public string LastWriteTime { get; set; }

        public string Remark { get; set; }

        public string FD { get; set; }

        public MemoryNcData()
        {
            NcName = string.Empty;
            Size = string.Empty;
            LastWriteTime = string.Empty;
            Remark = string.Empty;
            FD = string.Empty;
        }
    }
}
