/*
 * Returns ToolDataSiemens records in ToolDataList, which the constructor starts empty so it is
 * never null.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 取得刀具資料(Siemens) API 輸出
    /// </summary>
    public class ToolDataSiemensOutput : BaseAPIOutput
    {
        public List<ToolDataSiemens> ToolDataList { get; set; }

        public ToolDataSiemensOutput()
        {
            ToolDataList = new List<ToolDataSiemens>();
        }
    }
}
