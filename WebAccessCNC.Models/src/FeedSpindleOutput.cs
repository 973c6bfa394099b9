namespace WebAccessCNC
{
    /// <summary>
    /// 取得進給/主軸的程式指令值與實際值 API 輸出
    /// </summary>
    public class FeedSpindleOutput : BaseAPIOutput
    {
        /// <summary>
        ///  快速率回傳值
        /// </summary>
        public double OvFeed { get; set; }

        /// <summary>
        ///  主軸倍率
        /// </summary>
        public double OvSpindle { get; set; }

        /// <summary>
        ///  實際進給
        /// </summary>
        public double ActFeed { get; set; }

        /// <summary>
        ///  實際主軸轉速		
        /// </summary>
        public double ActSpindle { get; set; }

        public FeedSpindleOutput()
        {
        }
    }
}
