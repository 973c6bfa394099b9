using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 搜索 高翔 機台 API 輸入
    /// </summary>
    public class DiscoverMelraTixInput : BaseAPIInput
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
        /// 搜尋機台列表 new List(){new MelraTixInfo(IP),...);
        /// </summary>
        public List<MelraTixInfo> MelraTixInfoList { get; set; }

        public DiscoverMelraTixInput()
        {
            MelraTixInfoList = new List<MelraTixInfo>();
        }
    }
}
