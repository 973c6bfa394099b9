namespace WebAccessCNC
{
    /// <summary>
    /// 取得NC檔內容Input
    /// </summary>
    public class GetNcContentInput : BaseAPIInput
    {
        /// <summary>
        /// 檔案路徑
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 檔名
        /// </summary>
        public string FileName { get; set; }

        public GetNcContentInput()
        {

        }
    }
}
