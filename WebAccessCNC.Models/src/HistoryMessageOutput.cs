/*
 * Message history reply; its list starts null, because no constructor sets it.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    public class HistoryMessageOutput : BaseAPIOutput
    {
        public List<HistoryMessageData> MsgHisDataList{ get; set; }
    }
}
