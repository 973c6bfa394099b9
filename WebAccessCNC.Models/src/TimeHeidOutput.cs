/*
 * Reports four durations, each split into whole hours and minutes as separate ints; unlike
 * TimeOutput, it has no seconds.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得時間資訊(Heid) API 輸出
    /// </summary>
    public class TimeHeidOutput : BaseAPIOutput
    {
        public int MachRunHour { get; set; }

        public int MachRunMinute { get; set; }

        public int MachUpHour { get; set; }

        public int MachUpMinute { get; set; }

        public int NcUpHour { get; set; }

        public int NcUpMinute { get; set; }

        public int SpindleRunHour { get; set; }

        public int SpindleRunMinute { get; set; }
    }
}
