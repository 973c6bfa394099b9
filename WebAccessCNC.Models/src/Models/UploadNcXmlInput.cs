/*
 * Builds the NC program upload request, choosing the API name from the program source. It carries
 * the folder path, program name and program text in a Para element.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class UploadNcXmlInput : BaseXmlInput
    {
        [XmlElement("Para")]
        public XmlInputPara Para { get; set; }

        /// <summary>
        /// Sets no API name, so API keeps the value BaseXmlInput gives it.
        /// </summary>
        public UploadNcXmlInput() : base()
        {
            Para = new XmlInputPara();
        }

        /// <summary>
        /// Memory, and HMI through its shared value, selects UPLOAD_NC_MEM, and FTP selects
        /// UPLOAD_NC_FTP. Local, Disk and Machine, all value 1, set nothing.
        /// </summary>
        public UploadNcXmlInput(ProgramSource source) : base()
        {
            if (source == ProgramSource.Memory)
            {
                API = "UPLOAD_NC_MEM";
            }
            else if (source == ProgramSource.FTP)
            {
                API = "UPLOAD_NC_FTP";
            }
            Para = new XmlInputPara();
        }

        public class XmlInputPara
        {
            public string FolderPath { get; set; }
            public string NcName { get; set; }
            public string NcCode { get; set; }

            /// <summary>
            /// All three strings start empty, so unset fields are written as empty elements.
            /// </summary>
            public XmlInputPara()
            {
                FolderPath = string.Empty;
                NcName = string.Empty;
                NcCode = string.Empty;
            }
        }
    }
}
