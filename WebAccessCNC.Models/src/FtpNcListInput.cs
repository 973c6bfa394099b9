namespace WebAccessCNC
{
    /// <summary>
    /// 取得機台上檔名列表Input
    /// </summary>
    public class FtpNcListInput : BaseAPIInput
    {
    }
}
