/*
 * Carries the API name, device name and SendId shared by LNC requests; the constructor empties the
 * first two and leaves SendId null.
 */
using System;

namespace WebAccessCNC.Models.Modules.LNC.API
{
    [Serializable]
    public class BaseInput
    {
        public string API { get; set; }
        public string DeviceName { get; set; }
        public string SendId { get; set; }

        public BaseInput()
        {
            API = string.Empty;
            DeviceName = string.Empty;
        }
    }
}
