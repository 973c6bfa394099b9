namespace WebAccessCNC
{
    /// <summary>
    /// 取得現在機台訊息資訊
    /// </summary>
    public class CurrentMessageInput : BaseAPIInput
    {
    }
}
