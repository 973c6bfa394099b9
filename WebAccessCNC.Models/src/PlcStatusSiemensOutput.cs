/*
 * Reply holding a list of PlcStatusSiemens entries for PLC status, one list per project.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 讀取西門子PLC狀態API回傳
    /// </summary>
    public class PlcStatusSiemensOutput : BaseAPIOutput
    {
        public List<PlcStatusSiemens> StatusList { get;set; }

        /// <summary>
        /// Starts the list empty, so a new reply never holds a null list.
        /// </summary>
        public PlcStatusSiemensOutput()
        {
            this.StatusList = new List<PlcStatusSiemens>();
        }
    }
}
