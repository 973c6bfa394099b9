namespace WebAccessCNC
{
    /// <summary>
    /// 刪除機台檔Input
    /// </summary>
    public class DeleteNcInput : BaseAPIInput
    {
        /// <summary>
        /// 檔案路徑
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 檔名
        /// </summary>
        public string FileName { get; set; }

        public DeleteNcInput()
        {

        }
    }
}
