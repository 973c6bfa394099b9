using System;

namespace CloudLib
{
    /// <summary>
    /// The Serializable attribute lets .NET serializers persist every field below.
    /// </summary>
    [Serializable]
    public class AppInfo
    {
        public string DevId = "";
        public string AppKey = "";

        public string ConnectMelraTixUsbId = "";

        public bool IsAllowConnect = false;

        /// <summary>
        /// Int16, so error codes must fit -32768 to 32767.
        /// </summary>
        public Int16 ErrCode = 0;
    }
}
