/*
 * Defines the input for one machine's utilization over a time range and the matching output. The
 * output holds part and cycle totals, busy, idle, alarm and off durations split into hours,
 * minutes and seconds, and a list of UtilListData entries.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 單一機台使用率 API 輸入
    /// </summary>
    public class UtilSingleInput : BaseAPIInput
    {
        /// <summary>
        /// Both bounds are plain strings; no date format is checked here.
        /// </summary>
        public string StartDateTime { get; set; }

        public string EndDateTime { get; set; }
    }

    /// <summary>
    /// 單一機台使用率 API 輸出
    /// </summary>
    public class UtilSingleOutput : BaseAPIOutput
    {
        public int PartTotal { get; set; }

        public int CycleTotal { get; set; }

        public int BusyHour { get; set; }

        public int BusyMinute { get; set; }

        public int BusySecond { get; set; }

        public int IdleHour { get; set; }

        public int IdleMinute { get; set; }

        public int IdleSecond { get; set; }

        public int AlarmHour { get; set; }

        public int AlarmMinute { get; set; }

        public int AlarmSecond { get; set; }

        public int OffHour { get; set; }

        public int OffMinute { get; set; }

        public int OffSecond { get; set; }

        public List<UtilListData> UtilList { get; set; }

        /// <summary>
        /// UtilList starts empty so it is never null.
        /// </summary>
        public UtilSingleOutput()
        {
            UtilList = new List<UtilListData>();
        }
    }
}
