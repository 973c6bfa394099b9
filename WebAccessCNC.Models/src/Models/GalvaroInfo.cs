namespace WebAccessCNC.Models
{
    /// <summary>
    /// 表示 Galvaro 相關專屬之資訊封裝
    /// </summary>
    public class GalvaroInfo : BaseInfo
    {
    }

    /// <summary>
    /// 表示Galvaro裝置專用的Info
    /// </summary>
    public class GalvaroDeviceInfo : BaseDeviceInfo
    {
        public GalvaroDeviceInfo()
        {
            Manufacturer = "Galvaro";
        }
    }
}
