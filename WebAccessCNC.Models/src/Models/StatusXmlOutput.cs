/*
 * Maps the GET_STATUS reply into main and current program names, the current sequence number, and
 * mode, status, alarm and emergency texts.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class StatusXmlOutput : BaseXmlOutput
    {
        public string MainProg { get; set; }
        public string CurProg { get; set; }
        /// <summary>
        /// This is an int, so non-numeric text in CurSeq makes XmlSerializer throw during
        /// deserialization.
        /// </summary>
        public int CurSeq { get; set; }
        public string Mode { get; set; }        // 操作模式
        public string CncStatus { get; set; }   // 機台狀態
        public string Alarm { get; set; }
        public string Emg { get; set; }

        /// <summary>
        /// Strings start empty rather than null, so elements the reply omits read as empty strings.
        /// </summary>
        public StatusXmlOutput() : base()
        {
            MainProg = string.Empty;
            CurProg = string.Empty;
            CurSeq = 0;
            Mode = string.Empty;
            CncStatus = string.Empty;
            Alarm = string.Empty;
            Emg = string.Empty;
        }
    }
}
