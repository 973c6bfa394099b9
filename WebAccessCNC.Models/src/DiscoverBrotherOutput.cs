using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 搜索 Brother 機台 API 輸出
    /// </summary>
    public class DiscoverBrotherOutput : BaseAPIOutput
    {
        /// <summary>
        /// 搜尋所得的機台清單
        /// </summary>
        public List<BrotherDeviceInfo> DeviceInfoList { get;set; }

        public DiscoverBrotherOutput()
        {
            this.DeviceInfoList = new List<BrotherDeviceInfo>();
        }
    }
}
