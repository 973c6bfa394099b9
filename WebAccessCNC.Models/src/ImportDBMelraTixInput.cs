using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 匯入 MelraTix 機台資料進入資料庫內 API 輸入
    /// </summary>
    public class ImportDBMelraTixInput : BaseAPIInput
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
        /// 匯入機台列表
        /// </summary>
        public List<MelraTixDeviceInfo> DeviceInfoList { get; set; }

        public ImportDBMelraTixInput()
        {
            DeviceInfoList = new List<MelraTixDeviceInfo>();
        }
    }
}
