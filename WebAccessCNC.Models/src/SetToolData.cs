namespace WebAccessCNC
{
    /// <summary>
    /// 設定刀具資料 API 輸入
    /// </summary>
    public class SetToolDataInput : BaseAPIInput
    {
        public string[] ToolData { get; set; }
    }

    /// <summary>
    /// 設定刀具資料 API 輸出
    /// </summary>
    public class SetToolDataOutput : BaseAPIOutput
    {

    }
}
