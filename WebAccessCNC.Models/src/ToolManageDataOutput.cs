/*
 * Pairs a Title array with ToolManageData rows; only the list is created by the constructor, so
 * Title stays null until set.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 取得刀具管理資料 API 輸出
    /// </summary>
    public class ToolManageDataOutput : BaseAPIOutput
    {
        public string[] Title { get; set; }

        public List<ToolManageData> ToolDataList { get; set; }

        public ToolManageDataOutput()
        {
            ToolDataList = new List<ToolManageData>();
        }
    }
}
