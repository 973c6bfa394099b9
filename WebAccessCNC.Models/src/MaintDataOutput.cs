/*
 * Reply with a Title string array, which starts null, and a list of MaintData entries, which
 * starts empty.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    ///  取得 保養資料
    /// </summary>
    public class MaintDataOutput : BaseAPIOutput
    {
        public string[] Title { get; set; }

        public List<MaintData> MaintDataList { get; set; }

        public MaintDataOutput()
        {
            MaintDataList = new List<MaintData>();
        }
    }
}
