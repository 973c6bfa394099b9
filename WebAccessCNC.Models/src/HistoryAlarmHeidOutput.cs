/*
 * Reply carrying past alarm records. Each record has a number, group, class, message, description
 * and date. The nested record's constructor starts the number at 0 and every text field empty. The
 * outer constructor starts the list empty, and BaseAPIOutput sets Result to false.
 */
using System.Collections.Generic;

namespace WebAccessCNC
{
    public class HistoryAlarmHeidOutput : BaseAPIOutput
    {
        public class HistoryHeidAlarmData
        {
            /// <summary>
            /// ErrNumber - 錯誤號碼
            /// </summary>
            public int ErrNumber { get; set; }

            /// <summary>
            /// ErrGroup - 錯誤群組
            /// </summary>
            public string ErrGroup { get; set; }

            /// <summary>
            /// ErrClass - 錯誤分類
            /// </summary>
            public string ErrClass { get; set; }

            /// <summary>
            /// Message text is kept apart from ErrDescription; both start empty.
            /// </summary>
            public string ErrMsg { get; set; }
            
            /// <summary>
            /// ErrDescription - 錯誤描述
            /// </summary>
            public string ErrDescription { get; set; }

            /// <summary>
            /// The date is plain text, so no date parsing or format check happens here.
            /// </summary>
            public string ErrDate { get; set; }

            public HistoryHeidAlarmData()
            {
                this.ErrNumber = 0;
                this.ErrGroup = string.Empty;
                this.ErrClass = string.Empty;
                this.ErrMsg = string.Empty;
                this.ErrDescription = string.Empty;
                this.ErrDate = string.Empty;
            }
        }

        public List<HistoryHeidAlarmData> AlmHisDataList{ get; set; }

        /// <summary>
        /// Starts the list empty, so a new reply never holds a null list.
        /// </summary>
        public HistoryAlarmHeidOutput()
        {
            AlmHisDataList = new List<HistoryHeidAlarmData>();
        }
    }
}
