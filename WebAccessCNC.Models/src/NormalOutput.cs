namespace WebAccessCNC
{
    /// <summary>
    ///  取得基本資訊 API 輸出
    /// </summary>
    public class NormalOutput : BaseAPIOutput
    {
        /// <summary>
        /// GetNumberOfAxes -取得目前已被命令的軸數。
        /// </summary>
        public short Axes { get; set; }

        /// <summary>
        /// Type -取得 CNC 型號。
        /// </summary>
        public string CncType { get; set; }

        /// <summary>
        /// MaxAxes -取得支援的最大軸數。
        /// </summary>
        public short MaxAxes { get; set; }

        /// <summary>
        /// Series - 取得 CNC的系列。
        /// </summary>
        public string Series { get; set; }

        /// <summary>
        /// Version - 取得NC 版本(字串)。
        /// </summary>
        public string NcVer { get; set; }

        /// <summary>
        /// AxisStringName - 軸名字。
        /// </summary>
        public string[] AxisName { get; set; }

        public NormalOutput()
        {

        }
    }
}
