/*
 * Request that lists devices to discover, together with project and node names. ToString calls
 * _ShowListBrothInfo to append one line per device after the two names. The constructor starts the
 * device list empty, but it leaves both names unset.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 搜索 Brother 機台 API 輸入
    /// </summary>
    public class DiscoveBrotherInput : BaseAPIInput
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
        /// 搜尋機台列表。new List(){new BrotherInfo(IP),...};
        /// </summary>
        public List<BrotherInfo> brotherInfoList { get;set; }
        
        public DiscoveBrotherInput()
        {
            this.brotherInfoList = new List<BrotherInfo>();
        }
        
        /// <summary>
        /// Null project or node names print as empty text, because string.Format renders null
        /// arguments as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Project:{0} Node:{1} List:{2}",ProjectName,NodeName,_ShowListBrothInfo());
        }

        /// <summary>
        /// Builds one line per entry, each starting with a newline and an index that counts from 0.
        /// Two entries give "\n[0] Name:a IP:b Port:c \n[1] ...", each line ending with a space. A
        /// null list gives an empty string.
        /// </summary>
        private string  _ShowListBrothInfo()
        {
            string ret = "";
            if(brotherInfoList!=null)
            {
                int i = 0;
                foreach (var x in brotherInfoList)
                {
                    ret += string.Format("\n[{0}] Name:{1} IP:{2} Port:{3} ", i++, x.BrotherDeviceName, x.BrotherIP, x.BrotherPort);
                }
            }
            return ret;
        }
    }
}
