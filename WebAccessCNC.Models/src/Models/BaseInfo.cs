/*
 * Holds one candidate device entered for discovery; its name and IP are checked before use.
 */
namespace WebAccessCNC.Models
{
    /// <summary>
    /// 各廠牌搜尋輸入資訊的母類別
    /// </summary>
    public class BaseInfo
    {
        public string DeviceName { get; set; }

        public string IP { get; set; }

        public int Port { get; set; }
    }
}
