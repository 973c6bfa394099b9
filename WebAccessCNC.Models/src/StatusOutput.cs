/*
 * Carries program, mode, status, alarm and emergency strings for one machine; CurSeq is its only
 * numeric field.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得狀態資訊 API 輸出
    /// </summary>
    public class StatusOutput : BaseAPIOutput
    {
        public string MainProg { get; set; }

        public string CurProg { get; set; }

        public int CurSeq { get; set; }

        public string Mode { get; set; }

        public string Status { get; set; }

        public string Alarm { get; set; }

        public string Emg { get; set; }
    }
}
