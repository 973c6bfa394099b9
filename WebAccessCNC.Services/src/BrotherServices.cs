/*
 * Imports and configures Brother CNC machines into a WebAccess project configuration through the
 * data access object inherited as bwCfgDao. Discovery is read-only. It merges the Brother devices
 * already stored for a project and node with validated candidate machines, and flags candidates
 * whose name clashes with a stored device or tag. ImportDB first deletes stored Brother devices
 * missing from the supplied list. It then places each listed device on a TCP/IP comport numbered 1
 * to 60, with at most 256 devices per comport, and writes the device, its blocks and its tags
 * copied from parameter templates. Every other interface member throws NotImplementedException.
 */
using DatabaseManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;
using WebAccessSDK;
using System.Text.RegularExpressions;

namespace WebAccessCNC.Services
{
    /// <summary>
    /// Brother implementation of IServices; only ImportDB and Discovery do any work. The bwCfgDao
    /// and logger fields used throughout come from BaseServices. So do helpers such as
    /// openOrCreateProject, deleteDeviceAllData, addBlocksData and getUnitNumber.
    /// </summary>
    public class BrotherServices : BaseServices, IServices
    {
        #region Constructor
        /// <summary>
        /// Sets nothing itself; every method below calls bwCfgDao, so it must be usable by the time
        /// ImportDB or Discovery runs.
        /// </summary>
        public BrotherServices()
        {
            return;
        }

        /// <summary>
        /// Hands the DAO to BaseServices, where the methods here read it back as bwCfgDao.
        /// </summary>
        public BrotherServices(BwCfgDao bwCfgDao)
            : base(bwCfgDao)
        {
            return;
        }
        #endregion
        #region API
        /// <summary>
        /// Runs the import in a fixed order: access code, then project id, then node id, then
        /// deletion of stale devices, then insertion. Deletion comes before insertion so that
        /// comports emptied by deletions are already dropped when _getValidComportNum counts
        /// devices and looks for a free comport number. Result becomes true only if every step
        /// returns without throwing. No step here undoes an earlier one, so a failure partway
        /// leaves the writes already made.
        /// </summary>
        public ImportDBOutput ImportDB(string projName, string nodeName, List<BrotherDeviceInfo> deviceInfoList)
        {
            ImportDBOutput output = new ImportDBOutput();

           
            // The local host name serves as the creator for both the project and the node.
            string localHostName = Dns.GetHostName();
            string projectCreator = localHostName;
            string nodeCreator = localHostName;
            int projId = 0;
            int nodeId = 0;

            try
            {
                // Fetched once and passed to both the project and the node lookup.
                string accessCode = getLocalRemoteAccessCode();
                logger.Info("[ImportDB] brother Processing Start.");
                projId = openOrCreateProject(projectCreator, projName, accessCode);

                nodeId = openOrCreateNode(nodeCreator, projId, nodeName, accessCode);
                // Delete Original Data
                _deleteOriginDeviceData(projId, nodeId, deviceInfoList);
                // _addComportData sorts deviceInfoList in place and may truncate DeviceName on its
                // elements, so the caller's list and objects are changed by this call.
                _addComportData(projId, nodeId, deviceInfoList);
                logger.Info("[ImportDB] brother Processing Success.");
                output.Result = true;
            }
            catch (Exception ex)
            {
                // Any exception ends the import, and its message and stack are returned in the
                // output instead of being rethrown.
                logger.Error(ex.ToString());
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }


            return output;
        }

        /// <summary>
        /// Returns true if the name contains at least one space, &amp;, ., %, comma, =, #,
        /// apostrophe or colon. For example, "Mill 01" matches because of the space, while
        /// "Mill_01" does not. Discovery calls this before trimming, so a leading or trailing space
        /// is enough to reject a name. A null name makes Regex.IsMatch throw, which Discovery's
        /// catch turns into SysMsg.
        /// </summary>
        private bool _invalidDevName(string devname)
        {
            return Regex.IsMatch(devname, "[ \\&\\.\\%\\,\\=\\#\\'\\:]+");
        }

        /// <summary>
        /// Returns the stored devices first, with IsExist true, followed by each accepted
        /// candidate, with IsExist false. Nothing is written to the database. A null input returns
        /// an empty output without opening the DAO.
        /// </summary>
        public DiscoverBrotherOutput Discovery(DiscoveBrotherInput input)
        {
            DiscoverBrotherOutput output = new DiscoverBrotherOutput();

            if (input == null)
            {
                return output;
            }

            // The DAO is closed in the finally block, so it is released on success, on exception,
            // and also if Open itself throws.
            try
            {
                // Connect to SQLite database
                bwCfgDao.Open();

                // Get exist tags data list
                List<TagVo> existTags = bwCfgDao.GetAllTagData(
                    input.ProjectName,
                    input.NodeName,
                    "b");

                // Get exist device data list
                List<BrotherDeviceInfo> existDevs = _getExistDeviceList(
                    input.ProjectName,
                    input.NodeName);


                // Result is already true at this point, so an exception while handling candidates
                // returns true together with SysMsg and Stack.
                output.Result = true;

                // add exist devices
                output.DeviceInfoList.AddRange(existDevs);

                // Keys are trimmed, lower-cased names of stored devices and tags; the values are
                // never read, only key presence matters. Example: stored tag "mill01" and
                // candidate "MILL01 " give IsConflict true. Accepted candidates are not added to
                // the map, so two candidates with the same name are not flagged against each
                // other.
                Dictionary<string, int> duplicateMap = new Dictionary<string, int>();
                foreach (BrotherDeviceInfo vo in existDevs)
                {
                    duplicateMap[vo.DeviceName.Trim().ToLower()] = 0;
                }

                // existTags may come back null; existDevs is always a list, because
                // _getExistDeviceList builds a new one.
                if (existTags != null)
                {
                    foreach (TagVo vo in existTags)
                    {
                        duplicateMap[vo.TagName.Trim().ToLower()] = 0;
                    }
                }

                List<BrotherDeviceInfo> newDevs = new List<BrotherDeviceInfo>();
                if (input.brotherInfoList != null)
                {
                    // A candidate with a rejected name or address is only logged and skipped; it
                    // does not appear in the output at all.
                    foreach (BrotherInfo info in input.brotherInfoList) 
                    {
                        if (_invalidDevName(info.BrotherDeviceName))
                        {
                            logger.Error("invlid device name: " + info.BrotherDeviceName);
                            continue;
                        }

                        // Trimmed and cut to 12 characters, the same limit applied in
                        // _addComportData and _deleteOriginDeviceData. The conflict check
                        // therefore compares the name in the form it would be stored. Example:
                        // "BrotherMill01" becomes "BrotherMill0".
                        info.BrotherDeviceName = info.BrotherDeviceName.Trim();
                        if (info.BrotherDeviceName.Length > 12)
                            info.BrotherDeviceName = info.BrotherDeviceName.Substring(0, 12);

                        bool duplicateName = duplicateMap.ContainsKey(
                            info.BrotherDeviceName.ToLower());

                        // Only a literal IPv4 or IPv6 address is accepted; a host name fails
                        // TryParse and the candidate is skipped.
                        bool goodAddr = false;
                        IPAddress address = null;
                        if (IPAddress.TryParse(info.BrotherIP, out address)) {
                            
                            switch (address.AddressFamily) {
                                case System.Net.Sockets.AddressFamily.InterNetwork:
                                    goodAddr = true;
                                    break;
                                case System.Net.Sockets.AddressFamily.InterNetworkV6:
                                    goodAddr = true;
                                    break;
                            }
                        }

                        if (!goodAddr) {
                            logger.Error("brother addr:" + info.BrotherIP + " not correct.");
                            continue;
                        }

                        // The port is copied without validation. IsExist false tells
                        // _addDeviceData that this device must replace any same-named stored row.
                        BrotherDeviceInfo device = new BrotherDeviceInfo
                        {
                            DeviceName = info.BrotherDeviceName,
                            DeviceIP = info.BrotherIP,
                            DevicePort = info.BrotherPort,
                            IsExist = false,
                            IsConflict = duplicateName
                        };

                        // The PLC code picks the PLC enum value and the suffix appended to
                        // Manufacturer. Any other code leaves both at whatever BrotherDeviceInfo
                        // sets by default, and the device is still added.
                        if (info.BrotherPLC == "B00")
                        {
                            device.PLC = BrotherPLC.B0;
                            device.Manufacturer += "(B0)";
                        }
                        else if (info.BrotherPLC == "C00")
                        {
                            device.PLC = BrotherPLC.C0;
                            device.Manufacturer += "(C0)";
                        }
                        else if (info.BrotherPLC == "D00")
                        {
                            device.PLC = BrotherPLC.D0;
                            device.Manufacturer += "(D0)";
                        }

                        newDevs.Add(device);
                    }
                    output.DeviceInfoList.AddRange(newDevs);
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

        #region Private Functions
        // Split DeviceText1 to IP & Port
        private void _getDeviceVoIPPort(DeviceVo vo, out string IP, out int port)
        {
            IP = string.Empty;
            port = 0;

            int lastIndex = vo.DeviceText1.LastIndexOf(':');            
            if (lastIndex < 0) return;

            string strTmp = vo.DeviceText1.Substring(lastIndex + 1);
            IP = vo.DeviceText1.Substring(0, lastIndex);

            // A port text that does not parse leaves port at 0, because TryParse sets its output
            // to 0 on failure.
            int.TryParse(strTmp, out port);
        }

        // Get existing device list
        private List<BrotherDeviceInfo> _getExistDeviceList(string projName, string nodeName)
        {
            // Builds one BrotherDeviceInfo, with IsExist true, for every stored device of the
            // three Brother types. The lookup uses project and node names, while the import
            // helpers use numeric ids.
            List<BrotherDeviceInfo> deviceInfoList = new List<BrotherDeviceInfo>();

            // Get exist brotherDevice list
            List<DeviceVo> brotherDevList = new List<DeviceVo>();

            List<DeviceVo> CncBroB0List = null;
            List<DeviceVo> CncBroC0List = null;
            List<DeviceVo> CncBroD0List = null;
            bwCfgDao.GetDeviceDataListByName(
                projName,
                nodeName,
                "CncBroB0",
                ref CncBroB0List);

            bwCfgDao.GetDeviceDataListByName(
                projName,
                nodeName,
                "CncBroC0",
                ref CncBroC0List);

            bwCfgDao.GetDeviceDataListByName(
                projName,
                nodeName,
                "CncBroD0",
                ref CncBroD0List);

            // Each type list is checked for null, so a type with no stored devices contributes
            // nothing instead of failing.
            if (CncBroB0List != null)
            {
                brotherDevList.AddRange(CncBroB0List);
            }

            if (CncBroC0List != null)
            {
                brotherDevList.AddRange(CncBroC0List);
            }

            if (CncBroD0List != null)
            {
                brotherDevList.AddRange(CncBroD0List);
            }

            foreach (DeviceVo vo in brotherDevList)
            {
                string IP = string.Empty;
                int port = 0;

                // Split DeviceText1 to IP & Port
                _getDeviceVoIPPort(vo, out IP, out port);

                BrotherDeviceInfo tmpInfo = new BrotherDeviceInfo();

                // Only name, address, port and PLC are recovered; the stored comport and unit
                // number are not carried into the result.
                tmpInfo.DeviceName = vo.DeviceName;
                tmpInfo.DeviceIP = IP;
                tmpInfo.DevicePort = port;
                tmpInfo.IsExist = true;

                // The stored device type decides the PLC and the Manufacturer suffix, mirroring
                // the PLC codes Discovery maps for candidates.
                if (vo.DeviceType == "CncBroB0")
                {
                    tmpInfo.PLC = BrotherPLC.B0;
                    tmpInfo.Manufacturer += "(B0)";
                }
                else if (vo.DeviceType == "CncBroC0")
                {
                    tmpInfo.PLC = BrotherPLC.C0;
                    tmpInfo.Manufacturer += "(C0)";
                }
                else if (vo.DeviceType == "CncBroD0")
                {
                    tmpInfo.PLC = BrotherPLC.D0;
                    tmpInfo.Manufacturer += "(D0)";
                }

                // Add to output
                deviceInfoList.Add(tmpInfo);
            }

            return deviceInfoList;
        }

        /// <summary>
        /// Picks where the next devices go. If a stored comport numbered 60 or below holds fewer
        /// than 256 Brother devices, it returns that comport's number, its device count and its id.
        /// Otherwise it returns the first number from 1 to 60 that GetUsedComportNumList does not
        /// report, with numDevice 0 and comportId -1, meaning the comport must still be created. If
        /// every number is taken, all three outputs stay -1, which _addComportData treats as fatal.
        /// </summary>
        private void _getValidComportNum(int projId, int nodeId, out int comportNbr, out int numDevice, out int comportId)
        {
            comportId = -1;
            comportNbr = -1;
            numDevice = -1;

            List<DeviceVo> DeviceDetail = new List<DeviceVo>();

            List<DeviceVo> CncBroB0List = null;
            List<DeviceVo> CncBroC0List = null;
            List<DeviceVo> CncBroD0List = null;
            bwCfgDao.GetDeviceDataList(projId, nodeId, "CncBroB0", ref CncBroB0List);
            bwCfgDao.GetDeviceDataList(projId, nodeId, "CncBroC0", ref CncBroC0List);
            bwCfgDao.GetDeviceDataList(projId, nodeId, "CncBroD0", ref CncBroD0List);

            // AddRange requires each list filled by GetDeviceDataList to be non-null; unlike
            // _getExistDeviceList, no null check is made here.
            DeviceDetail.AddRange(CncBroB0List);
            DeviceDetail.AddRange(CncBroC0List);
            DeviceDetail.AddRange(CncBroD0List);

            logger.Info("Has device({0},{1},{2}) count:{3}", "CncBroB0", "CncBroC0", "CncBroD0", DeviceDetail.Count);

            // key = comport nbr (all connections pool)
            HashSet<int> comportRecord = new HashSet<int>();

            // comport nbr device count;
            int arraySize = Math.Max(DeviceDetail.Count, DeviceDetail.Select(d => d.ComportNbr).DefaultIfEmpty(0).Max() + 1) + 10;
            // arraySize is the larger of the device count and the highest stored comport number
            // plus one, plus 10, so every stored ComportNbr is a valid index. Example: three
            // devices on comports 2, 2 and 5 give max(3, 6) + 10 = 16. With no devices, it is
            // max(0, 1) + 10 = 11.
            int[] devCounters = new int[arraySize];

            // port nbr -> comport id
            int[] comportIdCache = new int[arraySize];

            Array.Clear(devCounters, 0, devCounters.Length);

            // -1 marks comport numbers that have no known comport id.
            for (int i = 0; i < comportIdCache.Length; i++)
            {
                comportIdCache[i] = -1;
            }

            // Counts devices per comport number, and remembers the comport id of the last device
            // seen on each number.
            foreach (DeviceVo vo in DeviceDetail)
            {
                if (vo.ComportNbr < devCounters.Length)
                {
                    devCounters[vo.ComportNbr] ++;
                    comportIdCache[vo.ComportNbr] = vo.ComportIdbw;
                    comportRecord.Add(vo.ComportNbr); // comport exist.
                }
            }

            // 找已存在的 comport，且裝置數小於256
            bool foundValid = false;
            // HashSet enumeration order is not specified, so when several comports qualify, the
            // lowest number is not guaranteed to be chosen. Numbers above 60 are skipped, which
            // matches the 1 to 60 range used for new comports.
            foreach (int nbr in comportRecord)
            {
                if (nbr > 60) 
                    continue;
                if (devCounters[nbr] >= 256)
                    continue;

                comportId = comportIdCache[nbr];
                comportNbr = nbr;        
                numDevice = devCounters[nbr];
                foundValid = true;
                break;
            }

            // Logs only when Brother devices exist but every comport they use is full or numbered
            // above 60.
            if ( !foundValid 
                && DeviceDetail.Count > 0 ) {
                logger.Warn("Cannot find valid comport!? Has to find valid comport in {0} devices.", DeviceDetail.Count);
            }

            // 找未曾有的
            if ( !foundValid) {

                // Queried by node id alone; any number in the returned list is treated as taken.
                List<int> comportNoList = bwCfgDao.GetUsedComportNumList(nodeId);
                
                // comportId stays -1 on this path, which tells _addComportData to insert the
                // comport before adding devices.
                for (int com = 1; com <= 60; com++)
                {
                    if (comportNoList.IndexOf(com) == -1)
                    {
                        comportNbr = com;
                        numDevice = 0;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds each listed device to a comport, opening a new comport whenever the current one
        /// reaches 256 devices. Devices are handled in the order set by BrotherDeviceInfoSortRule.
        /// A name is skipped when it equals the name directly before it, so only repeats the sort
        /// leaves adjacent are caught.
        /// </summary>
        private void _addComportData(int projId, int nodeId, List<BrotherDeviceInfo> deviceInfoList)
        {
            logger.Info("[_addComportData] brother addComportData Start Processing.");

            List<DeviceVo> DeviceDetail = new List<DeviceVo>();
            List<DeviceVo> CncBroB0List = null;
            List<DeviceVo> CncBroC0List = null;
            List<DeviceVo> CncBroD0List = null;
            bwCfgDao.GetDeviceDataList(projId, nodeId, "CncBroB0", ref CncBroB0List);
            bwCfgDao.GetDeviceDataList(projId, nodeId, "CncBroC0", ref CncBroC0List);
            bwCfgDao.GetDeviceDataList(projId, nodeId, "CncBroD0", ref CncBroD0List);

            DeviceDetail.AddRange(CncBroB0List);
            DeviceDetail.AddRange(CncBroC0List);
            DeviceDetail.AddRange(CncBroD0List);

            // deviceInfoList sort
            deviceInfoList.Sort(new BrotherDeviceInfoSortRule());

            // State carried across the loop: the current comport number, its id and its device
            // count. needFindComport is true for the first device and again whenever the count
            // reaches 256.
            int comportNum = 0;
            int comportId = 0;
            int numDevices = 0;
            bool needFindComport = true;

            string prevDevName = string.Empty;
            foreach (BrotherDeviceInfo info in deviceInfoList)
            {
                // Cut to 12 characters, matching Discovery and _deleteOriginDeviceData, so an
                // overlong name is stored and matched under the same prefix.
                if (info.DeviceName.Length > 12)
                    info.DeviceName = info.DeviceName.Substring(0, 12);

                // The comparison is case-sensitive, unlike Discovery's lower-cased conflict check,
                // so "Mill01" and "MILL01" are both processed.
                if (prevDevName.Equals(info.DeviceName)) {
                    logger.Error("[brother.ImportDB] Duplicate device name!" + info.DeviceName);
                    continue;
                }
                prevDevName = info.DeviceName;

                if (needFindComport) {
                    comportId = -1;
                    numDevices = 0;
                    comportNum = -1;
                    needFindComport = false;

                    _getValidComportNum(projId, nodeId, out comportNum, out numDevices, out comportId);

                    // A negative number means no comport from 1 to 60 is available. The exception
                    // aborts the rest of the import, but devices already added in earlier
                    // iterations stay in the database.
                    if (comportNum < 0)
                    {
                        logger.Error("[_addComportData] cannot get valid comport. ");
                        throw new Exception("Cannot get valid comport.");
                    }
                    else if (comportNum > 60)
                    {
                        // With comportNum set to -1 and needFindComport now false, this device and
                        // every later one fail the check at the add step and are not added.
                        logger.Error("[_addComportData] brother Not enough comport. ");
                        comportNum = -1;
                    }
                    else
                    {
                        logger.Info(string.Format("found comportNbr:{0} numDevices:{1} comportId:{2}", comportNum, numDevices, comportId));
                        // non exists comport
                        if (-1 == comportId)
                        {
                            ComportVo comportVo = new ComportVo();
                            comportVo.ProjIdbw = projId;
                            comportVo.ProjNodeIdbw = nodeId;
                            comportVo.InterfaceName = "TCPIP";
                            comportVo.ComportNbr = comportNum;
                            comportVo.Description = info.DeviceName + "-" + info.DeviceIP;
                            comportVo.TimeOut = 10000;
                            comportVo.PortData2 = 1;
                            bwCfgDao.InsertComport(comportVo);

                            bwCfgDao.GetComportData(
                               nodeId, comportNum, ref comportVo);
                            comportId = comportVo.ComportIdbw;
                        }
                    }
                }

                // Each added device raises the count. Example: a comport already holding 250
                // devices takes six more and reaches 256, so the seventh device triggers a new
                // search. That search skips this comport, because it now stores 256 devices.
                if ( comportNum > 0) {
                    _addDeviceData(projId, nodeId, comportId, comportNum, info);
                    numDevices ++;
                    if (numDevices >= 256)
                        needFindComport = true;
                }
            }

            logger.Info("[_addComportData] brother addComportData Processing Success.");
        }

        private void _deleteOriginDeviceData(int projId, int nodeId, List<BrotherDeviceInfo> deviceInfolist)
        {
            logger.Info("[_deleteOriginDeviceData] brother Delete Original Data Start.");
            List<DeviceVo> DeviceDetail = new List<DeviceVo>();
            List<DeviceVo> CncBroB0List = null;
            List<DeviceVo> CncBroC0List = null;
            List<DeviceVo> CncBroD0List = null;
            bwCfgDao.GetDeviceDataList(projId, nodeId, "CncBroB0", ref CncBroB0List);
            bwCfgDao.GetDeviceDataList(projId, nodeId, "CncBroC0", ref CncBroC0List);
            bwCfgDao.GetDeviceDataList(projId, nodeId, "CncBroD0", ref CncBroD0List);

            // As in _getValidComportNum, each list filled by GetDeviceDataList must be non-null
            // for AddRange.
            DeviceDetail.AddRange(CncBroB0List);
            DeviceDetail.AddRange(CncBroC0List);
            DeviceDetail.AddRange(CncBroD0List);

            
            var deleteDeviceList = new List<DeviceVo>();

            for(int idx = 0; idx < DeviceDetail.Count; idx ++)
            {
                DeviceVo vo = DeviceDetail[idx];

                // key -> IP&Port
                string IP = string.Empty;
                int port = 0;

                // Split DeviceText1 to IP & Port
                _getDeviceVoIPPort(vo, out IP, out port);

                bool found = false;
                foreach ( BrotherDeviceInfo info in deviceInfolist )
                {
                    // The list entry's name is cut to 12 characters before the comparison because
                    // stored names were cut the same way. Both the name and the IP text must match
                    // exactly, including case.
                    if (info.DeviceIP == IP && (info.DeviceName.Length > 12 ? info.DeviceName.Substring(0, 12) : info.DeviceName) == vo.DeviceName)
                    {
                        found = true;
                        break;
                    }
                }

                if (found == false)
                {
                    deleteDeviceList.Add(vo);
                }
            }

            foreach (DeviceVo dev in deleteDeviceList)
            {

                // Removes the device together with its dependent data, through the BaseServices
                // helper, by node and device id.
                deleteDeviceAllData(nodeId, dev.DeviceIdbw);

                logger.Info(string.Format("[_deleteOriginDeviceData] brother Delete Device: {0}.", dev.DeviceName));

                List<DeviceVo> listOfdevsOnDeletedComport = new List<DeviceVo>();
                // The lookup runs after the deletion, so an empty result means the deleted device
                // was the last one on its comport, and the comport itself is dropped by node and
                // number.
                bwCfgDao.GetDeviceListByComportId(dev.ComportIdbw, "", ref listOfdevsOnDeletedComport);

                if (listOfdevsOnDeletedComport.Count == 0)
                {
                    bwCfgDao.DeleteComport(nodeId, dev.ComportNbr);
                }
            }

            logger.Info("[_deleteOriginDeviceData] brother Delete Original Data End.");
        }

        /// <summary>
        /// Writes one device and its configuration. The device is looked up by comport id and name;
        /// if it is not found, it is inserted. If it is found, each of its blocks has its block
        /// config, tag and analog, discrete and text cache rows removed. A device marked new
        /// (IsExist false) is then deleted and reinserted with the current address and port. A
        /// device marked existing keeps its row, and therefore its stored DeviceText1. Blocks and
        /// tags are then rebuilt for the PLC type.
        /// </summary>
        private void _addDeviceData(int projId, int nodeId, int comportId, int comportNum, BrotherDeviceInfo info)
        {
            logger.Info("[_addDeviceData] brother Insert Device Start. comportId:{0} deviceName:{1}", comportId, info.DeviceName);
            DeviceVo deviceVo = new DeviceVo();

            // The lookup is scoped to this comport, so a device with the same name on another
            // comport is not found and a new row is inserted.
            if (!bwCfgDao.GetDeviceData(comportId, info.DeviceName, ref deviceVo))
            {
                // Insert new Device
                logger.Info("[_addDeviceData] insert into new comport");
                _insertDeviceData(projId, nodeId, comportId, comportNum, info, ref deviceVo);
            }
            else
            {
                // Insert into existing device
                logger.Info("[_addDeviceData] insert into old comport");
                List<BlockCfgVo> deleteBlockCfgs = new List<BlockCfgVo>();
                bwCfgDao.GetBlockCfgData(nodeId, deviceVo.DeviceIdbw, ref deleteBlockCfgs);

                // DeleteBlockCfg takes only the node and device id. The tag and cache deletions
                // take this block's TagName or BlockTypeName, which _addTagsData stores as each
                // tag's ParaName.
                for (int i = 0; i < deleteBlockCfgs.Count; i++)
                {
                    var blockCfg = deleteBlockCfgs[i];
                    // Delete Original block_cfg data.
                    bwCfgDao.DeleteBlockCfg(nodeId, deviceVo.DeviceIdbw);

                    // Delete Original t_block data.
                    bwCfgDao.DeleteTagByTagName(nodeId, deviceVo.DeviceIdbw, blockCfg.TagName);

                    // Delete Original t_analog_cache data.
                    bwCfgDao.DeleteTAnalogByParaName(nodeId, deviceVo.DeviceIdbw, blockCfg.BlockTypeName);

                    // Delete Original t_discrete_cache data.
                    bwCfgDao.DeleteTDiscreteByParaName(nodeId, deviceVo.DeviceIdbw, blockCfg.BlockTypeName);

                    // Delete Original t_text_cache data.
                    bwCfgDao.DeleteTTextByParaName(nodeId, deviceVo.DeviceIdbw, blockCfg.BlockTypeName);
                }

                // IsExist false means Discovery reported the device as new, yet a row with this
                // name already exists on the comport. The row and its DeviceA row are therefore
                // replaced with fresh data, including a new unit number.
                if (!info.IsExist)
                {
                    // Delete Original device data
                    bwCfgDao.DeleteDevice(deviceVo.ProjNodeIdbw, deviceVo.DeviceIdbw);

                    // Delete Original device_A data.
                    bwCfgDao.DeleteDeviceA(deviceVo.DeviceIdbw);

                    _insertDeviceData(projId, nodeId, comportId, comportNum, info, ref deviceVo);
                }
            }

            // Blocks and tags are added only when the insert or lookup produced a positive device
            // id.
            if ( deviceVo.DeviceIdbw > 0 )
            {
                string deviceType = string.Empty;
                string blockTypeName = string.Empty;
                // The PLC selects both the device type, used to pick the parameter templates, and
                // the block type name stored on the blocks and tags. A PLC outside these three
                // leaves both strings empty.
                switch (info.PLC)
                {
                    case BrotherPLC.B0:
                        deviceType = "CncBroB0";
                        blockTypeName = "brotherB";
                        break;
                    case BrotherPLC.C0:
                        deviceType = "CncBroC0";
                        blockTypeName = "brotherC";
                        break;
                    case BrotherPLC.D0:
                        deviceType = "CncBroD0";
                        blockTypeName = "brotherD";
                        break;
                }
                // addBlocksData is the BaseServices helper; the device name passed here is the one
                // stored on the row.
                addBlocksData(projId, nodeId, comportId, deviceVo.DeviceIdbw, deviceVo.DeviceName, blockTypeName);

                // The tags are created after the blocks, under the stored device name.
                _addTagsData(nodeId, comportId, deviceVo.DeviceIdbw, deviceType, blockTypeName, deviceVo.DeviceName);
            }

            logger.Info("[_addDeviceData] brother Insert Device End.");
        }

        /// <summary>
        /// Copies the parameter template rows for this device type and block type into per-device
        /// tags: analog, then discrete, then text. Each tag is named device name, colon, template
        /// ParaName; for example "Mill01" and "X1" give "Mill01:X1". Each tag's ParaName is set to
        /// the block type name, which is the key _addDeviceData deletes by on a later import.
        /// </summary>
        private void _addTagsData(int nodeId, int comportId, int deviceId, string deviceType, string blockTypeName, string equipName)
        {
            logger.Info("[_addTagsData] brother Insert Tags Start.");
            List<AnalogVo> paraAnalogs = new List<AnalogVo>();
            bwCfgDao.GetParaAnalog(deviceType, blockTypeName, ref paraAnalogs);
            foreach (AnalogVo analog in paraAnalogs)
            {
                // Data logging, change logging, keep-previous-value and the security area and
                // level are fixed off or 0. Everything else is copied from the template, with the
                // span and output limits parsed to double.
                TAnalogVo tAnalogVo = new TAnalogVo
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
                    DataLogDB = 0,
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

                // One analog tag is inserted per template row; with no template rows, no analog
                // tags are created.
                bwCfgDao.InsertTAnalog(tAnalogVo);
            }

            List<DiscreteVo> paraDiscretes = new List<DiscreteVo>();
            bwCfgDao.GetParaDiscrete(deviceType, blockTypeName, ref paraDiscretes);
            foreach (DiscreteVo discrete in paraDiscretes)
            {
                // Value goes through Convert.ToInt32, so a template value it cannot convert throws
                // and aborts the import through ImportDB's catch.
                TDiscreteVo tDiscreteVo = new TDiscreteVo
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
                // Discrete tags carry eight state texts instead of the scaling and span fields
                // used by analog tags.
                bwCfgDao.InsertTDiscrete(tDiscreteVo);
            }

            List<TextVo> paraTexts = new List<TextVo>();
            bwCfgDao.GetParaText(deviceType, blockTypeName, ref paraTexts);
            foreach (TextVo text in paraTexts)
            {
                // Text tags carry TextLen instead of bit position, scaling or state fields.
                TTextVo tTextVo = new TTextVo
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

                // One text tag is inserted per template row.
                bwCfgDao.InsertTText(tTextVo);
            }

            logger.Info("[_addTagsData] brother Insert Tags End.");

        }

        /// <summary>
        /// Inserts the device row and, when it gets an id, a matching DeviceA row. Any PLC other
        /// than B0 or D0 is stored as CncBroC0. deviceVo is passed by ref so _addDeviceData sees
        /// the id read back here.
        /// </summary>
        private void _insertDeviceData(int projId, int nodeId, int comportId, int comportNum, BrotherDeviceInfo info, ref DeviceVo deviceVo)
        {
            string deviceType = "CncBroC0";
            if (info.PLC == BrotherPLC.B0)
            {
                deviceType = "CncBroB0";
            }
            else if (info.PLC == BrotherPLC.D0)
            {
                deviceType = "CncBroD0";
            }


            // The unit number is computed from the comport before the device is inserted, and the
            // same number is written to both rows.
            int unitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);

            // Insert into device cfg
            deviceVo.ProjIdbw = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw = comportId;
            deviceVo.DeviceName = info.DeviceName;
            deviceVo.ComportNbr = comportNum;
            deviceVo.Description = info.DeviceName;
            deviceVo.UnitNumber = unitNumber;
            deviceVo.DeviceType = deviceType;
            deviceVo.DeviceText1 = string.Format("{0}:{1}", info.DeviceIP ,info.DevicePort);
            deviceVo.DeviceText2 = "";

            bwCfgDao.InsertDevice(deviceVo);
            // Read back by comport id and name to obtain DeviceIdbw. This relies on names being
            // unique per comport, which the adjacent-duplicate skip and the lookup in
            // _addDeviceData support.
            bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);

            // Insert into deviceA
            if (deviceVo.DeviceIdbw > 0)
            {
                // DeviceA mirrors the comport, unit number and address text of the device row.
                DeviceAVo deviceAVo = new DeviceAVo();
                deviceAVo.ProjNodeIdbw = nodeId;
                deviceAVo.ComportIdbw = comportId;
                deviceAVo.DeviceIdbw = deviceVo.DeviceIdbw;
                deviceAVo.ComportNbr = comportNum;
                deviceAVo.UnitNumber = unitNumber;
                deviceAVo.DeviceText1 = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
                deviceAVo.DeviceText2 = "";
                deviceAVo.DeviceText3 = "";
                deviceAVo.DeviceText4 = "";

                bwCfgDao.InsertDeviceA(deviceAVo);
            }
        }
        #endregion

        #region Not Implement Methods
        /// <summary>
        /// Both accessors throw, so callers holding this service through IServices must not read or
        /// assign WebAccess.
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

        /// <summary>
        /// Every member from here to the end of the class only throws NotImplementedException; this
        /// service supports nothing beyond discovery and import.
        /// </summary>
        public AddMaintSingleOutput AddMaintData(int id, AddMaintSingleInput input)
        {
            throw new NotImplementedException();
        }

        public AddToolSingleOutput AddToolData(int id, AddToolSingleInput input)
        {
            throw new NotImplementedException();
        }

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
        public Task<BaseAPIOutput> ExportPocket(int id)
        {
            throw new NotImplementedException();
        }

        public Task<BaseAPIOutput> ExportPreset(int id, string name)
        {
            throw new NotImplementedException();
        }

        public Task<BaseAPIOutput> ExportTool(int id)
        {
            throw new NotImplementedException();
        }

        public Task<BaseAPIOutput> ExportToolEdgeParameterSiemens(int id, string tool, string edge)
        {
            throw new NotImplementedException();
        }

        public Task<BaseAPIOutput> ExportToolOffset(int id)
        {
            throw new NotImplementedException();
        }

        public Task<BaseAPIOutput> ExportWorkCoord(int id)
        {
            throw new NotImplementedException();
        }

        public Task<AllInfoOutput> GetAllInfoData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<CurrentAlarmOutput> GetCurrentAlarmData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<CurrentMessageOutput> GetCurrentMessageData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<FeedSpindleOutput> GetFeedSpindleData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<GCodeOutput> GetGCodeData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<HistoryAlarmOutput> GetHistoryAlarmData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<HistoryMessageOutput> GetHistoryMessageData(int id)
        {
            throw new NotImplementedException();
        }

        public MacroDataOutput GetMacroData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<MaintDataOutput> GetMaintData(int id)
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

        public Task<NormalOutput> GetNormalData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<OtherCodeOutput> GetOtherCodeData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<PartOutput> GetPartData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<PlcAddrOutput> GetPLCAddress(int id, string addr)
        {
            throw new NotImplementedException();
        }

        public Task<PlcStatusOutput> GetPLCStatus(int id, string addr, int start, int end)
        {
            throw new NotImplementedException();
        }

        public Task<PlcVerOutput> GetPLCVersion(int id)
        {
            throw new NotImplementedException();
        }

        public Task<PocketDataOutput> GetPocketData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<PositionOutput> GetPositionData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<PresetDataOutput> GetPresetData(int id, string name)
        {
            throw new NotImplementedException();
        }

        public Task<ServoDataOutput> GetServoData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<SpindleDataOutput> GetSpindleData(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The parameterless GetStatusBarData overload throws as well.
        /// </summary>
        public Task<StatusBarListOutput> GetStatusBarData()
        {
            throw new NotImplementedException();
        }

        public Task<StatusBarOutput> GetStatusBarData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<StatusOutput> GetStatusData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<TimeOutput> GetTimeData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<ToolDataOutput> GetToolData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<ToolDataSiemensOutput> GetToolDataSiemens(int id)
        {
            throw new NotImplementedException();
        }

        public Task<ToolEdgeParameterSiemensOutput> GetToolEdgeParameterSiemens(int id, string no)
        {
            throw new NotImplementedException();
        }

        public Task<OffsetDataOutput> GetToolOffsetData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<ToolManageDataOutput> GetToolsData(int id)
        {
            throw new NotImplementedException();
        }

        public Task<UtilSingleOutput> GetUtilSingle(int id, UtilSingleInput input)
        {
            throw new NotImplementedException();
        }

        public Task<UtilTodayOutput> GetUtilToday(int id)
        {
            throw new NotImplementedException();
        }

        public Task<WorkCoordDataOutput> GetWorkCoordData(int id)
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

        public Task<SetPlcStatusOutput> SetPLCStatus(int id, SetPlcStatusInput input)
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

        /// <summary>
        /// The NC file members take a source or destination string as well as the id, but none of
        /// them use it.
        /// </summary>
        public BaseAPIOutput UpdateNcContentData(string source, int id, UpdateNcContentInput input)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Uploading NC files is not supported here either.
        /// </summary>
        public BaseAPIOutput UploadNcFile(string dest, int id, UploadNcInput input)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
