/*
 * Carries the result code shared by LNC replies, starting at APIErrorCode.Success, which is 0.
 */
using System;

namespace WebAccessCNC.Models.Modules.LNC.API
{
    [Serializable]
    public class BaseOutput
    {
        public int ErrorCode { get; set; }

        public BaseOutput()
        {
            ErrorCode = APIErrorCode.Success;
        }
    }
}
