/*
 * Pairs a comport's number and description with the DeviceVo records placed on it.
 */
using System.Collections.Generic;

namespace WebAccessCNC.Models
{
    /// <summary>
    /// 一個Comport及其下的裝置(總覽頁)
    /// </summary>
    public class ComportInfo
    {
        public int Number { get; set; }

        public string Description { get; set; }

        public List<DatabaseManager.DeviceVo> DeviceList { get; set; }
    }
}
