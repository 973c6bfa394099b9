/*
 * Reply for the current message with a flag, a short code and text; these start false, 0 and null.
 */
namespace WebAccessCNC
{
    /// <summary>
    ///  取得現在機台訊息資訊 API 輸出
    /// </summary>
    public class CurrentMessageOutput : BaseAPIOutput
    {
        public bool IsMsg{ get; set; }
        public short MsgCode{ get; set; }
        public string MsgText{ get; set; }
    }
}
