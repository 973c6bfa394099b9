namespace WebAccessCNC
{
    /// <summary>
    /// 設定刀具管理資料 API 輸入
    /// </summary>
    public class SetToolManageInput : AddToolSingleInput
    {
        public int OriginalToolNo { get; set; }
    }

    /// <summary>
    /// 設定刀具管理資料 API 輸出
    /// </summary>
    public class SetToolManageOutput : BaseAPIOutput
    {

    }
}
