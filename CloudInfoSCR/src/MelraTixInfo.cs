/*
 * A serializable data holder whose string fields start empty rather than null, and whose
 * connection flag defaults to disallowed.
 */
namespace CloudInfoSCR
{
    using System;

    [Serializable]
    public class MelraTixInfo
    {
        public string TokenKey = "";
        public string OutTokenKey = "";
        public string UsbKeyId = "";
        public string CompanyId = "";
        public bool IsAllowConnect = false;
        public short ErrCode = 0;
    }
}
