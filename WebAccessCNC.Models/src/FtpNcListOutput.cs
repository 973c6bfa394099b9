/*
 * Reply holding a list of FtpNcData file entries from the machine.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 取得機台上檔名列表回傳
    /// </summary>
    public class FtpNcListOutput : BaseAPIOutput
    {
        public List<FtpNcData> NcList { get; set; }

        /// <summary>
        /// Starts the list empty, so callers can add entries without a null check.
        /// </summary>
        public FtpNcListOutput()
        {
            NcList = new List<FtpNcData>();
        }
    }
}
