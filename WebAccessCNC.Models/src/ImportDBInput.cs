/*
 * Request for an import that carries project and node names plus one device list per controller
 * type, nineteen lists in all. The constructor creates every list empty. A caller fills only the
 * lists it needs, and the rest stay empty rather than null. ProjectName and NodeName are not set
 * by the constructor and start null.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    public class ImportDBInput : BaseAPIInput
    {
        /// <summary>
        /// WebAccess 專案名稱(Unicode)。無此參數則只搜尋，不寫入資料庫。
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 專案節點ID名稱(Unicode/大寫/不可有空白)。無此參數則只搜尋，不寫入資料庫。
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// Each list holds its own device info type, so entries of one type go only into the
        /// matching list.
        /// </summary>
        public List<MelraTixDeviceInfo> MelraTixDeviceInfoList{ get; set; }
        public List<LNCDeviceInfo> LNCDeviceInfoList{ get; set; }
        /// <summary>
        /// Unlike the other lists, this name starts lower-case. Code that refers to it by name must
        /// use that exact spelling.
        /// </summary>
        public List<BrotherDeviceInfo> brotherDeviceInfoList { get; set; }
        public List<ZENRONEXDeviceInfo> ZENRONEXDeviceInfoList { get; set; }
        public List<HaasDeviceInfo> HaasDeviceInfoList { get; set; }
        public List<CallenoDeviceInfo> CallenoDeviceInfoList { get; set; }
        public List<FRobotDeviceInfo> FRobotDeviceInfoList { get; set; }
        public List<OkumalDeviceInfo> OkumalDeviceInfoList { get; set; }
        public List<OkumamDeviceInfo> OkumamDeviceInfoList { get; set; }
        public List<SiemensS828DDeviceInfo> SiemensS828DDeviceInfoList { get; set; }
        public List<SiemensS840DDeviceInfo> SiemensS840DDeviceInfoList { get; set; }
        public List<KukaUADeviceInfo> KukaUADeviceInfoList { get; set; }
        public List<MitsuCNCDeviceInfo> MitsuCNCDeviceInfoList { get; set; }
        public List<HNCDeviceInfo> HNCDeviceInfoList { get; set; }
        public List<SinuUADeviceInfo> SinuUADeviceInfoList { get; set; }
        public List<KNDDeviceInfo> KNDDeviceInfoList { get; set; }
        public List<VelvitraLSV2DeviceInfo> VelvitraLSV2DeviceInfoList { get; set; }
        public List<VelvitraLSV2640DeviceInfo> VelvitraLSV2640DeviceInfoList { get; set; }
        public List<GalvaroDeviceInfo> GalvaroDeviceInfoList { get; set; }
        /// <summary>
        /// Creates all nineteen lists empty, in declaration order, so no list property is null
        /// after construction.
        /// </summary>
        public ImportDBInput()
        {
            MelraTixDeviceInfoList = new List<MelraTixDeviceInfo>();
            LNCDeviceInfoList = new List<LNCDeviceInfo>();
            brotherDeviceInfoList = new List<BrotherDeviceInfo>();
            ZENRONEXDeviceInfoList = new List<ZENRONEXDeviceInfo>();
            HaasDeviceInfoList = new List<HaasDeviceInfo>();
            CallenoDeviceInfoList = new List<CallenoDeviceInfo>();
            FRobotDeviceInfoList = new List<FRobotDeviceInfo>();
            OkumalDeviceInfoList = new List<OkumalDeviceInfo>();
            OkumamDeviceInfoList = new List<OkumamDeviceInfo>();
            SiemensS828DDeviceInfoList = new List<SiemensS828DDeviceInfo>();
            SiemensS840DDeviceInfoList = new List<SiemensS840DDeviceInfo>();
            KukaUADeviceInfoList = new List<KukaUADeviceInfo>();
            MitsuCNCDeviceInfoList = new List<MitsuCNCDeviceInfo>();
            HNCDeviceInfoList = new List<HNCDeviceInfo>();
            SinuUADeviceInfoList = new List<SinuUADeviceInfo>();
            KNDDeviceInfoList = new List<KNDDeviceInfo>();
            VelvitraLSV2DeviceInfoList = new List<VelvitraLSV2DeviceInfo>();
            VelvitraLSV2640DeviceInfoList = new List<VelvitraLSV2640DeviceInfo>();
            GalvaroDeviceInfoList = new List<GalvaroDeviceInfo>();
        }
    }
}
