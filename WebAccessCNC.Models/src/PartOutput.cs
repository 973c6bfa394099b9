namespace WebAccessCNC
{
    /// <summary>
    /// 取得工件數 API 輸出
    /// </summary>
    public class PartOutput : BaseAPIOutput
    {
        public int PartCount { get; set; }

        public int PartTotal { get; set; }

        public int PartRequired { get; set; }
    }
}
