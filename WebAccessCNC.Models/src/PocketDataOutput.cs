namespace WebAccessCNC
{
    /// <summary>
    /// 取得刀庫資料 API 輸出
    /// </summary>
    public class PocketDataOutput : BaseAPIOutput
    {
        public string[] Title { get; set; }

        public string[][] PocketData { get; set; }
    }
}
