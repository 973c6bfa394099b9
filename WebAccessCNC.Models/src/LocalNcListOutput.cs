/*
 * Reply listing local files. Each entry has a name, a size in a long, and a last write time.
 */
using System.Collections.Generic;

namespace WebAccessCNC
{
    /// <summary>
    /// 取得本機上檔名列表回傳
    /// </summary>
    public class LocalNcListOutput : BaseAPIOutput
    {
        public List<LocalFileData> NcList { get; set; }

        public LocalNcListOutput()
        {
            NcList = new List<LocalFileData>();
        }
    }

    /// <summary>
    /// 檔案資訊
    /// </summary>
    public class LocalFileData
    {
        public string NcName { get; set; }
        // 檔案大小
        public long Size { get; set; }
        /// <summary>
        /// The last write time is kept as a string, so no date format is applied here.
        /// </summary>
        public string LastWriteTime { get; set; }
    }
}
