namespace WebAccessCNC
{
    /// <summary>
    ///  取得其他資訊
    /// </summary>
    public class OtherCodeOutput : BaseAPIOutput
    {
        /// <summary>
        /// GetCode - 目前刀偏号（H code）。
        /// </summary>
        public int HCode { get; set; }

        /// <summary>
        /// GetCode - 目前刀補號（D code）。
        /// </summary>
        public int DCode { get; set; }

        /// <summary>
        /// GetCode - 目前換刀號（T code）。
        /// </summary>
        public int TCode { get; set; }

        /// <summary>
        /// GetCode - 目前M 指令號碼。
        /// </summary>
        public int MCode { get; set; }

        /// <summary>
        /// GetCode - 第2 輔助功能（B code）。
        /// </summary>
        public int BCode { get; set; }

        /// <summary>
        /// GetCode - 進給速度（F code）。
        /// </summary>
        public int FCode { get; set; }

        /// <summary>
        /// GetCode - 主軸轉速（S code）。
        /// </summary>
        public int SCode { get; set; }

        public OtherCodeOutput()
        {
            
        }
    }
}
