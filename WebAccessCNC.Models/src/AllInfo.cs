namespace WebAccessCNC
{
    /// <summary>
    /// AllHeid 取得所有參數 API 輸入。
    /// </summary>
    public class AllHeidInfoInput : BaseAPIInput
    {
        public AllHeidInfoInput()
        {
        }
    }

    /// <summary>
    /// AllHeid 取得所有參數 API 輸出。
    /// </summary>
    public class AllHeidInfoOutput : BaseAPIOutput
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

        /// <summary>
        /// GetCurrentMainProg- 取得目前主程式名稱。
        /// </summary>
        public string MainProg { get; set; }

        /// <summary>
        /// GetCurrentRunningProg - 取得目前執行的程式名稱。
        /// </summary>
        public string CurProg { get; set; }

        /// <summary>
        /// GetCurrentSeqnum -取得目前的程式 n-code。
        /// </summary>
        public int CurSeq { get; set; }

        /// <summary>
        /// GetRunMode - 機台模式。
        /// </summary>
        public string Mode { get; set; }

        /// <summary>
        /// GetRunStatus - 執行狀態。
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// GetCurrentAlarm- 報警狀態。
        /// </summary>
        public string Alarm { get; set; }

        /// <summary>
        /// GetEmg - 機台緊急停止信號。
        /// </summary>
        public string Emg { get; set; }

        /// <summary>
        /// GetMotion - 移動中狀態。
        /// </summary>
        public string Motion { get; set; }

        /// <summary>
        /// GetAbs - 軸機械絕對坐標值。
        /// </summary>
        public double[] Abs { get; set; }

        /// <summary>
        /// GetMach - 軸機械坐標值。
        /// </summary>
        public double[] Mach { get; set; }

        /// <summary>
        /// GetRel - 軸相對坐標值。
        /// </summary>
        public double[] Rel { get; set; }

        /// <summary>
        /// GetDist - 軸剩余移動距離。
        /// </summary>
        public double[] Dist { get; set; }

        /// <summary>
        /// GetGCode（GCode 資料紀錄）
        /// </summary>
        public string[] Gdata { get; set; }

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
        public int FCode { get;set; }

        /// <summary>
        /// GetCode - 主軸轉速（S code）。
        /// </summary>
        public int SCode { get; set; }

        /// <summary>
        /// 快速率回傳值
        /// </summary>
        public double OvFeed { get; set; }

        /// <summary>
        /// 主軸倍率
        /// </summary>
        public double OvSpindle { get; set; }

        /// <summary>
        /// 實際進給
        /// </summary>
        public double ActFeed { get; set; }

        /// <summary>
        /// 實際主軸轉速
        /// </summary>
        public double ActSpindle { get; set; }

        /// <summary>
        /// 機器運轉時間
        /// </summary>
        public int MachRunHour { get; set; }

        /// <summary>
        /// 機器運轉時間
        /// </summary>
        public int MachRunMinute { get; set; }

        /// <summary>
        /// 機器上電時間
        /// </summary>
        public int MachUpHour { get; set; }

        /// <summary>
        /// 機器上電時間
        /// </summary>
        public int MachUpMinute { get; set; }

        /// <summary>
        /// NC 上電時間
        /// </summary>
        public int NcUpHour { get; set; }

        /// <summary>
        /// NC 上電時間
        /// </summary>
        public int NcUpMinute { get; set; }

        /// <summary>
        /// 主軸運轉時間
        /// </summary>
        public int SpindleRunHour { get; set; }

        /// <summary>
        /// 主軸運轉時間
        /// </summary>
        public int SpindleRunMinute { get; set; }

        /// <summary>
        /// 當前工件數
        /// </summary>
        public int PartCount { get; set; }

        /// <summary>
        /// 總工件數
        /// </summary>
        public int PartTotal { get; set; }

        /// <summary>
        /// 需要工件數
        /// </summary>
        public int PartRequired { get; set; }

    }
}
