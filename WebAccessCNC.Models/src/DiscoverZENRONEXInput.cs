/*
 * Request that lists devices to discover, together with project and node names. ToString renders
 * both names and one line per device through _ShowListZENRONEXInfo. The constructor sets nothing,
 * so the list and both names start null until a caller assigns them.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 搜索 ZENRONEX 機台 API 輸入
    /// </summary>
    public class DiscoverZENRONEXInput : BaseAPIInput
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
        /// 搜尋機台列表。new List(){new ZENRONEXInfo(IP,PORT,PATH),...);
        /// </summary>
        public List<ZENRONEXInfo> ZENRONEXInfoList { get; set; }

        public DiscoverZENRONEXInput()
        {
        }

        public override string ToString()
        {
            return string.Format("Project:{0} Node:{1} List:{2}", ProjectName, NodeName, _ShowListZENRONEXInfo());
        }

        /// <summary>
        /// Each entry adds a line that begins with a newline and an index counting from 0, and ends
        /// with the path. One entry gives "\n[0] Name:n IP:i Port:p Path:x". A null list gives an
        /// empty string; the null check matters because the constructor leaves the list unset.
        /// </summary>
        private string _ShowListZENRONEXInfo()
        {
            var retStr = "";
            if (ZENRONEXInfoList != null)
            {
                var cou = 0;
                foreach (var n in ZENRONEXInfoList)
                {
                    retStr += string.Format("\n[{0}] Name:{1} IP:{2} Port:{3} Path:{4}", cou++, n.ZENRONEXDeviceName, n.FANUCIP, n.ZENRONEXPort, n.ZENRONEXPath);
                }
            }
            return retStr;
        }
    }
}
