/*
 * Request and reply types for setting PLC status values. The request holds a list of SetPlcStatus
 * entries; the reply adds nothing to BaseAPIOutput.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    /// <summary>
    /// 輸入API
    /// </summary>
    public class SetPlcStatusInput:BaseAPIInput
    {
        /// <summary>
        /// This is a public field rather than a property. The constructor sets it to an empty list.
        /// </summary>
        public List<SetPlcStatus> PlcStatusList;
        public SetPlcStatusInput()
        {
            this.PlcStatusList = new List<SetPlcStatus>();
        }
    }
    public class SetPlcStatusOutput : BaseAPIOutput
    {

    }
}
