/*
 * Discover reply with the found devices as a list of LNCDeviceInfo.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    public class DiscoverLNCOutput : BaseAPIOutput
    {
        /// <summary>
        /// 搜尋所得的機台清單
        /// </summary>
        public List<LNCDeviceInfo> DeviceInfoList { get; set; }

        /// <summary>
        /// Starts the list empty, so a new reply never holds a null list.
        /// </summary>
        public DiscoverLNCOutput()
        {
            DeviceInfoList = new List<LNCDeviceInfo>();
        }
    }
}
