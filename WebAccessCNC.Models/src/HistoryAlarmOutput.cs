/*
 * Reply for alarm history, holding a list of records, each with class, code, date and message as
 * strings.
 */
using System.Collections.Generic;

namespace WebAccessCNC
{
    /// <summary>
    /// 取得歷史機台報警資訊
    /// </summary>
    public class HistoryAlarmOutput : BaseAPIOutput
    {
        public class HistoryAlarmData
        {
            public string AlmClass { get; set; }
            public string AlmCode { get; set; }
            public string AlmDate { get; set; }
            public string AlmMsg { get; set; }

            /// <summary>
            /// Starts all four text fields empty, including the date, which is kept as text.
            /// </summary>
            public HistoryAlarmData()
            {
                this.AlmClass = string.Empty;
                this.AlmCode = string.Empty;
                this.AlmDate = string.Empty;
                this.AlmMsg = string.Empty;
            }
        }

        public List<HistoryAlarmData> AlmHisDataList { get; set; }

        /// <summary>
        /// Starts the list empty, so a new reply never holds a null list.
        /// </summary>
        public HistoryAlarmOutput()
        {
            AlmHisDataList = new List<HistoryAlarmData>();
        }
    }
}
