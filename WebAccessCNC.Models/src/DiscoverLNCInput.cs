/*
 * Discover request with project and node names and a list of IP strings to search.
 */
using System.Collections.Generic;

namespace WebAccessCNC
{
    public class DiscoverLNCInput : BaseAPIInput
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
        /// 搜尋機台 IP 列表
        /// </summary>
        public List<string> IPList{ get; set; }

        /// <summary>
        /// Sets both names empty and the IP list to an empty list, so none is null unless a caller
        /// assigns null later.
        /// </summary>
        public DiscoverLNCInput()
        {
            this.ProjectName = string.Empty;
            this.NodeName = string.Empty;
            this.IPList = new List<string>();
        }
    }
}
