using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 搜索 高翔 機台 API 輸出
    /// </summary>
    public class DiscoverMelraTixOutput : BaseAPIOutput
    {
        /// <summary>
        /// 搜尋所得的機台清單
        /// </summary>
        public List<MelraTixDeviceInfo> DeviceInfoList { get; set; }

        public DiscoverMelraTixOutput()
        {
            DeviceInfoList = new List<MelraTixDeviceInfo>();
        }
    }
}
