namespace WebAccessCNC
{
    /// <summary>
    /// 設定刀具管理資料 API 輸入
    /// </summary>
    public class SetToolManageInput : BaseAPIInput
    {
        public int OriginalToolNo { get; set; }

        public int ToolNo { get; set; }

        public string ToolType { get; set; }

        public double CycleTime { get; set; }

        public double LifeTime { get; set; }

        public int PartCount { get; set; }

        public int LifePartCount { get; set; }

        public int FeedRate { get; set; }

        public int SpindleSpeed { get; set; }

        public string WorkMaterial { get; set; }

        public string ToolMaterial { get; set; }

        public double Diameter { get; set; }

        public double ToolLength { get; set; }

        public string Supplier { get; set; }

        public string Contact { get; set; }

        public string Telephone { get; set; }
    }

    /// <summary>
    /// 設定刀具管理資料 API 輸出
    /// </summary>
    public class SetToolManageOutput : BaseAPIOutput
    {

    }
}
