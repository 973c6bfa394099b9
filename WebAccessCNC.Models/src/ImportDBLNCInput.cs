/*
 * Import request with project and node names and a list of LNCDeviceInfo entries to import.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    public class ImportDBLNCInput : BaseAPIInput
    {
        /// <summary>
        /// WebAccess 專案名稱(Unicode)。無此參數則只搜尋，不寫入資料庫。
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 專案節點ID名稱(Unicode/大寫/不可有空白)。無此參數則只搜尋，不寫入資料庫。
        /// </summary>
        public string NodeName { get; set; }
        
        /// <summary>
        /// 搜尋機台列表  new List(){new LNCDeviceInfo(IP,PORT,PATH,),...);
        /// </summary>
        public List<LNCDeviceInfo> DeviceInfoList{ get; set; }

        /// <summary>
        /// Sets both names empty and the list to an empty list, so none is null unless a caller
        /// assigns null later.
        /// </summary>
        public ImportDBLNCInput()
        {
            this.ProjectName = string.Empty;
            this.NodeName = string.Empty;
            this.DeviceInfoList = new List<LNCDeviceInfo>();
        }
    }
}
