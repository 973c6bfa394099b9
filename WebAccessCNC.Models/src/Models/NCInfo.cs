/*
 * Holds per-manufacturer configuration and device records, comparers used to sort and de-duplicate
 * KND and LNC device lists, and LNCReconDevice, which drives an LNC controller through scif_dll.
 * Every BaseDeviceInfo subclass here only fixes its Manufacturer string in its constructor and may
 * add its own properties. LNCReconDevice passes the same server index to each indexed scif_dll
 * call. Connect opens the link and polls IsConnected. GetDeviceInfo and CombineValueSet queue
 * reads in a combine set that GetValue later reads back, and GetFtpFileList polls FTPState until
 * the controller reports a finished list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace WebAccessCNC.Models
{
    /// <summary>
    /// 封裝讀取Config的Information
    /// </summary>
    public class ZENRONEXDeviceInfo : BaseDeviceInfo, IEquatable<ZENRONEXDeviceInfo>
    {
        #region === property define ===
        /// <summary>
        /// 取得或設定裝置之NC Path
        /// </summary>
        public string DevicePath { get; set; }
        #endregion

        #region === function define ===
        /// <summary>
        /// Starts with empty name and IP, port 0, path "Path1", and neither exist nor conflict
        /// flags set, so a fresh record is not yet tied to any configured device.
        /// </summary>
        public ZENRONEXDeviceInfo()
        {
            DeviceName = string.Empty;
            DeviceIP = string.Empty;
            DevicePort = 0;
            DevicePath = @"Path1";
            Manufacturer = "ZENRONEX";

            IsExist = false;
            IsConflict = false;
        }

        public bool Equals(ZENRONEXDeviceInfo other)
        {
            throw new NotSupportedException();
        }

        public override string ToString()
        {
            return string.Format(@"device name:{0} IP:{1} Port:{2} Path:{3} Manufac:{4} IsExist:{5}",
                DeviceName, DeviceIP, DevicePort, DevicePath, Manufacturer, this.IsExist);
        }
        #endregion
    }

    /// <summary>
    /// 表示 ZENRONEX 相關專屬之資訊封裝
    /// </summary>
    public class FRobotInfo : BaseInfo
    {
        public int Table1Refresh { get; set; }

        public int Table2Refresh { get; set; }

        public int IORefresh { get; set; }
    }

    /// <summary>
    /// 表示FRobot裝置專用的Info
    /// </summary>
    public class FRobotDeviceInfo : BaseDeviceInfo
    {
        public int Table1Refresh { get; set; }

        public int Table2Refresh { get; set; }

        public int IORefresh { get; set; }

        public FRobotDeviceInfo()
        {
            Manufacturer = "FRobot";
        }
    }

    /// <summary>
    /// 表示 HAAS 相關專屬之資訊封裝
    /// </summary>
    public class HaasInfo : BaseInfo
    {
    }

    /// <summary>
    /// 表示HAAS裝置專用的Info
    /// </summary>
    public class HaasDeviceInfo : BaseDeviceInfo
    {
        public HaasDeviceInfo()
        {
            Manufacturer = "HAAS";
        }
    }

    /// <summary>
    /// 表示 Velvitra 相關專屬之資訊封裝
    /// </summary>
    public class VelvitraInfo : BaseInfo
    {
    }

    /// <summary>
    /// 表示LSV2相關裝置的裝置Info
    /// </summary>
    public class VelvitraLSV2DeviceInfo : BaseDeviceInfo
    {
        public VelvitraLSV2DeviceInfo()
        {
            Manufacturer = "LSV2";
        }

    }
    public class VelvitraLSV2640DeviceInfo : BaseDeviceInfo
    {
        public VelvitraLSV2640DeviceInfo()
        {
            Manufacturer = "LSV2_640";
        }
        
    }

    public class HNCInfo : BaseInfo
    {
        public string MachineIP { get; set; }
        public int MachinePort { get; set; }
    }

    public class HNCDeviceInfo : BaseDeviceInfo {
        public HNCDeviceInfo()
        {
            Manufacturer = "hncsdk";
        }
        public string MachineIP { get; set; }
        public int MachinePort { get; set; }

    }

    public class KNDInfo : BaseInfo
    {
        // 存版本號
        public string Version { set; get; }
    }

    /// <summary>
    /// Orders by the hash of DeviceName, not alphabetically, so two different names whose hashes
    /// collide compare as 0; Compare needs non-null names, unlike GetHashCode below.
    /// </summary>
    public class KNDDeviceInfoSortRule : IComparer<KNDDeviceInfo>, IEqualityComparer<KNDDeviceInfo>
    {
        public int Compare(KNDDeviceInfo x, KNDDeviceInfo y)
        {
            return x.DeviceName.GetHashCode().CompareTo(y.DeviceName.GetHashCode());
        }

        /// <summary>
        /// Two records count as equal when they are the same instance or carry the same DeviceName,
        /// so a Distinct or HashSet using this comparer keeps one record per name.
        /// </summary>
        public bool Equals(KNDDeviceInfo x, KNDDeviceInfo y)
        {
            if (x == y) // 透過==來判斷是否為同一個instance
            {
                return true;
            }
            else if (x.DeviceName == y.DeviceName)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(KNDDeviceInfo obj)
        {
            // A null name hashes to 0, so nameless records fall in one bucket, and equal names
            // always share a hash as Equals requires.
            return obj.DeviceName == null ? 0 : obj.DeviceName.GetHashCode();
        }
    }

    /// <summary>
    /// 表示系統在搜尋裝置後，整理封裝成此型別以回傳
    /// </summary>
    public class KNDDeviceInfo : BaseDeviceInfo
    {
        public KNDDeviceInfo()
        {
            Manufacturer = "KND";
        }
        public string Version { set; get; }
    }

    public class KukaUAInfo : BaseInfo
    {
        public string ConStr { set; get; }
    }
    public class KukaUADeviceInfo : BaseDeviceInfo
    {
        public KukaUADeviceInfo()
        {
            Manufacturer = "KukaUA";
        }
        public string ConStr { set; get; }
    }

    public class LNCReconDevice {
        /// <summary>
        /// These characters are the keys matched by CombineValueSet and GetValue and stored in
        /// ReconParameter.Type; any other character is ignored by CombineValueSet and leaves the
        /// value untouched in GetValue.
        /// </summary>
        public class AddressType {
            public const char R = 'R';
            public const char I = 'I';
            public const char O = 'O';
            public const char C = 'C';
            public const char S = 'S';
            public const char A = 'A';
        }

        public string Name { get; set; }
        public string IP { get; set; }
        public LNCDeviceType Type { get; set; }

        /// <summary>
        /// Passed as the index argument to each scif_dll call that takes one, so one instance talks
        /// to one server slot.
        /// </summary>
        private sbyte _serverIdx;

        /// <summary>
        /// 每次要用時，Refresh一次
        /// </summary>
        private bool _isConnected = false;

        public sbyte ServerIdx {
            get { return _serverIdx; }
            set { _serverIdx = value; }
        }

        /// <summary>
        /// 監聽有無連線，會有延遲
        /// </summary>
        public bool IsConnected {
            get {
                // State 3 marks connected and 0, 2 or 4 disconnected; any other value keeps the
                // last cached _isConnected, which is why the field is kept between reads.
                uint connectState = scif_dll.scif_GetTalkMsg(_serverIdx, 2);
                switch(connectState) {
                    case 3:
                        _isConnected = true;
                        break;
                    case 0:
                        _isConnected = false;
                        break;
                    case 2:
                        _isConnected = false;
                        break;
                    case 4:
                        _isConnected = false;
                        break;
                }

                return _isConnected;
            }
        }
        public byte FTPState {
            get {
                // The switch has no effect, so the raw state is returned and the CRC status is
                // dropped; GetFtpFileList treats 11 as list ready and 3 or 99 as failure.
                byte FTP_State = 0, CRCStatus = 0;
                scif_dll.scif_FtpCheckDone(ref FTP_State, ref CRCStatus);
                switch(FTP_State) {
                    case 0: // Idle 未執行動作
                        break;
                    case 1: // Busy FTP讀寫中
                        break;
                    case 2: // FtpDone FTP處理完畢
                        break;
                    case 3: // FtpError FTP執行發現錯誤
                        break;
                    case 11: // FtpFileList List檔讀取完畢
                        break;
                    case 21: // FtpDirectory目錄讀取完畢
                        break;
                    case 22: // FtpDirBusy 目錄讀取中
                        break;
                    case 99: // 執行中有Timeout 
                        break;
                }

                return FTP_State; 
            }
        }

        /// <summary>
        /// R addresses read once each by GetDeviceInfo to obtain the device type and name.
        /// </summary>
        public const uint RCODE_DEVICE_TYPE = 288700;
        public const uint RCODE_DEVICE_NAME = 81542;
        /// <summary>
        /// Number of one-second polls in Connect, so it waits at most about five seconds after the
        /// connect call succeeds.
        /// </summary>
        private const uint ConnectRetryTime = 5;
        public LNCReconDevice(sbyte serverIdx) {
            _serverIdx = serverIdx;
        }
        public LNCReconDevice(sbyte serverIdx, string ip) {
            _serverIdx = serverIdx;
            IP = ip;
        }
        public LNCReconDevice(sbyte serverIdx, string ip, string name) {
            _serverIdx = serverIdx;
            IP = ip;
            Name = name;
        }

        /// <summary>
        /// Swaps the two low bytes and drops the rest, for example 0x1234 gives a = 0x34, b = 0x12
        /// and the result 0x3412.
        /// </summary>
        int reverseBytes(int value) {
            int a = value & 0xFF;
            int b = (value >> 8) & 0xFF; 

            return (a << 8) | b;
        }

        public bool Connect() {
            int ret = 0;
            ret = scif_dll.scif_LocalConnectIP(_serverIdx, IP);

            // A zero return from the connect call means failure, so no polling is done.
            if (ret == 0) return false;
            
            uint retryTime = ConnectRetryTime;
            // Returns true on the first poll that sees the link up; after five failed polls it
            // gives up with false.
            while(retryTime != 0) {
                if (IsConnected) return true;
                System.Threading.Thread.Sleep(1000);
                retryTime--;
            }

            return false;
        }

        /// <summary>
        /// 裝置用這個方法獲取 Device Type 以及 Device Name
        /// </summary>
        public void GetDeviceInfo() {
            // Without a link, Type and Name keep their previous values.
            if (!IsConnected) return;

            // Both R reads go into one combined set, and the half-second pause gives them time to
            // complete before GetValue reads them back.
            scif_dll.scif_StartCombineSet(_serverIdx);
            scif_dll.scif_cmd_ReadR(2, _serverIdx, RCODE_DEVICE_TYPE, 1);
            scif_dll.scif_cmd_ReadR(2, _serverIdx, RCODE_DEVICE_NAME, 1);
            scif_dll.scif_FinishCombineSet(_serverIdx);

            System.Threading.Thread.Sleep(500);

            int val = 0;
            string strVal = string.Empty;
            GetValue(AddressType.R, RCODE_DEVICE_TYPE, ref val);
            // Worked example: val 0x12345678 gives "12345678", then "1234", then Int16 0x1234,
            // reversed to 0x3412 = 13330, whose first digit "1" is parsed as the device type, with
            // None when parsing fails.
            strVal = val.ToString("X8").Substring(0, 4);
            strVal = reverseBytes(Convert.ToInt16(strVal, 16)).ToString().Substring(0, 1);
            Type = WebAccessSDK.Parser.ParseEnum<LNCDeviceType>(strVal, LNCDeviceType.None);
            
            GetValue(AddressType.R, RCODE_DEVICE_NAME, ref val);
            // Formatting to hex and parsing back gives the same 32 bits as an unsigned value; on a
            // little-endian machine 0x00434241 becomes bytes 41 42 43 00, i.e. "ABC" after
            // trimming nulls, so a name holds at most four characters.
            strVal = val.ToString("X8");
            uint uVal = uint.Parse(strVal, System.Globalization.NumberStyles.AllowHexSpecifier);
            Name = System.Text.Encoding.ASCII.GetString(BitConverter.GetBytes(uVal)).Trim('\0');
        }

        /// <summary>
        /// An empty list returns before anything is cleared; otherwise earlier queued commands are
        /// cleared and every parameter is queued as one combined set, and its results are later
        /// fetched one by one through GetValue.
        /// </summary>
        public void CombineValueSet(List<ReconParameter> paramList) {
            if (paramList.Count == 0) return;
            
            scif_dll.scif_cmd_ClearAll(1, _serverIdx);
            scif_dll.scif_StartCombineSet(_serverIdx);

            foreach(ReconParameter p in paramList) {
                switch(p.Type) {
                    case AddressType.R:
                        scif_dll.scif_cmd_ReadR(1, _serverIdx, p.Code, p.Count);
                        break;
                    case AddressType.I:
                        scif_dll.scif_cmd_ReadI(1, _serverIdx, p.Code, p.Count);
                        break;
                    case AddressType.O:
                        scif_dll.scif_cmd_ReadO(1, _serverIdx, p.Code, p.Count);
                        break;
                    case AddressType.C:
                        scif_dll.scif_cmd_ReadC(1, _serverIdx, p.Code, p.Count);
                        break;
                    case AddressType.S:
                        scif_dll.scif_cmd_ReadS(1, _serverIdx, p.Code, p.Count);
                        break;
                    case AddressType.A:
                        scif_dll.scif_cmd_ReadA(1, _serverIdx, p.Code, p.Count);
                        break;
                }
            }

            scif_dll.scif_FinishCombineSet(_serverIdx);
        }

        /// <summary>
        /// Returns false only when there is no link, leaving val unchanged; an unknown type also
        /// leaves val unchanged but still returns true.
        /// </summary>
        public bool GetValue(char type, uint code, ref int val) {
            if (!IsConnected) return false;

            switch(type) {
                case AddressType.R:
                    val = scif_dll.scif_mem_ReadR(_serverIdx, code);
                    break;
                case AddressType.I:
                    val = scif_dll.scif_mem_ReadI(_serverIdx, code);
                    break;
                case AddressType.O:
                    val = scif_dll.scif_mem_ReadO(_serverIdx, code);
                    break;
                case AddressType.C:
                    val = scif_dll.scif_mem_ReadC(_serverIdx, code);
                    break;
                case AddressType.S:
                    val = scif_dll.scif_mem_ReadS(_serverIdx, code);
                    break;
                case AddressType.A:
                    val = scif_dll.scif_mem_ReadA(_serverIdx, code);
                    break;
            }

            return true;
        }

        public List<Modules.LNC.API.LNCFtpNcInfo> GetFtpFileList() {
            List<Modules.LNC.API.LNCFtpNcInfo> NcFileList = new List<Modules.LNC.API.LNCFtpNcInfo>();

            // Filter code 10 limits the list to .nc files, and the empty filename filter and
            // credentials are passed as they are.
            byte filter = 10; // *.nc
            string filename_filter = ""; // not use.
            string usrname = "";   // not use.
            string password = "";  // not use.

            scif_dll.scif_FtpGetFileList2(filter, filename_filter, usrname, password);
            byte ftpState;
            // The loop ends only when the state reaches 11 (list ready), 3 or 99, checking every
            // half second; on 3 or 99 the still empty list is returned.
            while((ftpState = this.FTPState) != 11) {
                if (ftpState == 3 || ftpState == 99) return NcFileList;
                System.Threading.Thread.Sleep(500);
            }

            int num = scif_dll.scif_FtpReadFileCount();
            // A count of zero or less yields an empty list.
            for(ushort i=0;i<num;++i) {
                scif_dll.FTP_FILE file = new scif_dll.FTP_FILE();
                scif_dll.scif_FtpReadFile(i, ref file);
                // The name bytes are decoded as Big5 and only the text before the first null
                // character is kept.
                string[] name = System.Text.Encoding.GetEncoding("Big5").GetString(file.filename).Split('\0');
                Modules.LNC.API.LNCFtpNcInfo ncInfo = new Modules.LNC.API.LNCFtpNcInfo();
                ncInfo.FileName = name[0];
                ncInfo.Size = file.filesize;
                NcFileList.Add(ncInfo);
            }

            return NcFileList;
        }
    }

    /// <summary>
    /// Two records are equal when they share both IP and device type; the hash uses only the IP,
    /// which stays consistent because equal records always have the same IP.
    /// </summary>
    public class LNCDeviceInfo : IEquatable<LNCDeviceInfo> {
        /// <summary>
        /// 裝置名稱
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 裝置位置
        /// </summary>
        public string DeviceIP { get; set; }
        /// <summary>
        /// 裝置型號
        /// </summary>
        public LNCDeviceType DeviceType { get; set; }
        /// <summary>
        /// 表示該裝置是否已存在Config
        /// </summary>
        public bool IsExist { get; set; }

        public LNCDeviceInfo() {
            DeviceName = string.Empty;
            DeviceIP = string.Empty;
            DeviceType = LNCDeviceType.None;
            IsExist = false;
        }

        public override bool Equals(object obj) {
            if (this == obj) return true;

            if (obj.GetType() != this.GetType()) return false;

            else if (this.Equals((LNCDeviceInfo)obj)) return true;

            else return false;
        }

        public override int GetHashCode() {
            return DeviceIP == null ? 0 : DeviceIP.GetHashCode();
        }

        public bool Equals(LNCDeviceInfo info) {
            if (this == info) return true;
            else if (DeviceIP == info.DeviceIP && DeviceType == info.DeviceType) return true;

            else return false;    
        }
    }

    /// <summary>
    /// Unlike LNCDeviceInfo.Equals, this comparer matches on IP alone, so de-duplicating with it
    /// keeps one record per IP even when device types differ.
    /// </summary>
    public class LNCDeviceInfoComparer : System.Collections.Generic.IComparer<LNCDeviceInfo>, IEqualityComparer<LNCDeviceInfo> {

        public bool Equals(LNCDeviceInfo x, LNCDeviceInfo y) {

            if (x == y) return true; // 透過==來判斷是否為同一個instance
            else if (x.DeviceIP == y.DeviceIP) return true;

            else return false;
        }

        public int GetHashCode(LNCDeviceInfo obj) {
            return obj.DeviceIP == null ? 0 : obj.DeviceIP.GetHashCode();
        }

        /// <summary>
        /// Same IP: records are ordered by the enum hash of DeviceType, for example types hashing
        /// to 1 and 2 give -1 and the reverse gives 1, and equal types give 0; different IPs are
        /// ordered by the string hash of the IP, so the order is not alphabetical.
        /// </summary>
        public int Compare(LNCDeviceInfo x, LNCDeviceInfo y) {
            // 先比最複雜的，  Screen IP 重複 && Screen 型號相同
            if (x.DeviceIP == y.DeviceIP) {
                if (x.DeviceType.GetHashCode() == y.DeviceType.GetHashCode()) return 0;
                if (x.DeviceType.GetHashCode() < y.DeviceType.GetHashCode()) return -1;
            } else { // 折中再比較IP
                if (x.DeviceIP.GetHashCode() < y.DeviceIP.GetHashCode()) return -1;
            }
            return 1;
        }
    }

    /// <summary>
    /// Describes one read queued by CombineValueSet: Type selects the address kind from
    /// AddressType, and Code and Count are passed unchanged to the matching scif_cmd_Read call.
    /// </summary>
    public class ReconParameter {
        public char Type { get; set; }
        public uint Code { get; set; }
        public uint Count { get; set; }
    }
}
