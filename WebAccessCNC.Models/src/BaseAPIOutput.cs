namespace WebAccessCNC
{
    // API 輸出的基本父類別
    public class BaseAPIOutput
    {
        /// <summary>
        /// true：成功
        /// false：失敗
        /// </summary>
        public bool Result { get; set; }
        /// <summary>
        /// 0：成功
        /// (0 以上)：失敗
        /// </summary>
        public int ErrorCode { get; set; }
        public string SysMsg { get; set; }
        public string Stack { get; set; }

        public BaseAPIOutput()
        {
            this.Result = false; // 預設值為失敗
            this.SysMsg = string.Empty;
            this.Stack = string.Empty;
        }
    }
}
