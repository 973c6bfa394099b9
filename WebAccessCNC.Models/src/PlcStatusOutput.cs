/*
 * Returns PLC status entries; the constructor starts StatusList empty so a new object never holds
 * null.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 讀取PLC狀態 API 輸出
    /// </summary>
    public class PlcStatusOutput : BaseAPIOutput
    {
        public List<PlcStatus> StatusList { get; set; }

        public PlcStatusOutput()
        {
            StatusList = new List<PlcStatus>();
        }
    }
}
