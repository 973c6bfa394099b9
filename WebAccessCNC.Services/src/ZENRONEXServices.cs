/*
 * Imports and discovers network-attached CNC devices of the FOCAS device type in a project node's
 * configuration database. Discovery merges the devices already stored on a node with
 * caller-supplied candidates. It checks each candidate's name and IP address and flags name
 * clashes against existing devices and tags. ImportDB opens or creates the project and node, then
 * deletes stored devices that are absent from the import list. It then places the remaining
 * entries on TCPIP comports and writes device, device-attribute, block and tag rows for each.
 * Every other interface member throws NotImplementedException.
 */
using DatabaseManager;
using WebAccessCNC.Models;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using WebAccessSDK;

namespace WebAccessCNC.Services
{
    /// <summary>
    /// Implements Interface.IServices on top of BaseServices, which supplies bwCfgDao, logger and
    /// the helpers used below, such as openOrCreateProject, deleteDeviceAllData, addBlocksData and
    /// getUnitNumber. Of the public members, only ImportDB and Discovery do any work.
    /// </summary>
    public class ZENRONEXServices : BaseServices, Interface.IServices
    {
        public ZENRONEXServices() : base() { }
        /// <summary>
        /// Passes an externally built BwCfgDao to the base class, so the import and discovery steps
        /// below run their queries and inserts against that instance.
        /// </summary>
        public ZENRONEXServices(BwCfgDao bwCfgDao) : base(bwCfgDao) { }

        #region APIs
        /// <summary>
        /// Synchronises the FOCAS devices of one node with deviceInfoList. The project and node are
        /// opened or created under the local host name. Stored devices missing from the list are
        /// deleted, then list entries are placed on comports and written. Deletion runs before
        /// insertion so that removed devices no longer count toward a comport's 256-device limit
        /// when free slots are chosen. Any exception stops the remaining steps, is logged, and its
        /// message and stack trace are returned, and Result is not set true.
        /// </summary>
        public ImportDBOutput ImportDB(string projName, string nodeName, List<ZENRONEXDeviceInfo> deviceInfoList)
        {
            ImportDBOutput output = new ImportDBOutput();
            // The machine's host name serves both as the node host and as the editor recorded on
            // the project.
            string localHostName = Dns.GetHostName();
            string projNodeName = localHostName;
            string projEditBy = localHostName;
            int projId = 0;
            int nodeId = 0;
            try
            {
                // The access code is fetched once and handed to both open-or-create calls.
                string accessCode = getLocalRemoteAccessCode();

                logger.Info("[ImportDB] zenronex Processing Start.");

                // The node lookup needs projId, so the project must be resolved first.
                projId = openOrCreateProject(projEditBy, projName, accessCode);
                nodeId = openOrCreateNode(projNodeName, projId, nodeName, accessCode);

                // Entries are matched against stored devices by IP and by name cut to 12
                // characters, the same truncation _addComportData applies afterwards.
                _deleteOriginDeviceData(projId, nodeId, deviceInfoList);

                // Sorts deviceInfoList in place and may shorten DeviceName on its items, so the
                // caller's list and objects are changed.
                _addComportData(projId, nodeId, deviceInfoList);
                logger.Info("[ImportDB] zenronex Processing Success.");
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

        /// <summary>
        /// Returns true when the name contains any space, ampersand, period, percent sign, comma,
        /// equals sign, hash, apostrophe or colon. For example "CNC 01" and "A:B" are rejected
        /// while "CNC_01" passes. Tag names are later built as device name, colon, parameter name,
        /// so a name without colons keeps that separator unambiguous.
        /// </summary>
        bool _invalidDevName(string devname)
        {
            return Regex.IsMatch(devname, @"[ \&\.\%\,\=\#\'\:]+");
        }

        /// <summary>
        /// Returns the node's stored FOCAS devices, marked IsExist, followed by the valid
        /// candidates from input.ZENRONEXInfoList, marked not existing. Nothing is written to the
        /// database here. A null input returns an empty output without touching the connection. On
        /// an exception the output keeps whatever entries were added before it, plus the message
        /// and stack trace.
        /// </summary>
        public DiscoverZENRONEXOutput Discovery(DiscoverZENRONEXInput input)
        {
            DiscoverZENRONEXOutput output = new DiscoverZENRONEXOutput();

            if (input == null)
            {
                return output;
            }

            try
            {
                // Close runs in the finally block, so the connection is released whether the body
                // succeeds or throws.
                bwCfgDao.Open();

                // Tag names on the node are collected only to detect clashes with candidate device
                // names.
                List<TagVo> tagVoList = bwCfgDao.GetAllTagData(input.ProjectName, input.NodeName, "b");

                List<ZENRONEXDeviceInfo> devInfoList = _getExistDeviceList(input.ProjectName, input.NodeName);

                output.Result = true;

                output.DeviceInfoList.AddRange(devInfoList);

                // Names on both sides are compared trimmed and lower-cased, so an existing "Mill1"
                // and a candidate "MILL1" are treated as a clash.
                HashSet<string> existNames = new HashSet<string>();
                foreach (var item in devInfoList)
                {
                    existNames.Add(item.DeviceName.Trim().ToLower());
                }
                // The tag lookup may return null; the device list cannot, because
                // _getExistDeviceList always returns a new list.
                if (tagVoList != null)
                {
                    foreach (var item in tagVoList)
                    {
                        existNames.Add(item.TagName.Trim().ToLower());
                    }
                }

                List<ZENRONEXDeviceInfo> parsedInfoList = new List<ZENRONEXDeviceInfo>();

                if (input.ZENRONEXInfoList != null)
                {
                    foreach (var info in input.ZENRONEXInfoList)
                    {
                        // The pattern is tested before trimming. A rejected entry is only logged
                        // and skipped; it does not appear in the output.
                        if (_invalidDevName(info.ZENRONEXDeviceName))
                        {
                            logger.Error("invlid device name: " + info.ZENRONEXDeviceName);
                            continue;
                        }
                        info.ZENRONEXDeviceName = info.ZENRONEXDeviceName.Trim();
                        // Names are cut to 12 characters, the same limit ImportDB applies. For
                        // example "Lathe-Line-0001" becomes "Lathe-Line-0", and the conflict check
                        // below uses the shortened name.
                        if (info.ZENRONEXDeviceName.Length > 12) info.ZENRONEXDeviceName = info.ZENRONEXDeviceName.Substring(0, 12);
                        // A conflict is only flagged: the candidate is still added to the output,
                        // with IsConflict true.
                        bool isConflict = existNames.Contains(info.ZENRONEXDeviceName.ToLower());
                        bool isValidIP = false;
                        IPAddress ipAddress;
                        // Only text that IPAddress.TryParse accepts as an IPv4 or IPv6 address
                        // passes. A host name such as "cnc01" fails, and that entry is logged and
                        // skipped.
                        if (IPAddress.TryParse(info.FANUCIP, out ipAddress))
                        {
                            switch (ipAddress.AddressFamily)
                            {
                                case System.Net.Sockets.AddressFamily.InterNetwork:
                                    isValidIP = true;
                                    break;
                                case System.Net.Sockets.AddressFamily.InterNetworkV6:
                                    isValidIP = true;
                                    break;
                            }
                        }
                        if (!isValidIP)
                        {
                            logger.Error("brother addr:" + info.FANUCIP + " not correct.");
                            continue;
                        }
                        // Port and path are copied as given, with no range or format check.
                        ZENRONEXDeviceInfo devInfo = new ZENRONEXDeviceInfo()
                        {
                            DeviceName = info.ZENRONEXDeviceName,
                            DeviceIP = info.FANUCIP,
                            DevicePort = info.ZENRONEXPort,
                            DevicePath = info.ZENRONEXPath,
                            IsExist = false,
                            IsConflict = isConflict,
                        };
                        parsedInfoList.Add(devInfo);
                    }

                    // Valid candidates are appended after the stored devices, so stored entries
                    // always come first in DeviceInfoList.
                    output.DeviceInfoList.AddRange(parsedInfoList);

                }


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
        #endregion

        #region Methods

        private void _getDeviceVoIPPort(DeviceVo vo, out string IP, out int port)
        {
            IP = string.Empty;
            port = 0;
            int pos = vo.DeviceText1.LastIndexOf(':');
            if (pos >= 0)
            {
                string strPort = vo.DeviceText1.Substring(pos + 1);
                int.TryParse(strPort, out port);
                IP = vo.DeviceText1.Substring(0, pos);
            }
        }

        /// <summary>
        /// Reads the node's stored FOCAS devices by project and node name and converts each into a
        /// ZENRONEXDeviceInfo marked IsExist. The address and port are recovered from DeviceText1
        /// and the path from DeviceText2. The result is an empty list, not null, when the query
        /// yields nothing.
        /// </summary>
        List<ZENRONEXDeviceInfo> _getExistDeviceList(string projName, string nodeName)
        {
            List<ZENRONEXDeviceInfo> devInfoList = new List<ZENRONEXDeviceInfo>();
            List<DeviceVo> deviceDataList = new List<DeviceVo>();
            List<DeviceVo> deviceFocasList = null;
            bwCfgDao.GetDeviceDataListByName(projName, nodeName, "FOCAS", ref deviceFocasList);
            if (deviceFocasList != null) { deviceDataList.AddRange(deviceFocasList); }

            foreach (var vo in deviceDataList)
            {
                string ip = string.Empty;
                int port = 0;
                _getDeviceVoIPPort(vo, out ip, out port);
                ZENRONEXDeviceInfo dev = new ZENRONEXDeviceInfo();
                dev.DeviceName = vo.DeviceName;
                dev.DeviceIP = ip;
                dev.DevicePort = port;
                dev.DevicePath = vo.DeviceText2;
                dev.IsExist = true;
                devInfoList.Add(dev);
            }
            return devInfoList;
        }

        /// <summary>
        /// Chooses the comport for the next device on the node. It first looks for an existing
        /// FOCAS comport numbered 60 or below that holds fewer than 256 devices, and returns its
        /// number, device count and id. Failing that, it returns the lowest number from 1 to 60 not
        /// in use on the node, with count 0 and comportId -1, which tells the caller to insert the
        /// comport. If all 60 numbers are taken, all three outputs stay -1.
        /// </summary>
        private void _getValidComportNum(int projId, int nodeId, out int comportNbr, out int numDevice, out int comportId)
        {
            comportId = -1;
            comportNbr = -1;
            numDevice = -1;

            List<DeviceVo> devList = new List<DeviceVo>();
            List<DeviceVo> deviceDataList = null;

            bwCfgDao.GetDeviceDataList(projId, nodeId, "FOCAS", ref deviceDataList);
            devList.AddRange(deviceDataList);
            logger.Info("Has device({0}) count:{1}", "FOCAS", devList.Count);

            HashSet<int> portSet = new HashSet<int>();

            // Sizes the counting arrays to cover the largest stored comport number plus headroom.
            // For example, devices on comports 1, 1 and 5 give max(3, 5 + 1) + 10 = 16. An empty
            // list gives max(0, 0 + 1) + 10 = 11.
            int arraySize = Math.Max(devList.Count, devList.Select(d => d.ComportNbr).DefaultIfEmpty(0).Max() + 1) + 10;
            int[] ports = new int[arraySize];
            int[] dnums = new int[arraySize];
            Array.Clear(dnums, 0, dnums.Length);
            // ports holds a comport id per number, with -1 marking numbers that have no FOCAS
            // device. dnums counts the devices per number, starting at zero.
            for (int i = 0; i < ports.Length; ++i)
            {
                ports[i] = -1;
            }
            foreach (DeviceVo dv in devList)
            {
                if (dv.ComportNbr < dnums.Length)
                {
                    dnums[dv.ComportNbr] ++;
                    // A later device on the same number overwrites the stored id.
                    ports[dv.ComportNbr] = dv.ComportIdbw;
                    portSet.Add(dv.ComportNbr);
                }
            }

            bool breakOut = false;
            // HashSet enumeration order is unspecified, so when several comports have room any of
            // them may be chosen, not necessarily the lowest number.
            foreach (int port in portSet)
            {
                // Numbers above 60 are never reused, matching the 1 to 60 range of the fallback
                // search below.
                if (port > 60)
                {
                    continue;
                }
                // A comport holding 256 or more devices counts as full.
                if (dnums[port] >= 256)
                {
                    continue;
                }
                comportId = ports[port];
                comportNbr = port;
                numDevice = dnums[port];
                breakOut = true;
                break;
            }
            // Reaching this point with devices present means every stored FOCAS comport is above
            // 60 or full.
            if (!breakOut && devList.Count > 0)
            {
                logger.Warn("Cannot find valid comport!? Has to find valid comport in {0} devices.", devList.Count);
            }
            if (!breakOut)
            {
                // The used numbers are looked up by node alone, with no device type, unlike the
                // FOCAS query above.
                List<int> usedNums = bwCfgDao.GetUsedComportNumList(nodeId);
                for (int port = 1; port <= 60; ++port)
                {
                    // Takes the lowest free number. If 1 to 60 are all used, the outputs stay -1
                    // and _addComportData throws.
                    if (usedNums.IndexOf(port) == -1)
                    {
                        comportNbr = port;
                        numDevice = 0;
                        // comportId is newly insert .. need to find new comportId.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes each import entry as a device on a comport. It fills one comport until the count
        /// reaches 256 and then searches again. The search runs for the first entry and after each
        /// fill. A comportId of -1 from the search means a new TCPIP comport is inserted, described
        /// by that entry's name and address, and its id is read back by node and number. Devices
        /// are written through _addDeviceData, which also handles entries already stored on that
        /// comport.
        /// </summary>
        private void _addComportData(int projId, int nodeId, List<ZENRONEXDeviceInfo> deviceInfoList)
        {
            logger.Info("[_addComportData] brother addComportData Start Processing.");
            List<DeviceVo> devList = new List<DeviceVo>();
            List<DeviceVo> deviceDataList = null;

            bwCfgDao.GetDeviceDataList(projId, nodeId, "FOCAS", ref deviceDataList);
            devList.AddRange(deviceDataList);

            // The duplicate check below compares each name only with the entry just before it, so
            // repeats are skipped only where the sort places them next to each other.
            deviceInfoList.Sort(new ZENRONEXDeviceInfoSortRule());
            int comportNum = 0;
            int comportid = 0;
            int deviceNums = 0;
            bool needFind = true;
            string lastDeviceName = string.Empty;
            foreach (var info in deviceInfoList)
            {
                // Truncation happens before the duplicate check, so two adjacent names sharing
                // their first 12 characters count as duplicates.
                if (info.DeviceName.Length > 12) info.DeviceName = info.DeviceName.Substring(0, 12);
                if (lastDeviceName.Equals(info.DeviceName))
                {
                    logger.Error("[faunc.ImportDB] Duplicate device name!" + info.DeviceName);
                    continue;
                }
                lastDeviceName = info.DeviceName;

                if (needFind)
                {
                    comportid = -1;
                    comportNum = -1;
                    deviceNums = 0;
                    needFind = false;

                    _getValidComportNum(projId, nodeId, out comportNum, out deviceNums, out comportid);

                    // A negative number means no comport from 1 to 60 is free. The throw aborts
                    // the rest of the import through ImportDB's catch.
                    if (comportNum < 0)
                    {
                        logger.Error("[_addComportData] cannot get valid comport. ");
                        throw new Exception("Cannot get valid comport.");
                    }
                    else if (comportNum > 60)
                    {
                        // Setting comportNum to -1 while needFind stays false means this entry and
                        // every later one fail the comportNum > 0 check and are not written.
                        logger.Error("[_addComportData] faunc Not enough comport. ");
                        comportNum = -1;
                        continue;
                    }
                    else
                    {
                        logger.Info(string.Format("found comportNbr:{0} numDevices:{1} comportId:{2}", comportNum, deviceNums, comportid));
                        // An id of -1 means the search found a free number rather than an existing
                        // comport. The comport is created here, and its id exists only after the
                        // insert, which is why it is read back by node and number.
                        if (-1 == comportid)
                        {
                            ComportVo comportVo = new ComportVo();
                            comportVo.ProjIdbw = projId;
                            comportVo.ProjNodeIdbw = nodeId;
                            comportVo.InterfaceName = "TCPIP";
                            comportVo.ComportNbr = comportNum;
                            comportVo.Description = info.DeviceName + "-" + info.DeviceIP;
                            comportVo.TimeOut = 10000;
                            comportVo.PortData2 = 1; // device count
                            bwCfgDao.InsertComport(comportVo);
                            bwCfgDao.GetComportData(nodeId, comportNum, ref comportVo);
                            comportid = comportVo.ComportIdbw;
                        }
                    }
                }
                // Devices are written only while a positive comport number is held.
                if (comportNum > 0)
                {
                    _addDeviceData(projId, nodeId, comportid, comportNum, info);
                    // The count started from the comport's stored device count, so existing
                    // devices count toward the 256 limit.
                    ++deviceNums;
                    if (deviceNums >= 256)  // brother device数量达到256个时,needFind=true,用有效的comport.
                    {
                        needFind = true;
                    }
                }
            }
            logger.Info("[_addComportData] brother addComportData Processing Success.");
        }

        private void _deleteOriginDeviceData(int projId, int nodeId, List<ZENRONEXDeviceInfo> deviceInfolist)
        {
            logger.Info("[_deleteOriginDeviceData] brother Delete Original Data Start.");
            List<DeviceVo> devList = new List<DeviceVo>();
            List<DeviceVo> deviceDataList = null;

            bwCfgDao.GetDeviceDataList(projId, nodeId, "FOCAS", ref deviceDataList);
            devList.AddRange(deviceDataList);

            List<DeviceVo> deleteItems = new List<DeviceVo>();
            for (int i = 0; i < devList.Count; ++i)
            {
                DeviceVo deviceVo = devList[i];

                string ip = string.Empty;
                int port = 0;
                _getDeviceVoIPPort(deviceVo, out ip, out port);

                bool found = false;
                foreach (var info in deviceInfolist)
                {
                    if (info.DeviceIP == ip && (info.DeviceName.Length > 12 ? info.DeviceName.Substring(0, 12) : info.DeviceName) == deviceVo.DeviceName)
                    {
                        found = true;
                        break;
                    }
                }
                if (found == false)
                {
                    deleteItems.Add(deviceVo);
                }
            }
            foreach (var dv in deleteItems)
            {
                deleteDeviceAllData(nodeId, dv.DeviceIdbw);
                logger.Info(string.Format("[_deleteOriginDeviceData] brother Delete Device: {0}.", dv.DeviceName));
                List<DeviceVo> devList2 = new List<DeviceVo>();
                bwCfgDao.GetDeviceListByComportId(dv.ComportIdbw, "", ref devList2);

                // The comport is deleted by node and number only when the lookup finds no devices
                // left on it.
                if (devList2.Count == 0)
                {
                    bwCfgDao.DeleteComport(nodeId, dv.ComportNbr);
                }
            }
            logger.Info("[_deleteOriginDeviceData] brother Delete Original Data End.");
        }

        /// <summary>
        /// Writes one device under comportId and regenerates its blocks and tags. A device not yet
        /// on that comport is inserted fresh. If a device with that name is already there, its
        /// block configurations and the tags tied to each block are deleted first. The device row
        /// itself is deleted and re-inserted only when the entry is not marked IsExist, as with
        /// candidates built by Discovery from caller input.
        /// </summary>
        private void _addDeviceData(int projId, int nodeId, int comportId, int comportNum, ZENRONEXDeviceInfo info)
        {
            string devType = "FOCAS";
            logger.Info("[_addDeviceData] brother Insert Device Start. comportId:{0} deviceName:{1}", comportId, info.DeviceName);
            DeviceVo devVo = new DeviceVo();

            if (!bwCfgDao.GetDeviceData(comportId, info.DeviceName, ref devVo))
            {
                logger.Info("[_addDeviceData] insert into new comport");
                _insertDeviceData(projId, nodeId, comportId, comportNum, info, ref devVo);
            }
            else
            {
                logger.Info("[_addDeviceData] insert into old comport");
                List<BlockCfgVo> blkCfgList = new List<BlockCfgVo>();

                // The block list is read once. For each block, its tag, analog, discrete and text
                // rows are then deleted by the block's tag name and type name.
                bwCfgDao.GetBlockCfgData(nodeId, devVo.DeviceIdbw, ref blkCfgList);
                for (int i = 0; i < blkCfgList.Count; ++i)
                {
                    BlockCfgVo blockVo = blkCfgList[i];
                    bwCfgDao.DeleteBlockCfg(nodeId, devVo.DeviceIdbw);
                    bwCfgDao.DeleteTagByTagName(nodeId, devVo.DeviceIdbw, blockVo.TagName);
                    bwCfgDao.DeleteTAnalogByParaName(nodeId, devVo.DeviceIdbw, blockVo.BlockTypeName);
                    bwCfgDao.DeleteTDiscreteByParaName(nodeId, devVo.DeviceIdbw, blockVo.BlockTypeName);
                    bwCfgDao.DeleteTTextByParaName(nodeId, devVo.DeviceIdbw, blockVo.BlockTypeName);
                }

                if (!info.IsExist) // info的Device是新加入的
                {
                    // Both the device row and its DeviceA row are removed, so the re-insert below
                    // starts with no row under this name on the comport.
                    bwCfgDao.DeleteDevice(devVo.ProjNodeIdbw, devVo.DeviceIdbw);
                    bwCfgDao.DeleteDeviceA(devVo.DeviceIdbw);
                    _insertDeviceData(projId, nodeId, comportId, comportNum, info, ref devVo);
                }
            }
            // Blocks and tags are attached only when a device id greater than zero was obtained.
            if (devVo.DeviceIdbw > 0)
            {
                string deviceType = devType;
                // The device type string doubles as the block type name, which is also the key
                // used to fetch tag templates in _addTagsData.
                string blockTypeName = devType;
                addBlocksData(projId, nodeId, comportId, devVo.DeviceIdbw, devVo.DeviceName, blockTypeName);
                _addTagsData(nodeId, comportId, devVo.DeviceIdbw, deviceType, blockTypeName, devVo.DeviceName);
            }
            logger.Info("[_addDeviceData] brother Insert Device End.");
        }

        /// <summary>
        /// Creates the node's tags for one device by copying every analog, discrete and text
        /// parameter template defined for deviceType and blockTypeName. Each tag is named
        /// equipName, a colon and the template's ParaName; for example "Mill1" and "SPEED" give
        /// "Mill1:SPEED". On every tag, ParaName holds the block type name, change logging is off,
        /// and security area and level are 0.
        /// </summary>
        private void _addTagsData(int nodeId, int comportId, int deviceId, string deviceType, string blockTypeName, string equipName)
        {
            logger.Info("[_addTagsData] brother Insert Tags Start.");
            List<AnalogVo> analogList = new List<AnalogVo>();
            bwCfgDao.GetParaAnalog(deviceType, blockTypeName, ref analogList);
            foreach (var analog in analogList)
            {
                TAnalogVo analogVo = new TAnalogVo
                {
                    ProjNodeIdbw = nodeId,
                    TagName = equipName + ":" + analog.ParaName,
                    Description = analog.Description,
                    ScanType = analog.ScanType,
                    ParaName = blockTypeName,
                    DeviceIdbw = deviceId,
                    Address = analog.Address,
                    ConversionCode = analog.ConversionCode,
                    StartBit = analog.StartBit,
                    Length = analog.Length,
                    SignalReverse = analog.SignalReverse,
                    ScalingType = analog.ScalingType,
                    ScalingFactor1 = analog.ScalingFactor1,
                    ScalingFactor2 = analog.ScalingFactor2,
                    Datalog = false,
                    DataLogDB = 0.0,
                    ChangeLog = false,
                    ReadOnly = analog.ReadOnly,
                    KeepPrevVal = false,
                    Value = analog.Value,
                    SecurityArea = 0,
                    SecurityLevel = 0,
                    SpanHigh = Parser.ParseDouble(analog.SpanHigh),
                    SpanLow = Parser.ParseDouble(analog.SpanLow),
                    OutputHigh = Parser.ParseDouble(analog.OutputHigh),
                    OutputLow = Parser.ParseDouble(analog.OutputLow),
                    EngUnit = analog.EngUnit,
                    IntDspFmt = analog.IntDspFmt,
                    FraDspFmt = analog.FraDspFmt,
                    ReservedInt1 = analog.ReservedInt1,
                    ReservedInt2 = analog.ReservedInt2,
                    ReservedText1 = analog.ReservedText1,
                    ReservedText2 = analog.ReservedText2,
                    ArrayItemNumber = analog.ArrayItemNumber,
                };

                // Each analog template yields exactly one inserted row; no existing-tag check is
                // made here.
                bwCfgDao.InsertTAnalog(analogVo);
            }

            // Discrete templates carry eight state labels, copied to State_0 through State_7, and
            // no scaling fields.
            List<DiscreteVo> discreteList = new List<DiscreteVo>();
            bwCfgDao.GetParaDiscrete(deviceType, blockTypeName, ref discreteList);
            foreach (var discrete in discreteList)
            {
                TDiscreteVo discreteVo = new TDiscreteVo
                {
                    ProjNodeIdbw = nodeId,
                    TagName = equipName + ":" + discrete.ParaName,
                    Description = discrete.Description,
                    ScanType = discrete.ScanType,
                    ParaName = blockTypeName,
                    DeviceIdbw = deviceId,
                    Address = discrete.Address,
                    ConversionCode = discrete.ConversionCode,
                    StartBit = discrete.StartBit,
                    Length = discrete.Length,
                    SignalReverse = discrete.SignalReverse,
                    Datalog = false,
                    DataLogDB = 0,
                    ChangeLog = false,
                    ReadOnly = discrete.ReadOnly,
                    KeepPrevVal = false,
                    Value = Convert.ToInt32(discrete.Value),
                    SecurityArea = 0,
                    SecurityLevel = 0,
                    State_0 = discrete.State_0,
                    State_1 = discrete.State_1,
                    State_2 = discrete.State_2,
                    State_3 = discrete.State_3,
                    State_4 = discrete.State_4,
                    State_5 = discrete.State_5,
                    State_6 = discrete.State_6,
                    State_7 = discrete.State_7,
                    ReservedInt1 = discrete.ReservedInt1,
                    ReservedInt2 = discrete.ReservedInt2,
                    ReservedText1 = discrete.ReservedText1,
                    ReservedText2 = discrete.ReservedText2,
                    ArrayItemNumber = discrete.ArrayItemNumber,
                };

                bwCfgDao.InsertTDiscrete(discreteVo);
            }

            List<TextVo> textList = new List<TextVo>();
            bwCfgDao.GetParaText(deviceType, blockTypeName, ref textList);
            // Text tags take TextLen in place of the bit, scaling and state fields used by the
            // other two kinds.
            foreach (var text in textList)
            {
                TTextVo textVo = new TTextVo
                {
                    ProjNodeIdbw = nodeId,
                    TagName = equipName + ":" + text.ParaName,
                    Description = text.Description,
                    ScanType = text.ScanType,
                    ParaName = blockTypeName,
                    DeviceIdbw = deviceId,
                    Address = text.Address,
                    ConversionCode = text.ConversionCode,
                    TextLen = text.TextLen,
                    ChangeLog = false,
                    ReadOnly = text.ReadOnly,
                    KeepPrevVal = false,
                    Value = text.Value,
                    SecurityArea = 0,
                    SecurityLevel = 0,
                    ReservedInt1 = text.ReservedInt1,
                    ReservedInt2 = text.ReservedInt2,
                    ReservedText1 = text.ReservedText1,
                    ReservedText2 = text.ReservedText2,
                    ArrayItemNumber = text.ArrayItemNumber,
                };

                bwCfgDao.InsertTText(textVo);
            }

            logger.Info("[_addTagsData] brother Insert Tags End.");
        }

        private void _insertDeviceData(int projId, int nodeId, int comportId, int comportNum, ZENRONEXDeviceInfo info, ref DeviceVo deviceVo)
        {
            int unitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);
            deviceVo.ProjIdbw = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw = comportId;
            deviceVo.DeviceName = info.DeviceName;
            deviceVo.ComportNbr = comportNum;
            deviceVo.Description = info.DeviceName;
            deviceVo.UnitNumber = unitNumber;
            deviceVo.DeviceType = "FOCAS";
            deviceVo.DeviceText1 = String.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
            deviceVo.DeviceText2 = info.DevicePath;
            bwCfgDao.InsertDevice(deviceVo);

            bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);
            if (deviceVo.DeviceIdbw > 0)
            {
                DeviceAVo deviceAVo = new DeviceAVo();
                deviceAVo.ProjNodeIdbw = nodeId;
                deviceAVo.ComportIdbw = comportId;
                deviceAVo.DeviceIdbw = deviceVo.DeviceIdbw;
                deviceAVo.ComportNbr = comportNum;
                deviceAVo.UnitNumber = unitNumber;
                deviceAVo.DeviceText1 = String.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
                deviceAVo.DeviceText2 = "";
                deviceAVo.DeviceText3 = "";
                deviceAVo.DeviceText4 = "";
                bwCfgDao.InsertDeviceA(deviceAVo);
            }
        }
        #endregion

        #region Not supported
        /// <summary>
        /// Every member in this region, including both accessors of this property, throws
        /// NotImplementedException. They are present because the class implements
        /// Interface.IServices.
        /// </summary>
        public WebAccess WebAccess
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public AddMaintSingleOutput AddMaintData(int id, AddMaintSingleInput input)
        {
            throw new NotImplementedException();
        }

        public AddToolSingleOutput AddToolData(int id, AddToolSingleInput input)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The NC file operations take a source or destination string and an input object, and
        /// throw without using either.
        /// </summary>
        public BaseAPIOutput DeleteNcFile(string source, int id, DeleteNcInput input)
        {
            throw new NotImplementedException();
        }



        public DelMaintSingleOutput DelMaintData(int id, DelMaintSingleInput input)
        {
            throw new NotImplementedException();
        }

        public DelToolSingleOutput DelToolData(int id, DelToolSingleInput input)
        {
            throw new NotImplementedException();
        }

        public BaseAPIOutput DownloadNcFile(string source, int id, DownloadNcInput input)
        {
            throw new NotImplementedException();
        }

        public BaseAPIOutput ExportHistoryAlarm(int id)
        {
            throw new NotImplementedException();
        }

        public BaseAPIOutput ExportHistoryMessage(int id)
        {
            throw new NotImplementedException();
        }

        public BaseAPIOutput ExportMacro(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// These Task-returning members are not async, so the exception is thrown at the call
        /// itself rather than stored in a returned task.
        /// </summary>
        public System.Threading.Tasks.Task<BaseAPIOutput> ExportPocket(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<BaseAPIOutput> ExportPreset(int id, string name)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<BaseAPIOutput> ExportTool(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<BaseAPIOutput> ExportToolEdgeParameterSiemens(int id, string tool, string edge)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<BaseAPIOutput> ExportToolOffset(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<BaseAPIOutput> ExportWorkCoord(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<AllInfoOutput> GetAllInfoData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<CurrentAlarmOutput> GetCurrentAlarmData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<CurrentMessageOutput> GetCurrentMessageData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<FeedSpindleOutput> GetFeedSpindleData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<GCodeOutput> GetGCodeData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<HistoryAlarmOutput> GetHistoryAlarmData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<HistoryMessageOutput> GetHistoryMessageData(int id)
        {
            throw new NotImplementedException();
        }

        public MacroDataOutput GetMacroData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<MaintDataOutput> GetMaintData(int id)
        {
            throw new NotImplementedException();
        }

        public string GetNcContentData(string source, int id, GetNcContentInput input)
        {
            throw new NotImplementedException();
        }

        public BaseAPIOutput GetNcListData(string source, int id, GetNcListInput input)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<NormalOutput> GetNormalData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<OtherCodeOutput> GetOtherCodeData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<PartOutput> GetPartData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<PlcAddrOutput> GetPLCAddress(int id, string addr)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<PlcStatusOutput> GetPLCStatus(int id, string addr, int start, int end)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<PlcVerOutput> GetPLCVersion(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<PocketDataOutput> GetPocketData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<PositionOutput> GetPositionData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<PresetDataOutput> GetPresetData(int id, string name)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<ServoDataOutput> GetServoData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<SpindleDataOutput> GetSpindleData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<StatusBarListOutput> GetStatusBarData()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Overload of the parameterless GetStatusBarData; both throw.
        /// </summary>
        public System.Threading.Tasks.Task<StatusBarOutput> GetStatusBarData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<StatusOutput> GetStatusData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<TimeOutput> GetTimeData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<ToolDataOutput> GetToolData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<ToolDataSiemensOutput> GetToolDataSiemens(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<ToolEdgeParameterSiemensOutput> GetToolEdgeParameterSiemens(int id, string no)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<OffsetDataOutput> GetToolOffsetData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<ToolManageDataOutput> GetToolsData(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<UtilSingleOutput> GetUtilSingle(int id, UtilSingleInput input)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<UtilTodayOutput> GetUtilToday(int id)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<WorkCoordDataOutput> GetWorkCoordData(int id)
        {
            throw new NotImplementedException();
        }

        public SetMacroOutput SetMacroData(int id, SetMacroInput input)
        {
            throw new NotImplementedException();
        }

        public SetMaintOutput SetMaintData(int id, SetMaintInput input)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<SetPlcStatusOutput> SetPLCStatus(int id, SetPlcStatusInput input)
        {
            throw new NotImplementedException();
        }

        public SetPresetDataOutput SetPresetData(int id, SetPresetDataInput input)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The three SetToolData overloads differ only by input type, and each one throws.
        /// </summary>
        public SetToolManageOutput SetToolData(int id, SetToolManageInput input)
        {
            throw new NotImplementedException();
        }

        public SetPocketDataOutput SetToolData(int id, SetPocketDataInput input)
        {
            throw new NotImplementedException();
        }

        public SetToolDataOutput SetToolData(int id, SetToolDataInput input)
        {
            throw new NotImplementedException();
        }

        public SetOffsetOutput SetToolOffsetData(int id, SetOffsetInput input)
        {
            throw new NotImplementedException();
        }

        public SetWorkCoordSingleOutput SetWorkCoordData(int id, SetWorkCoordSingleInput input)
        {
            throw new NotImplementedException();
        }

        public BaseAPIOutput UpdateNcContentData(string source, int id, UpdateNcContentInput input)
        {
            throw new NotImplementedException();
        }

        public BaseAPIOutput UploadNcFile(string dest, int id, UploadNcInput input)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
