namespace WebAccessCNC
{
    /// <summary>
    /// 取得基準運轉值 API 輸出
    /// </summary>
    public class PresetDataOutput : BaseAPIOutput
    {
        public string[] Title { get; set; }

        public string[][] PresetData { get; set; }
    }
}
