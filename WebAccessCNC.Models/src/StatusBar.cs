/*
 * Defines one machine's status bar row and two outputs: a list for all machines and a single Bar
 * for one machine. Both constructors create their member, so a new output never holds null.
 */
using System.Collections.Generic;

namespace WebAccessCNC
{
    /// <summary>
    /// 狀態列資料(一台機台)
    /// </summary>
    public class StatusBar
    {
        /// <summary>
        /// Tells which machine a row belongs to within StatusBarList.
        /// </summary>
        public int DeviceId { get; set; }

        public string MainProg { get; set; }

        public string CurProg { get; set; }

        public int CurSeq { get; set; }

        public string Mode { get; set; }

        public string Status { get; set; }

        public string Alarm { get; set; }

        public string Emg { get; set; }

        public int PartCount { get; set; }

        public double AvailToday { get; set; }

        public int ConnStatus { get; set; }
    }

    /// <summary>
    /// 取得所有機台狀態列 API 輸出
    /// </summary>
    public class StatusBarListOutput : BaseAPIOutput
    {
        public List<StatusBar> StatusBarList { get; set; }

        public StatusBarListOutput()
        {
            StatusBarList = new List<StatusBar>();
        }
    }

    /// <summary>
    /// 取得單一機台狀態列 API 輸出
    /// </summary>
    public class StatusBarOutput : BaseAPIOutput
    {
        public StatusBar Bar { get; set; }

        public StatusBarOutput()
        {
            Bar = new StatusBar();
        }
    }
}
