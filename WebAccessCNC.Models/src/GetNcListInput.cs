namespace WebAccessCNC
{
    /// <summary>
    /// 取得程式列表 API 輸入
    /// </summary>
    public class GetNcListInput : BaseAPIInput
    {
        public string Path { get; set; }
    }
}
