namespace WebAccessCNC
{
    /// <summary>
    /// 設定工件座標 API 輸入
    /// </summary>
    public class SetWorkCoordSingleInput : BaseAPIInput
    {
        public string CoordName { get; set; }

        public double[] WorkData { get; set; }
    }

    /// <summary>
    /// 設定工件座標 API 輸出
    /// </summary>
    public class SetWorkCoordSingleOutput : BaseAPIOutput
    {

    }
}
