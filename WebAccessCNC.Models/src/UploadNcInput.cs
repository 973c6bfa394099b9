namespace WebAccessCNC
{
    /// <summary>
    /// 上下傳NC檔/開啟機台NC檔輸入
    /// </summary>
    public class UploadNcInput : BaseAPIInput
    {
        /// <summary>
        /// 檔案路徑
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 檔名
        /// </summary>
        public string FileName { get; set; }

        public UploadNcInput()
        {

        }
    }
}
