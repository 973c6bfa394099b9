using System.Collections.Generic;
using WebAccessCNC.Models.Interface;

namespace WebAccessCNC
{
    public class WebAccess
    {
        /// <summary>
        /// ProjName - 工案名稱
        /// </summary>
        public string ProjName { get; set; }
        
        /// <summary>
        /// NodeName - 節點Id名稱 (Unicode/大寫/不可有空白)
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// UserName - 使用者名稱 (預設為 admin)
        /// </summary>
        public string UserName { get; set; }

        public List<IDevice> DeviceList;

        public WebAccess()
        {
            DeviceList = new List<IDevice>();
        }
    }
}
