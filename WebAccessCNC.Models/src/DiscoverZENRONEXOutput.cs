using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 搜索 ZENRONEX 機台 API 輸出
    /// </summary>
    public class DiscoverZENRONEXOutput : BaseAPIOutput
    {
        /// <summary>
        /// 搜尋所得的機台清單
        /// </summary>
        public List<ZENRONEXDeviceInfo> DeviceInfoList { get; set; }

        public DiscoverZENRONEXOutput()
        {
            DeviceInfoList = new List<ZENRONEXDeviceInfo>();
        }
    }
}
