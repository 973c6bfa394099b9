/*
 * Reply for current alarms, holding a flag and a list of records, each with class, code and
 * message text.
 */
using System.Collections.Generic;

namespace WebAccessCNC
{
    /// <summary>
    /// 取得現在機台報警資訊 API 輸出
    /// </summary>
    public class CurrentAlarmOutput : BaseAPIOutput
    {
        public class CurrentAlarmData
        {
            public string AlmClass { get; set; }
            public string AlmCode { get; set; }
            public string AlmMsg{ get; set; }

            /// <summary>
            /// Starts each text field empty, so a record is never null-valued.
            /// </summary>
            public CurrentAlarmData()
            {
                this.AlmClass = string.Empty;
                this.AlmCode = string.Empty;
                this.AlmMsg = string.Empty;
            }
        }

        public bool IsAlarm{ get; set; }
        public List<CurrentAlarmData> AlmDataList{ get; set; }

        /// <summary>
        /// Starts the list empty, so a new reply never holds a null list.
        /// </summary>
        public CurrentAlarmOutput()
        {
            AlmDataList = new List<CurrentAlarmData>();
        }

    }
}
