/*
 * Reports four durations, each split into hour, minute and second ints, for example 1 h 2 min 5 s
 * stored as 1, 2 and 5. Splitting the totals is left to the code that fills the object.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得時間資訊 API 輸出
    /// </summary>
    public class TimeOutput : BaseAPIOutput
    {
        public int PowerHour { get; set; }

        public int PowerMinute { get; set; }

        public int PowerSecond { get; set; }

        public int CuttingHour { get; set; }

        public int CuttingMinute { get; set; }

        public int CuttingSecond { get; set; }

        public int CycleHour { get; set; }

        public int CycleMinute { get; set; }

        public int CycleSecond { get; set; }

        public int OperationHour { get; set; }

        public int OperationMinute { get; set; }

        public int OperationSecond { get; set; }
    }
}
