namespace WebAccessCNC
{
    /// <summary>
    /// 取得刀具資料 API 輸出
    /// </summary>
    public class ToolDataOutput : BaseAPIOutput
    {
        public string[] Title { get; set; }

        public string[][] ToolData { get; set; }
    }
}
