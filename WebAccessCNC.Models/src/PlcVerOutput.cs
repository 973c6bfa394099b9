namespace WebAccessCNC
{
    /// <summary>
    /// 取得PLC版本 API 輸出
    /// </summary>
    public class PlcVerOutput : BaseAPIOutput
    {
        public string Version { get; set; }

        public string Date { get; set; }

        public string Designed { get; set; }
    }
}
