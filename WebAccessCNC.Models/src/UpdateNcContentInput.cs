namespace WebAccessCNC
{
    /// <summary>
    /// 寫入NC檔內容
    /// </summary>
    public class UpdateNcContentInput : BaseAPIInput
    {
        /// <summary>
        /// 檔案路徑
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 檔名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 檔案內容
        /// </summary>
        public string Content { get; set; }
        public UpdateNcContentInput()
        {

        }
    }
}
