/*
 * Shared base for the brand services, working on the configuration database through one BwCfgDao.
 * Discovery lists the devices of BaseDeviceType already stored and checks candidate devices,
 * marking name clashes. ImportDB opens or creates the project and node, deletes this type's
 * devices that are missing from the list, then places each device on a comport and gives it a
 * block, a "b" tag and tags copied from the parameter templates. Subclasses supply BaseDeviceType
 * and BaseBlockName and may replace device creation or insertion through two delegates. Other
 * methods create node folders, copy files and run node programs, and the brand API members throw
 * NotSupportedException unless overridden.
 */
using DatabaseManager;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using WebAccessCNC.Models;
using WebAccessSDK;

namespace WebAccessCNC.Services
{
    /// <summary>
    /// 各廠牌服務的母類別：組態資料庫(專案/節點/Comport/裝置/Block/Tag)的共用步驟與通用的 Discovery / ImportDB。
    /// </summary>
    public class BaseServices : IDisposable
    {
        /// <summary>
        /// Folder under the install location that CopyViewDaqFiles copies from.
        /// </summary>
        public const string SetupFolder = "SetUp";

        /// <summary>
        /// Folder under the install location holding one subfolder per project and node.
        /// </summary>
        public const string ConfigFolder = "Config";

        /// <summary>
        /// Highest comport number that getValidCompotNum hands out and that findOrCreateComport
        /// reuses.
        /// </summary>
        private const int MaxComportNum = 60;

        /// <summary>
        /// findOrCreateComport passes over any comport that already holds this many devices of the
        /// type.
        /// </summary>
        private const int MaxDevicePerComport = 256;

        /// <summary>
        /// Shared by all methods: Discovery opens it and closes it in finally, Dispose closes it,
        /// and the other methods use it in whatever state it is in.
        /// </summary>
        protected BwCfgDao bwCfgDao;

        protected Logger logger;

        /// <summary>
        /// Not assigned in this class; it filters device lookups, is written as DeviceType on
        /// inserted devices and selects the tag templates.
        /// </summary>
        protected string BaseDeviceType;

        /// <summary>
        /// Block type name given to addBlocksData and addTagsData for every imported device.
        /// </summary>
        protected string BaseBlockName;

        /// <summary>
        /// Install location, read once in the constructor; it is empty when the registry holds
        /// none.
        /// </summary>
        protected string rootPath;

        /// <summary>
        /// 由搜尋輸入建立該廠牌的裝置資訊 (conflict, info)
        /// </summary>
        protected Func<bool, BaseInfo, BaseDeviceInfo> CustomCreateDeviceInfo;

        /// <summary>
        /// 寫入該廠牌的 pDevice / pDeviceA (projId, nodeId, comportId, comportNum, info, deviceVo)
        /// </summary>
        protected Func<int, int, int, int, BaseDeviceInfo, DeviceVo, DeviceVo> CustomInsertDeviceInfo;

        /// <summary>
        /// Uses the bwdb_access ODBC data source.
        /// </summary>
        public BaseServices()
            : this(new BwCfgDao(new OdbcSqlManager("DSN=bwdb_access")))
        {
        }

        public BaseServices(BwCfgDao bwCfgDao)
        {
            this.bwCfgDao = bwCfgDao;
            // The logger is named after the runtime type, so a subclass logs under its own name.
            this.logger = LogManager.GetLogger(this.GetType().FullName);
            // Looked up once here, whereas getScadaNodePath reads the registry again on each call.
            this.rootPath = getNodeRootPath();
        }

        public void Dispose()
        {
            bwCfgDao.Close();
        }

        #region Node path

        /// <summary>
        /// WebAccess 安裝位置 (registry InstallLocation)，同 WebAccessCNC Extension.getNodeRootPath。
        /// </summary>
        protected static string getNodeRootPath()
        {
            // The same uninstall key under the native and the 32-bit registry views, tried in this
            // order.
            string[] keyPaths =
            {
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{969A221C-1FED-4718-B728-FB249144D25D}",
                @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{969A221C-1FED-4718-B728-FB249144D25D}"
            };
            // Any registry error ends the search with an empty result.
            try
            {
                foreach (string keyPath in keyPaths)
                {
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath, false))
                    {
                        // A missing key gives null, and Convert.ToString of null gives an empty
                        // string, so the loop moves on to the next key.
                        string value = Convert.ToString(key?.GetValue("InstallLocation"));
                        if (!string.IsNullOrEmpty(value)) return value;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Callers then get an empty root, and Path.Combine builds a path relative to the
            // working directory, such as Config\P_N.
            return string.Empty;
        }

        /// <summary>
        /// 專案節點的資料夾：{安裝位置}/Config/{專案}_{節點}
        /// </summary>
        public static string getScadaNodePath(string projName, string nodeName)
        {
            // Example: root R, project P and node N give R\Config\P_N.
            return Path.Combine(getNodeRootPath(), ConfigFolder, projName + "_" + nodeName);
        }

        /// <summary>
        /// 本機節點的遠端存取碼 (bwserver.ini [security] code)，沒有時為 ""。
        /// </summary>
        protected string getLocalRemoteAccessCode()
        {
            return IniHelper.INIGetStringValue(Path.Combine(rootPath, "bwserver.ini"), "security", "code", "");
        }

        #endregion

        #region Project / Node / Comport / Device

        /// <summary>
        /// Looks the project up by name and inserts it only when missing; projEditBy is stored as
        /// ProjIP and accessCode as the security code.
        /// </summary>
        protected int openOrCreateProject(string projEditBy, string projName, string accessCode)
        {
            ProjectVo vo = new ProjectVo();
            if (!bwCfgDao.GetProjectData(projName, ref vo))
            {
                bwCfgDao.InsertProject(new ProjectVo { ProjName = projName, ProjDesc = "", ProjPath = "", ProjIP = projEditBy, AccessSecurityCode = accessCode, ReservedText1 = "", ReservedText2 = "" });
                // Read again after the insert so that vo carries the id the database assigned.
                bwCfgDao.GetProjectData(projName, ref vo);
                logger.Info("[openOrCreateProject] create project {0} id:{1}", projName, vo.ProjIdbw);
            }
            return vo.ProjIdbw;
        }

        /// <summary>
        /// Same pattern as openOrCreateProject, for a node under projId; nodeEditBy is stored as
        /// Address.
        /// </summary>
        protected int openOrCreateNode(string nodeEditBy, int projId, string nodeName, string accessCode)
        {
            NodeVo vo = new NodeVo();
            if (!bwCfgDao.GetNodeData(projId, nodeName, ref vo))
            {
                bwCfgDao.InsertNode(new NodeVo { ProjIdbw = projId, NodeName = nodeName, NodeDesc = "", Address = nodeEditBy, AccessSecurityCode = accessCode, ReservedText1 = "", ReservedText2 = "", IPList = "" });
                bwCfgDao.GetNodeData(projId, nodeName, ref vo);
                logger.Info("[openOrCreateNode] create node {0} id:{1}", nodeName, vo.ProjNodeIdbw);
            }
            return vo.ProjNodeIdbw;
        }

        /// <summary>
        /// 節點中最小的未使用 Comport 號 (1~60)，沒有時 -1。
        /// </summary>
        protected int getValidCompotNum(int nodeId)
        {
            List<int> used = bwCfgDao.GetUsedComportNumList(nodeId);
            // Scans upward from 1, so used {1, 2, 4} gives 3; when all 60 are taken the loop ends
            // and -1 is returned.
            for (int num = 1; num <= MaxComportNum; num++)
            {
                if (!used.Contains(num)) return num;
            }
            return -1;
        }

        /// <summary>
        /// Comport 中最小的未使用 Unit Number (從 1 起)。
        /// </summary>
        protected int getUnitNumber(int projId, int nodeId, int comportId, int comportNum)
        {
            List<int> used = bwCfgDao.GetUsedDeviceUnitNumber(comportId);
            // No upper limit applies: used {1, 2, 3} gives 4, and an empty list gives 1.
            int unit = 1;
            while (used.Contains(unit)) unit++;
            return unit;
        }

        /// <summary>
        /// 刪除裝置及其 Block、Tag、警報設定。
        /// </summary>
        protected void deleteDeviceAllData(int nodeId, int deviceId)
        {
            // Tag names are collected before the tag tables are cleared, because the alarm rows
            // are removed by those names.
            List<string> analogTags = new List<string>();
            List<string> discreteTags = new List<string>();
            bwCfgDao.GetTAnalogTagNameByDeviceId(nodeId, deviceId, ref analogTags);
            bwCfgDao.GetTDiscreteTagNameByDeviceId(nodeId, deviceId, ref discreteTags);
            // Empty lists skip the alarm deletes; no alarm rows are removed for text tags.
            if (analogTags.Count > 0) bwCfgDao.DeleteAlarmAnalog(nodeId, analogTags);
            if (discreteTags.Count > 0)
            {
                bwCfgDao.DeleteAlarmDiscrete(nodeId, discreteTags);
                bwCfgDao.DeleteAlarmDiscrete2(nodeId, discreteTags);
                bwCfgDao.DeleteAlarmMDI(nodeId, discreteTags);
            }

            // With the alarms gone, the remaining rows are removed by device id in this order.
            bwCfgDao.DeleteTAnalog(nodeId, deviceId);
            bwCfgDao.DeleteTDiscrete(nodeId, deviceId);
            bwCfgDao.DeleteTText(nodeId, deviceId);
            bwCfgDao.DeleteBlockCfg(nodeId, deviceId);
            bwCfgDao.DeleteTag(nodeId, deviceId);
            bwCfgDao.DeleteDevice(nodeId, deviceId);
            bwCfgDao.DeleteDeviceA(deviceId);
        }

        /// <summary>
        /// 刪除節點中該型別、且不在保留清單中的裝置；Comport 空了就一併刪除。
        /// </summary>
        protected void deleteOriginDeviceData(int projId, int nodeId, string deviceType, List<string> keepDeviceNames)
        {
            List<DeviceVo> deviceVoList = new List<DeviceVo>();
            bwCfgDao.GetDeviceDataList(projId, nodeId, deviceType, ref deviceVoList);
            // Only devices of deviceType whose names are not in keepDeviceNames are removed; the
            // match is an exact, case-sensitive List.Contains.
            foreach (DeviceVo vo in deviceVoList.Where(d => !keepDeviceNames.Contains(d.DeviceName)))
            {
                deleteDeviceAllData(nodeId, vo.DeviceIdbw);
                logger.Info("[deleteOriginDeviceData] {0} Delete Device: {1}.", deviceType, vo.DeviceName);

                // After each removal the device's comport is checked, and it is deleted once
                // nothing is left on it.
                List<DeviceVo> left = new List<DeviceVo>();
                bwCfgDao.GetDeviceListByComportId(vo.ComportIdbw, "", ref left);
                if (left.Count == 0) bwCfgDao.DeleteComport(nodeId, vo.ComportNbr);
            }
        }

        /// <summary>
        /// 新增裝置的 Block 設定及 "b" Tag (以裝置名稱命名)。
        /// </summary>
        protected void addBlocksData(int projId, int nodeId, int comportId, int deviceId, string deviceName, string blockTypeName)
        {
            // The block and its tag share the device name; Discovery reads these "b" tags to find
            // the names already taken.
            bwCfgDao.InsertBlockCfg(new BlockCfgVo { ProjNodeIdbw = nodeId, TagName = deviceName, BlockTypeName = blockTypeName, DeviceIdbw = deviceId });
            bwCfgDao.InsertTag(new TagVo { ProjIdbw = projId, ProjNodeIdbw = nodeId, ComportIdbw = comportId, DeviceIdbw = deviceId, TagName = deviceName, TagType = "b" });
        }

        #endregion

        #region Generic Discovery / ImportDB

        private static bool invalidDeviceName(string name)
        {
            // Rejects null or blank names and any name holding a space or one of & . % , = # ' :,
            // so "CNC-01" passes and "CNC.01" fails.
            return string.IsNullOrWhiteSpace(name) || Regex.IsMatch(name, "[ \\&\\.\\%\\,\\=\\#\\'\\:]+");
        }

        private static void splitIpPort(string text, out string ip, out int port)
        {
            // Splits at the last colon, so "h:8193" gives h and 8193; text without a colon becomes
            // the IP with port 0, and null gives "" and 0.
            int idx = (text ?? "").LastIndexOf(':');
            ip = idx < 0 ? (text ?? "") : text.Substring(0, idx);
            port = idx < 0 ? 0 : Parser.ParseInt(text.Substring(idx + 1));
        }

        public BaseDiscoverOutput<TDev> Discovery<TDev, TInfo>(BaseDiscoverInput<TInfo> input)
            where TDev : BaseDeviceInfo, new()
            where TInfo : BaseInfo
        {
            BaseDiscoverOutput<TDev> output = new BaseDiscoverOutput<TDev>();
            // A null input returns an empty output without Result being set.
            if (input == null) return output;

            try
            {
                // Opened here and closed in finally, so the connection is released on every path.
                bwCfgDao.Open();

                HashSet<string> usedNames = new HashSet<string>();
                // Existing "b" tag names are trimmed and lower-cased, so clashes are found
                // regardless of case.
                foreach (TagVo tag in bwCfgDao.GetAllTagData(input.ProjectName, input.NodeName, "b"))
                    usedNames.Add(tag.TagName.Trim().ToLower());

                List<DeviceVo> existList = new List<DeviceVo>();
                // Stored devices of this type come first in the output with IsExist set, their IP
                // and port parsed back from DeviceText1.
                bwCfgDao.GetDeviceDataListByName(input.ProjectName, input.NodeName, BaseDeviceType, ref existList);
                foreach (DeviceVo vo in existList)
                {
                    splitIpPort(vo.DeviceText1, out string ip, out int port);
                    output.DeviceInfoList.Add(new TDev { DeviceName = vo.DeviceName, DeviceIP = ip, DevicePort = port, IsExist = true });
                    usedNames.Add(vo.DeviceName.Trim().ToLower());
                }

                // A null InfoList is treated as empty.
                foreach (TInfo info in input.InfoList ?? new List<TInfo>())
                {
                    // Entries failing the name or IP check are logged and left out of the output
                    // rather than failing the whole call.
                    if (invalidDeviceName(info.DeviceName) || !IPAddress.TryParse(info.IP, out IPAddress address))
                    {
                        logger.Error("[Discovery] invalid device name or address: {0} {1}", info.DeviceName, info.IP);
                        continue;
                    }

                    // The name is trimmed and cut to 12 characters in the caller's own object, so
                    // MACHINE_CENTER_01 becomes MACHINE_CENT.
                    info.DeviceName = info.DeviceName.Trim();
                    if (info.DeviceName.Length > 12) info.DeviceName = info.DeviceName.Substring(0, 12);
                    // Only stored tags and devices are in the set; names from this InfoList are
                    // not added to it, so they are not checked against each other.
                    bool conflict = usedNames.Contains(info.DeviceName.ToLower());

                    // A delegate result is cast to TDev; any other type throws
                    // InvalidCastException, which the catch turns into an error output.
                    BaseDeviceInfo device = CustomCreateDeviceInfo != null
                        ? CustomCreateDeviceInfo(conflict, info)
                        : new TDev { DeviceName = info.DeviceName, DeviceIP = info.IP, DevicePort = info.Port, IsExist = false, IsConflict = conflict };
                    output.DeviceInfoList.Add((TDev)device);
                }

                // Reached only when every entry was handled; after an exception the list may
                // already hold some of the entries.
                output.Result = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            finally
            {
                bwCfgDao.Close();
            }

            return output;
        }

        public ImportDBOutput ImportDB<TDev>(string projName, string nodeName, List<TDev> deviceInfoList)
            where TDev : BaseDeviceInfo
        {
            ImportDBOutput output = new ImportDBOutput();
            // The host name is recorded as the editor of a newly created project and node.
            string hostName = Dns.GetHostName();

            try
            {
                logger.Info("[ImportDB] {0} Processing Start.", BaseDeviceType);
                string accessCode = getLocalRemoteAccessCode();
                int projId = openOrCreateProject(hostName, projName, accessCode);
                int nodeId = openOrCreateNode(hostName, projId, nodeName, accessCode);

                // Devices of this type missing from the new list are deleted first, so the stored
                // set ends up matching the list; devices named in the list are kept and reworked
                // by addDeviceData.
                deleteOriginDeviceData(projId, nodeId, BaseDeviceType, deviceInfoList.Select(d => d.DeviceName).ToList());

                // Devices are added in list order; an exception stops the loop, and devices
                // written before it stay in the database.
                foreach (TDev info in deviceInfoList)
                    addDeviceData(projId, nodeId, info);

                logger.Info("[ImportDB] {0} Processing Success.", BaseDeviceType);
                output.Result = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }

            return output;
        }

        // 找裝置要放的 Comport：已有同名裝置的、或此型別裝置數未滿 256 的，否則新建一個 TCPIP Comport。
        private ComportVo findOrCreateComport(int projId, int nodeId, BaseDeviceInfo info)
        {
            // Comports are chosen by looking only at devices of BaseDeviceType; devices of other
            // types are not counted.
            List<DeviceVo> deviceVoList = new List<DeviceVo>();
            bwCfgDao.GetDeviceDataList(projId, nodeId, BaseDeviceType, ref deviceVoList);

            // Priority: the comport of a device with the same name, then the first group numbered
            // up to 60 with fewer than 256 devices of this type, then the lowest free number.
            DeviceVo same = deviceVoList.Find(d => d.DeviceName == info.DeviceName);
            // Groups keep the order in which their numbers first appear, so comport 3 holding 256
            // devices and comport 5 holding 10 gives 5.
            var free = deviceVoList.GroupBy(d => d.ComportNbr).FirstOrDefault(g => g.Key <= MaxComportNum && g.Count() < MaxDevicePerComport);
            int comportNum = same != null ? same.ComportNbr : free != null ? free.Key : getValidCompotNum(nodeId);
            // Thrown on to ImportDB's catch, which reports it in SysMsg.
            if (comportNum < 0) throw new InvalidOperationException("Not enough comport.");

            ComportVo vo = new ComportVo();
            // When the number has no row, a TCPIP comport is inserted with a 10000 timeout and
            // "name-IP" as its description, then read back for its id.
            if (!bwCfgDao.GetComportData(nodeId, comportNum, ref vo) || vo.ComportIdbw <= 0)
            {
                vo = new ComportVo { ProjIdbw = projId, ProjNodeIdbw = nodeId, InterfaceName = "TCPIP", ComportNbr = comportNum, Description = string.Concat(info.DeviceName, "-", info.DeviceIP), TimeOut = 10000, PortData2 = 1 };
                bwCfgDao.InsertComport(vo);
                bwCfgDao.GetComportData(nodeId, comportNum, ref vo);
            }
            return vo;
        }

        private void addDeviceData(int projId, int nodeId, BaseDeviceInfo info)
        {
            ComportVo comport = findOrCreateComport(projId, nodeId, info);
            int comportId = comport.ComportIdbw;
            int comportNum = comport.ComportNbr;

            DeviceVo deviceVo = new DeviceVo();
            // A device with the same name on this comport is reworked instead of being inserted
            // again.
            if (bwCfgDao.GetDeviceData(comportId, info.DeviceName, ref deviceVo))
            {
                // 重新匯入：先移除舊的 Block 與 Tag，新的裝置資訊則重建裝置
                List<BlockCfgVo> blockList = new List<BlockCfgVo>();
                bwCfgDao.GetBlockCfgData(nodeId, deviceVo.DeviceIdbw, ref blockList);
                // For each block, its tag and the analog, discrete and text tags carrying that
                // block type are deleted, so addTagsData can recreate them.
                foreach (BlockCfgVo block in blockList)
                {
                    bwCfgDao.DeleteBlockCfg(nodeId, deviceVo.DeviceIdbw);
                    bwCfgDao.DeleteTagByTagName(nodeId, deviceVo.DeviceIdbw, block.TagName);
                    bwCfgDao.DeleteTAnalogByParaName(nodeId, deviceVo.DeviceIdbw, block.BlockTypeName);
                    bwCfgDao.DeleteTDiscreteByParaName(nodeId, deviceVo.DeviceIdbw, block.BlockTypeName);
                    bwCfgDao.DeleteTTextByParaName(nodeId, deviceVo.DeviceIdbw, block.BlockTypeName);
                }
                // IsExist false means the entry came from new input, so the stored device is
                // replaced by one built from it; a device listed as existing keeps its row.
                if (!info.IsExist)
                {
                    bwCfgDao.DeleteDevice(deviceVo.ProjNodeIdbw, deviceVo.DeviceIdbw);
                    bwCfgDao.DeleteDeviceA(deviceVo.DeviceIdbw);
                    deviceVo = insertDevice(projId, nodeId, comportId, comportNum, info, new DeviceVo());
                }
            }
            else
            {
                deviceVo = insertDevice(projId, nodeId, comportId, comportNum, info, deviceVo);
            }

            // Blocks and tags are added only when a valid device id came back.
            if (deviceVo.DeviceIdbw > 0)
            {
                addBlocksData(projId, nodeId, comportId, deviceVo.DeviceIdbw, deviceVo.DeviceName, BaseBlockName);
                addTagsData(nodeId, deviceVo.DeviceIdbw, BaseDeviceType, BaseBlockName, deviceVo.DeviceName);
            }
        }

        private DeviceVo insertDevice(int projId, int nodeId, int comportId, int comportNum, BaseDeviceInfo info, DeviceVo deviceVo)
        {
            // A brand delegate replaces the whole default insert, including the unit number and
            // the pDeviceA row.
            if (CustomInsertDeviceInfo != null)
                return CustomInsertDeviceInfo(projId, nodeId, comportId, comportNum, info, deviceVo);

            int unitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);
            // Same host:port form that splitIpPort parses in Discovery, so h and 8193 give
            // "h:8193".
            string ipPort = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
            deviceVo.ProjIdbw = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw = comportId;
            deviceVo.ComportNbr = comportNum;
            deviceVo.DeviceName = info.DeviceName;
            deviceVo.Description = info.DeviceName;
            deviceVo.UnitNumber = unitNumber;
            deviceVo.DeviceType = BaseDeviceType;
            deviceVo.DeviceText1 = ipPort;
            deviceVo.DeviceText2 = "";
            bwCfgDao.InsertDevice(deviceVo);
            // Read back by comport and name to get the id the database assigned.
            bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);

            // The pDeviceA row is written only for a device that received an id.
            if (deviceVo.DeviceIdbw > 0)
            {
                bwCfgDao.InsertDeviceA(new DeviceAVo { ProjNodeIdbw = nodeId, ComportIdbw = comportId, DeviceIdbw = deviceVo.DeviceIdbw, ComportNbr = comportNum, UnitNumber = unitNumber, DeviceText1 = ipPort, DeviceText2 = "", DeviceText3 = "", DeviceText4 = "" });
            }
            return deviceVo;
        }

        // 依範本 (pParaAnalog / pParaDiscrete / pParaText) 建立裝置的 Tag
        private void addTagsData(int nodeId, int deviceId, string deviceType, string blockTypeName, string equipName)
        {
            // Template rows for deviceType and blockTypeName become tags named device:parameter,
            // so device M1 with parameter X gives M1:X.
            List<AnalogVo> analogs = new List<AnalogVo>();
            bwCfgDao.GetParaAnalog(deviceType, blockTypeName, ref analogs);
            foreach (AnalogVo a in analogs)
            {
                // ParaName holds the block type, which addDeviceData matches when deleting tags on
                // re-import; span and output limits are parsed from the template's strings.
                bwCfgDao.InsertTAnalog(new TAnalogVo
                {
                    ProjNodeIdbw = nodeId, TagName = equipName + ":" + a.ParaName, Description = a.Description, ScanType = a.ScanType, ParaName = blockTypeName,
                    DeviceIdbw = deviceId, Address = a.Address, ConversionCode = a.ConversionCode, StartBit = a.StartBit, Length = a.Length,
                    SignalReverse = a.SignalReverse, ScalingType = a.ScalingType, ScalingFactor1 = a.ScalingFactor1, ScalingFactor2 = a.ScalingFactor2,
                    ReadOnly = a.ReadOnly, Value = a.Value, SpanHigh = Parser.ParseDouble(a.SpanHigh), SpanLow = Parser.ParseDouble(a.SpanLow),
                    OutputHigh = Parser.ParseDouble(a.OutputHigh), OutputLow = Parser.ParseDouble(a.OutputLow), EngUnit = a.EngUnit, IntDspFmt = a.IntDspFmt,
                    FraDspFmt = a.FraDspFmt, ReservedInt1 = a.ReservedInt1, ReservedInt2 = a.ReservedInt2, ReservedText1 = a.ReservedText1,
                    ReservedText2 = a.ReservedText2, ArrayItemNumber = a.ArrayItemNumber
                });
            }

            List<DiscreteVo> discretes = new List<DiscreteVo>();
            bwCfgDao.GetParaDiscrete(deviceType, blockTypeName, ref discretes);
            foreach (DiscreteVo d in discretes)
            {
                // Same copy for discrete tags, with Value converted to an int.
                bwCfgDao.InsertTDiscrete(new TDiscreteVo
                {
                    ProjNodeIdbw = nodeId, TagName = equipName + ":" + d.ParaName, Description = d.Description, ScanType = d.ScanType, ParaName = blockTypeName,
                    DeviceIdbw = deviceId, Address = d.Address, ConversionCode = d.ConversionCode, StartBit = d.StartBit, Length = d.Length,
                    SignalReverse = d.SignalReverse, ReadOnly = d.ReadOnly, Value = Convert.ToInt32(d.Value),
                    State_0 = d.State_0, State_1 = d.State_1, State_2 = d.State_2, State_3 = d.State_3, State_4 = d.State_4, State_5 = d.State_5, State_6 = d.State_6, State_7 = d.State_7,
                    ReservedInt1 = d.ReservedInt1, ReservedInt2 = d.ReservedInt2, ReservedText1 = d.ReservedText1, ReservedText2 = d.ReservedText2, ArrayItemNumber = d.ArrayItemNumber
                });
            }

            List<TextVo> texts = new List<TextVo>();
            bwCfgDao.GetParaText(deviceType, blockTypeName, ref texts);
            foreach (TextVo t in texts)
            {
                // Same copy for text tags, keeping the template's TextLen.
                bwCfgDao.InsertTText(new TTextVo
                {
                    ProjNodeIdbw = nodeId, TagName = equipName + ":" + t.ParaName, Description = t.Description, ScanType = t.ScanType, ParaName = blockTypeName,
                    DeviceIdbw = deviceId, Address = t.Address, ConversionCode = t.ConversionCode, TextLen = t.TextLen, ReadOnly = t.ReadOnly, Value = t.Value,
                    ReservedInt1 = t.ReservedInt1, ReservedInt2 = t.ReservedInt2, ReservedText1 = t.ReservedText1, ReservedText2 = t.ReservedText2, ArrayItemNumber = t.ArrayItemNumber
                });
            }
        }

        #endregion

        #region Node steps after an import

        /// <summary>
        /// 建立節點資料夾 (pgm: 程式檔, export: 匯出檔)。
        /// </summary>
        public bool ArrangeScadaNode(string projName, string nodeName)
        {
            // CreateDirectory creates missing parents and does nothing for folders that already
            // exist, so the method can be rerun; it returns true unless it throws.
            string nodePath = getScadaNodePath(projName, nodeName);
            Directory.CreateDirectory(Path.Combine(nodePath, "pgm"));
            Directory.CreateDirectory(Path.Combine(nodePath, "export"));
            return true;
        }

        /// <summary>
        /// 將安裝位置 SetUp/ViewDaq 下的檔案複製到節點資料夾 (已存在者覆寫)。
        /// </summary>
        public bool CopyViewDaqFiles(string projName, string nodeName)
        {
            string source = Path.Combine(rootPath, SetupFolder, "ViewDaq");
            // Returns false when the source folder is missing, before anything is created.
            if (!Directory.Exists(source)) return false;

            string nodePath = getScadaNodePath(projName, nodeName);
            Directory.CreateDirectory(nodePath);
            // Only files directly in the folder are copied, not subfolders, and existing files are
            // overwritten.
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(nodePath, Path.GetFileName(file)), true);
            return true;
        }

        /// <summary>
        /// 交由 SCADA 下載節點組態 (安裝位置的 download 程式)。
        /// </summary>
        public bool DownloadNode(string projName, string nodeName)
        {
            return runNodeProgram("download", projName, nodeName);
        }

        /// <summary>
        /// 啟動節點的 Datacore (安裝位置的 datacore 程式)。
        /// </summary>
        public bool StartDatacore(string projName, string nodeName)
        {
            return runNodeProgram("datacore", projName, nodeName);
        }

        private bool runNodeProgram(string program, string projName, string nodeName)
        {
            // The program name is joined to the install location as given, with no extension
            // added, so File.Exists needs that exact file name.
            string file = Path.Combine(rootPath, program);
            if (!File.Exists(file))
            {
                logger.Warn("[{0}] {1} not found.", program, file);
                return false;
            }
            // Project and node are passed as two quoted arguments, so names containing spaces stay
            // whole.
            using (Process process = Process.Start(new ProcessStartInfo(file, string.Format("\"{0}\" \"{1}\"", projName, nodeName)) { UseShellExecute = false }))
            {
                // Blocks until the program exits; only exit code 0 counts as success.
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }

        #endregion

        #region IServices members a brand does not offer
        /// <summary>
        /// Each member here throws NotSupportedException until a brand overrides it; the
        /// Task-returning ones throw at the call itself rather than returning a faulted task.
        /// </summary>
        public virtual WebAccess WebAccess { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public virtual Task<StatusBarListOutput> GetStatusBarData() => throw new NotSupportedException();
        public virtual Task<StatusBarOutput> GetStatusBarData(int id) => throw new NotSupportedException();
        public virtual Task<AllInfoOutput> GetAllInfoData(int id) => throw new NotSupportedException();
        public virtual Task<NormalOutput> GetNormalData(int id) => throw new NotSupportedException();
        public virtual Task<StatusOutput> GetStatusData(int id) => throw new NotSupportedException();
        public virtual Task<PositionOutput> GetPositionData(int id) => throw new NotSupportedException();
        public virtual Task<GCodeOutput> GetGCodeData(int id) => throw new NotSupportedException();
        public virtual Task<OtherCodeOutput> GetOtherCodeData(int id) => throw new NotSupportedException();
        public virtual Task<FeedSpindleOutput> GetFeedSpindleData(int id) => throw new NotSupportedException();
        public virtual Task<TimeOutput> GetTimeData(int id) => throw new NotSupportedException();
        public virtual Task<PartOutput> GetPartData(int id) => throw new NotSupportedException();
        public virtual Task<UtilTodayOutput> GetUtilToday(int id) => throw new NotSupportedException();
        public virtual Task<UtilSingleOutput> GetUtilSingle(int id, UtilSingleInput input) => throw new NotSupportedException();
        public virtual Task<CurrentAlarmOutput> GetCurrentAlarmData(int id) => throw new NotSupportedException();
        public virtual Task<HistoryAlarmOutput> GetHistoryAlarmData(int id) => throw new NotSupportedException();
        public virtual BaseAPIOutput ExportHistoryAlarm(int id) => throw new NotSupportedException();
        public virtual Task<CurrentMessageOutput> GetCurrentMessageData(int id) => throw new NotSupportedException();
        public virtual Task<HistoryMessageOutput> GetHistoryMessageData(int id) => throw new NotSupportedException();
        public virtual BaseAPIOutput ExportHistoryMessage(int id) => throw new NotSupportedException();
        public virtual BaseAPIOutput GetNcListData(string source, int id, GetNcListInput input) => throw new NotSupportedException();
        public virtual BaseAPIOutput DownloadNcFile(string source, int id, DownloadNcInput input) => throw new NotSupportedException();
        public virtual BaseAPIOutput DeleteNcFile(string source, int id, DeleteNcInput input) => throw new NotSupportedException();
        public virtual BaseAPIOutput UploadNcFile(string dest, int id, UploadNcInput input) => throw new NotSupportedException();
        public virtual string GetNcContentData(string source, int id, GetNcContentInput input) => throw new NotSupportedException();
        public virtual BaseAPIOutput UpdateNcContentData(string source, int id, UpdateNcContentInput input) => throw new NotSupportedException();
        public virtual Task<SpindleDataOutput> GetSpindleData(int id) => throw new NotSupportedException();
        public virtual Task<ServoDataOutput> GetServoData(int id) => throw new NotSupportedException();
        public virtual Task<OffsetDataOutput> GetToolOffsetData(int id) => throw new NotSupportedException();
        public virtual SetOffsetOutput SetToolOffsetData(int id, SetOffsetInput input) => throw new NotSupportedException();
        public virtual Task<BaseAPIOutput> ExportToolOffset(int id) => throw new NotSupportedException();
        public virtual Task<WorkCoordDataOutput> GetWorkCoordData(int id) => throw new NotSupportedException();
        public virtual SetWorkCoordSingleOutput SetWorkCoordData(int id, SetWorkCoordSingleInput input) => throw new NotSupportedException();
        public virtual Task<BaseAPIOutput> ExportWorkCoord(int id) => throw new NotSupportedException();
        public virtual MacroDataOutput GetMacroData(int id) => throw new NotSupportedException();
        public virtual SetMacroOutput SetMacroData(int id, SetMacroInput input) => throw new NotSupportedException();
        public virtual BaseAPIOutput ExportMacro(int id) => throw new NotSupportedException();
        public virtual Task<PlcVerOutput> GetPLCVersion(int id) => throw new NotSupportedException();
        public virtual Task<PlcAddrOutput> GetPLCAddress(int id, string addr) => throw new NotSupportedException();
        public virtual Task<PlcStatusOutput> GetPLCStatus(int id, string addr, int start, int end) => throw new NotSupportedException();
        public virtual Task<SetPlcStatusOutput> SetPLCStatus(int id, SetPlcStatusInput input) => throw new NotSupportedException();
        public virtual Task<ToolDataOutput> GetToolData(int id) => throw new NotSupportedException();
        public virtual SetToolDataOutput SetToolData(int id, SetToolDataInput input) => throw new NotSupportedException();
        public virtual Task<BaseAPIOutput> ExportTool(int id) => throw new NotSupportedException();
        public virtual Task<PocketDataOutput> GetPocketData(int id) => throw new NotSupportedException();
        /// <summary>
        /// SetToolData has three overloads, told apart only by their input type.
        /// </summary>
        public virtual SetPocketDataOutput SetToolData(int id, SetPocketDataInput input) => throw new NotSupportedException();
        public virtual Task<BaseAPIOutput> ExportPocket(int id) => throw new NotSupportedException();
        public virtual Task<PresetDataOutput> GetPresetData(int id, string name) => throw new NotSupportedException();
        public virtual SetPresetDataOutput SetPresetData(int id, SetPresetDataInput input) => throw new NotSupportedException();
        public virtual Task<BaseAPIOutput> ExportPreset(int id, string name) => throw new NotSupportedException();
        public virtual Task<ToolDataSiemensOutput> GetToolDataSiemens(int id) => throw new NotSupportedException();
        public virtual Task<ToolEdgeParameterSiemensOutput> GetToolEdgeParameterSiemens(int id, string no) => throw new NotSupportedException();
        public virtual Task<BaseAPIOutput> ExportToolEdgeParameterSiemens(int id, string tool, string edge) => throw new NotSupportedException();
        public virtual Task<MaintDataOutput> GetMaintData(int id) => throw new NotSupportedException();
        public virtual AddMaintSingleOutput AddMaintData(int id, AddMaintSingleInput input) => throw new NotSupportedException();
        public virtual SetMaintOutput SetMaintData(int id, SetMaintInput input) => throw new NotSupportedException();
        public virtual DelMaintSingleOutput DelMaintData(int id, DelMaintSingleInput input) => throw new NotSupportedException();
        public virtual Task<ToolManageDataOutput> GetToolsData(int id) => throw new NotSupportedException();
        public virtual AddToolSingleOutput AddToolData(int id, AddToolSingleInput input) => throw new NotSupportedException();
        public virtual SetToolManageOutput SetToolData(int id, SetToolManageInput input) => throw new NotSupportedException();
        public virtual DelToolSingleOutput DelToolData(int id, DelToolSingleInput input) => throw new NotSupportedException();
        #endregion
    }
}
