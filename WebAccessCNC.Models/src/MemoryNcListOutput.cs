/*
 * Reply listing in-memory file entries as MemoryNcData.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 取得記憶體上檔名列表回傳
    /// </summary>
    public class MemoryNcListOutput : BaseAPIOutput
    {
        public List<MemoryNcData> NcList { get; set; }

        /// <summary>
        /// Starts the list empty, so a new reply never holds a null list.
        /// </summary>
        public MemoryNcListOutput()
        {
            NcList = new List<MemoryNcData>();
        }
    }
}
