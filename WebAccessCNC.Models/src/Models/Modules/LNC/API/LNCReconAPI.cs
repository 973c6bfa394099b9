/*
 * Defines the GET_FTP_NC_LIST request and its reply, a list of file name and size entries, on top
 * of the LNC BaseInput and BaseOutput types.
 */
using System;
using System.Collections.Generic;

namespace WebAccessCNC.Models.Modules.LNC.API
{
    [Serializable]
    public class GetFtpNcListInput : BaseInput
    {
        public GetFtpNcListInput()
        {
            API = "GET_FTP_NC_LIST";
        }
    }

    [Serializable]
    public class GetFtpNcListOutput : BaseOutput
    {
        public List<LNCFtpNcInfo> NcInfoList { get; set; }

        /// <summary>
        /// Starts the list empty rather than null, so a reply with no files still yields a list
        /// with Count 0.
        /// </summary>
        public GetFtpNcListOutput()
        {
            NcInfoList = new List<LNCFtpNcInfo>();
        }
    }

    #region LNC Recon 附加類別

    [Serializable]
    public class LNCFtpNcInfo
    {
        public string FileName { get; set; }
        /// <summary>
        /// The value is unsigned, so it can never be negative.
        /// </summary>
        public uint Size { get; set; }

        public LNCFtpNcInfo()
        {
            FileName = string.Empty;
            Size = 0;
        }
    }

    #endregion
}
