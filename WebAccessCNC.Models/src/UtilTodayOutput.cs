/*
 * Reports today's totals for one machine; the four state totals are doubles, not the hour, minute
 * and second ints of UtilSingleOutput.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得今日使用率 API 輸出
    /// </summary>
    public class UtilTodayOutput : BaseAPIOutput
    {
        public string MachineName { get; set; }

        public int PartTotal { get; set; }

        public int CycleTotal { get; set; }

        public double BusyTotal { get; set; }

        public double IdleTotal { get; set; }

        public double AlarmTotal { get; set; }

        public double OffTotal { get; set; }
    }
}
