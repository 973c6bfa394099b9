/*
 * Returns PLC address entries; the constructor starts PlcAddrList empty so a new object never
 * holds null.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 取得PLC位址 API 輸出
    /// </summary>
    public class PlcAddrOutput : BaseAPIOutput
    {
        public List<PlcAddr> PlcAddrList { get; set; }

        public PlcAddrOutput()
        {
            PlcAddrList = new List<PlcAddr>();
        }
    }
}
