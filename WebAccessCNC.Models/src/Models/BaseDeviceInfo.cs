/*
 * Holds one device listed or found by discovery; brand types derive from it and set Manufacturer
 * in their constructors.
 */
namespace WebAccessCNC.Models
{
    /// <summary>
    /// 各廠牌搜尋結果裝置資訊的母類別
    /// </summary>
    public class BaseDeviceInfo
    {
        public string DeviceName { get; set; }

        public string DeviceIP { get; set; }

        public int DevicePort { get; set; }

        public string Manufacturer { get; set; }

        public bool IsExist { get; set; }

        public bool IsConflict { get; set; }

        /// <summary>
        /// Strings start empty rather than null; DevicePort stays 0 and both flags stay false until
        /// set.
        /// </summary>
        public BaseDeviceInfo()
        {
            DeviceName = string.Empty;
            DeviceIP = string.Empty;
            Manufacturer = string.Empty;
        }
    }
}
