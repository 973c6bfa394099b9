namespace WebAccessCNC
{
    /// <summary>
    /// 設定保養資料 API 輸入
    /// </summary>
    public class SetMaintInput : BaseAPIInput
    {
        public string OriginalItemName { get; set; }

        public string ItemName { get; set; }

        public double UseTime { get; set; }

        public double LifeTime { get; set; }

        public string PlcNode { get; set; }

        public string Spec { get; set; }

        public string Supplier { get; set; }

        public string Contact { get; set; }

        public string Telephone { get; set; }
    }

    /// <summary>
    /// 設定保養資料 API 輸出
    /// </summary>
    public class SetMaintOutput : BaseAPIOutput
    {

    }
}
