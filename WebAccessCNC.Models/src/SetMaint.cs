namespace WebAccessCNC
{
    /// <summary>
    /// 設定保養資料 API 輸入
    /// </summary>
    public class SetMaintInput : AddMaintSingleInput
    {
        public string OriginalItemName { get; set; }
    }

    /// <summary>
    /// 設定保養資料 API 輸出
    /// </summary>
    public class SetMaintOutput : BaseAPIOutput
    {

    }
}
