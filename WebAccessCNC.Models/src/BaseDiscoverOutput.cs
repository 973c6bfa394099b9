/*
 * Generic discover reply holding a list of T, where T derives from BaseDeviceInfo.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    // BaseDiscoverOutput 為所有廠牌 Discover Output 的母類別
    public class BaseDiscoverOutput<T> : BaseAPIOutput
        where T : BaseDeviceInfo 
    {
        public List<T> DeviceInfoList { get; set; }

        /// <summary>
        /// Starts the list empty, so a new reply never holds a null list.
        /// </summary>
        public BaseDiscoverOutput()
        {
            DeviceInfoList = new List<T>();
        }
    }
}
