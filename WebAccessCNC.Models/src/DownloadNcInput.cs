namespace WebAccessCNC
{
    /// <summary>
    /// 下載程式檔 API 輸入
    /// </summary>
    public class DownloadNcInput : BaseAPIInput
    {
        public string Path { get; set; }

        public string FileName { get; set; }
    }
}
