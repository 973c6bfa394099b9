namespace WebAccessCNC
{
    /// <summary>
    /// 設定刀具補正 API 輸入
    /// </summary>
    public class SetOffsetInput : BaseAPIInput
    {
        public int OfNumber { get; set; }

        public double[] Data { get; set; }
    }

    /// <summary>
    /// 設定刀具補正 API 輸出
    /// </summary>
    public class SetOffsetOutput : BaseAPIOutput
    {

    }
}
