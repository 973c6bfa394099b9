namespace WebAccessCNC
{
    /// <summary>
    /// 設定刀庫資料 API 輸入
    /// </summary>
    public class SetPocketDataInput : BaseAPIInput
    {
        public string[] PocketData { get; set; }
    }

    /// <summary>
    /// 設定刀庫資料 API 輸出
    /// </summary>
    public class SetPocketDataOutput : BaseAPIOutput
    {

    }
}
