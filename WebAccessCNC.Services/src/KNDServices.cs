/*
 * Registers KND devices, which connect over TCP, into the configuration database through bwCfgDao.
 * ImportDB opens or creates the project and node. It then deletes stored KND devices that no
 * longer match an incoming entry by IP and name. Next it places each incoming device on a comport
 * numbered 1 to 60, holding fewer than 256 devices each, and writes the device, device_A, block
 * and tag rows. BaseBlockName is an instance field, and each device's version string overwrites it
 * before that device's blocks and tags are written. Every other public member throws
 * NotSupportedException.
 */
using DatabaseManager;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;
using WebAccessSDK;

namespace WebAccessCNC.Services
{
    /// <summary>
    /// Specialises BaseServices for the KND device type, using the shared bwCfgDao and logger from
    /// the base class for all database work.
    /// </summary>
    public class KNDServices : BaseServices, IServices
    {
        /// <summary>
        /// Both constructors set the same three values: the device type string used for database
        /// lookups, the default block name, and the factory the base class calls to build device
        /// info objects. Keep the two constructors in step when changing any of them.
        /// </summary>
        public KNDServices()
        {
            BaseDeviceType = "KND";
            BaseBlockName = "KND";
            CustomCreateDeviceInfo = myCreateDeviceInfo;
        }

        /// <summary>
        /// Passes the data access object to the base class, then applies the same KND settings as
        /// the parameterless constructor.
        /// </summary>
        public KNDServices(BwCfgDao bwCfgDao) : base(bwCfgDao)
        {
            BaseDeviceType = "KND";
            BaseBlockName = "KND";
            CustomCreateDeviceInfo = myCreateDeviceInfo;
        }

        /// <summary>
        /// Builds a KNDDeviceInfo from a scanned BaseInfo. IsExist is always false, which later
        /// makes _addDeviceData delete and re-insert a device that already exists. Version is
        /// copied only when the input really is a KNDInfo. Otherwise the error is logged and the
        /// object is still returned, with Version left at its default.
        /// </summary>
        private BaseDeviceInfo myCreateDeviceInfo(bool beConflict, WebAccessCNC.Models.BaseInfo info)
        {
            var deviceInfo = new KNDDeviceInfo()
            {
                DeviceName = info.DeviceName,
                DeviceIP = info.IP,
                DevicePort = info.Port,
                IsExist = false,
                IsConflict = beConflict
            };

            // The as cast yields null for any other BaseInfo subtype instead of throwing, so a
            // wrong type never aborts the scan.
            KNDInfo knd_info = info as WebAccessCNC.Models.KNDInfo;
            if (knd_info != null)
            {
                deviceInfo.Version = knd_info.Version;
            }
            else
            {
                logger.Error("cannot case BaseInfo to KNDInfo");
            }

            return deviceInfo;
        }

        /// <summary>
        /// The host name is the first argument to both openOrCreate calls, and projName and
        /// nodeName are passed beside it. Any exception from the steps inside try is caught. Result
        /// is set true only after both steps finish; otherwise the exception message and stack
        /// trace are returned in SysMsg and Stack. The caller's list is changed in place: it is
        /// sorted, names are cut to 12 characters and ports may be rewritten.
        /// </summary>
        public ImportDBOutput ImportDB(string projName, string nodeName, List<KNDDeviceInfo> deviceInfoList)
        {
            ImportDBOutput output = new ImportDBOutput();

            string hostName = Dns.GetHostName();
            string projectName = hostName;
            string nodeNameTmp = hostName;
            int projId = 0;
            int nodeId = 0;

            try
            {
                string localRemoteAccessCode = getLocalRemoteAccessCode();
                logger.Info("[ImportDB] KND Processing Start.");

                projId = openOrCreateProject(projectName, projName, localRemoteAccessCode);
                nodeId = openOrCreateNode(nodeNameTmp, projId, nodeName, localRemoteAccessCode);

                // Deletion must run first. Dropped devices are then no longer counted when
                // _addComportData picks a comport, and comports left empty are already removed
                // before a free comport number is chosen.
                _deleteOriginDeviceData(projId, nodeId, deviceInfoList);
                _addComportData(projId, nodeId, deviceInfoList);

                logger.Info("[ImportDB] KND Processing Success.");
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
        /// 把comport的名子分離出IP及Port
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="IP"></param>
        /// <param name="port"></param>
        private void _getDeviceVoIPPort(DeviceVo vo, out string IP, out int port)
        {
            // These defaults are returned when DeviceText1 contains no colon: an empty IP and port
            // 0.
            IP = string.Empty;
            port = 0;

            var work = vo.DeviceText1.LastIndexOf(":");
            if (work >= 0)
            {
                var portstr = vo.DeviceText1.Substring(work + 1);
                IP = vo.DeviceText1.Substring(0, work);
                int.TryParse(portstr, out port);
            }
        }

        /// <summary>
        /// 找去可用的comport
        /// </summary>
        /// <param name="projId"></param>
        /// <param name="nodeId"></param>
        /// <param name="comportNbr"></param>
        /// <param name="numDevice"></param>
        /// <param name="comportId"></param>
        private void _getValidComportNum(int projId, int nodeId, out int comportNbr, out int numDevice, out int comportId)
        {
            // -1 in every output means nothing was found. comportId stays -1 whenever a fresh
            // comport number is chosen, which tells _addComportData to insert a new comport row.
            // comportNbr stays -1 only when every number from 1 to 60 is in the used list.
            comportId = -1;
            comportNbr = -1;
            numDevice = -1;

            List<DeviceVo> allVO = new List<DeviceVo>();

            //因為knd是 tcp,所以不考慮 MI2的status
            List<DeviceVo> deviceVOList = null;
            // Only devices of type "KND" are counted. Comports used by other device types are
            // therefore never candidates for sharing, though their numbers can still appear in the
            // used list read below.
            bwCfgDao.GetDeviceDataList(projId, nodeId, "KND", ref deviceVOList);
            allVO.AddRange(deviceVOList);

            //建立可能的com 以及 其device 數量
            HashSet<int> possibleComNum = new HashSet<int>();
            // The size is the larger of the device count and the highest comport number plus one,
            // with 10 added. For example, 3 devices on comports 2 and 5 give Max(3, 6) + 10 = 16.
            // DefaultIfEmpty(0) keeps Max from throwing when there are no devices, so an empty
            // list gives Max(0, 1) + 10 = 11.
            int arraySize = Math.Max(allVO.Count, allVO.Select(d => d.ComportNbr).DefaultIfEmpty(0).Max() + 1) + 10;
            int[] comportIds = new int[arraySize];
            int[] possibleComCount = new int[arraySize];

            Array.Clear(possibleComCount, 0, possibleComCount.Length);
            // -1 marks a comport number for which no ComportIdbw has been seen yet.
            for (int i = 0; i < comportIds.Length; i++)
                comportIds[i] = -1;
            //把所有該nodeId能看到的com都設可用然後統計其device數量
            foreach (var vo in allVO)
            {
                if (vo.ComportNbr < possibleComCount.Length)
                {
                    // Counts devices per comport number. The last device seen on a number supplies
                    // that number's ComportIdbw, so all devices on one number are expected to
                    // share the same id.
                    possibleComCount[vo.ComportNbr] += 1;
                    comportIds[vo.ComportNbr] = vo.ComportIdbw;
                    possibleComNum.Add(vo.ComportNbr);
                }
            }

            bool find = false;
            // Takes the first number in the set's enumeration order that is at most 60 and holds
            // fewer than 256 devices. HashSet does not define that order. numDevice returns the
            // current count, so the caller can continue counting from it.
            foreach (var comNum in possibleComNum)
            {
                //找第一個device 數量小於256的com
                if (comNum <= 60 && possibleComCount[comNum] < 256)
                {
                    comportId = comportIds[comNum];
                    comportNbr = comNum;
                    numDevice = possibleComCount[comNum];
                    find = true;
                    break;
                }
            }
            // The warning fires only when KND devices exist but every comport they use is full or
            // numbered above 60.
            if (!find && allVO.Count > 0)
                logger.Warn("Cannot find valid comport!? Has to find valid comport in {0} devices.", allVO.Count);

            // not found. fetch new comNum 自行往上找 直到找到不重複的comport
            if (!find)
            {
                // Picks the lowest number from 1 to 60 that is absent from the list
                // GetUsedComportNumList returns. comportId is left at -1 so the caller creates the
                // comport. If all 60 numbers are listed, comportNbr stays -1 and the caller
                // throws.
                var useds = bwCfgDao.GetUsedComportNumList(nodeId);
                for (int i = 1; i <= 60; i++)
                {
                    if (useds.IndexOf(i) == -1)
                    {
                        comportNbr = i;
                        numDevice = 0;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// 新增comport data，同時新增device data
        /// </summary>
        /// <param name="projId"></param>
        /// <param name="nodeId"></param>
        /// <param name="deviceInfoList"></param>
        private void _addComportData(int projId, int nodeId, List<KNDDeviceInfo> deviceInfoList)
        {
            // Walks the sorted device list, fills the current comport until it holds 256 devices,
            // then searches again. The search rereads the database, so devices inserted earlier in
            // this loop are counted.
            logger.Info("[_addComportData] KND addComportData Start Processing.");

            List<DeviceVo> comdevlist = new List<DeviceVo>();

            //KND沒有mi2的status 因為KND 是TCP
            List<DeviceVo> deviceVOList = null;
            bwCfgDao.GetDeviceDataList(projId, nodeId, "KND", ref deviceVOList);
            comdevlist.AddRange(deviceVOList);

            // Sorts the caller's list in place. The duplicate check below compares each name only
            // with the one just before it, so it depends on this sort placing equal names next to
            // each other.
            deviceInfoList.Sort(new KNDDeviceInfoSortRule());
            int comportNum = 0;
            int comportId = 0;
            int device_in_com = 0;
            bool needSearchValidCom = true;
            string lastDeviceName = string.Empty;

            foreach (var info in deviceInfoList)
            {
                //device names in the limitation.
                if (info.DeviceName.Length > 12)
                    info.DeviceName = info.DeviceName.Substring(0, 12);

                //Check Duplicate
                if (lastDeviceName.Equals(info.DeviceName))
                {
                    // A repeated name is logged and skipped. Only the first entry with that name
                    // is imported.
                    logger.Error("[KND.ImportDB] Duplicate device name!" + info.DeviceName);
                    continue;
                }
                else
                    lastDeviceName = info.DeviceName;

                //A.檢查是否有足夠COM
                if (needSearchValidCom)
                {
                    // The search runs once per comport fill. Clearing the flag here means the next
                    // search happens only after the counter reaches 256.
                    comportId = -1;
                    device_in_com = 0;
                    comportNum = -1;
                    needSearchValidCom = false;
                    _getValidComportNum(projId, nodeId, out comportNum, out device_in_com, out comportId);

                    // No free comport number from 1 to 60 is left. The exception ends the whole
                    // import, ImportDB reports it, and devices already inserted in this loop stay
                    // in the database.
                    if (comportNum < 0)
                    {
                        logger.Error("[_addComportData] cannot get valid comport. ");
                        throw new Exception("Cannot get valid comport.");
                    }
                    else if (comportNum > 60)
                    {
                        logger.Error("[_addComportData] KND Not enough comport. ");
                        comportNum = -1;
                        continue;
                    }
                    else
                    {
                        logger.Info(string.Format("found comportNbr:{0} numDevices:{1} comportId:{2}", comportNum, device_in_com, comportId));
                        //沒有找到，則設新增一個comport(因knd tcp不需要numbering)
                        if (-1 == comportId)
                        {
                            ComportVo vo = new ComportVo();

                            vo.ProjIdbw = projId;
                            vo.ProjNodeIdbw = nodeId;
                            vo.InterfaceName = "TCPIP";
                            vo.ComportNbr = comportNum;
                            vo.Description = string.Concat(info.DeviceName, "-", info.DeviceIP);
                            vo.TimeOut = 10000;
                            vo.PortData2 = 1;

                            bwCfgDao.InsertComport(vo);
                            bwCfgDao.GetComportData(nodeId, comportNum, ref vo);

                            comportId = vo.ComportIdbw;
                        }
                    }
                }

                //B.新增Device
                if (comportNum > 0)
                {
                    // Devices are only added when a positive comport number is held.
                    _addDeviceData(projId, nodeId, comportId, comportNum, info);

                    // For example, a comport that already holds 250 KND devices accepts 6 more.
                    // The 6th raises the count to 256, so the next device triggers a new search.
                    device_in_com++; //配在該comport device
                    if (device_in_com >= 256)
                        needSearchValidCom = true;
                }
            }

            logger.Info("[_addComportData] KND addComportData Processing Success.");
        }

        /// <summary>
        /// 刪除DB中已經有的Device資訊
        /// D.B中存在的Device資訊 & 目前掃描不到的設備,清除其設定
        /// </summary>
        /// <param name="projId"></param>
        /// <param name="nodeId"></param>
        /// <param name="deviceInfolist"></param>
        private void _deleteOriginDeviceData(int projId, int nodeId, List<KNDDeviceInfo> deviceInfolist)
        {
            // Removes stored KND devices that no incoming entry matches. It also drops any comport
            // left with no devices. Matching devices are kept here and rebuilt later by
            // _addDeviceData.
            logger.Info("[_deleteOriginDeviceData] KND Delete Original Data Start.");

            List<DeviceVo> allVO = new List<DeviceVo>();

            //KND沒有mi2的status 因為KND 是TCP
            List<DeviceVo> deviceVOList = null;
            bwCfgDao.GetDeviceDataList(projId, nodeId, "KND", ref deviceVOList);
            allVO.AddRange(deviceVOList);

            //先找出沒有機台 但是資料庫卻還有的
            List<DeviceVo> deleteVOList = new List<DeviceVo>();
            // A stored device survives when an incoming entry has the same IP, parsed from
            // DeviceText1, and the same name after being cut to 12 characters. This is the same
            // cut _addComportData applies before inserting. The port is not compared.
            for (int i = 0; i < allVO.Count; i++)
            {
                string ip;
                int port;
                var devicevo = allVO[i];
                _getDeviceVoIPPort(devicevo, out ip, out port);
                bool find = false;
                foreach (var info in deviceInfolist)
                {
                    if (info.DeviceIP == ip && (info.DeviceName.Length > 12 ? info.DeviceName.Substring(0, 12) : info.DeviceName) == devicevo.DeviceName)
                    {
                        find = true;
                        break;
                    }
                }
                //如果在網路上沒收到包,則把其sql data刪除
                if (!find)
                {
                    deleteVOList.Add(devicevo);
                }
            }

            //delete comport and clear the device list that didn't find.
            foreach (var v in deleteVOList)
            {
                //=====DELETE=====
                deleteDeviceAllData(nodeId, v.DeviceIdbw);

                // deleteDeviceAllData has already removed this device's rows before the comport
                // check below.
                logger.Info(string.Format("[_deleteOriginDeviceData] KND Delete Device: {0}.", v.DeviceName));

                List<DeviceVo> vo_check = new List<DeviceVo>();
                // The count is read after the deletion, so it reflects only the devices still
                // remaining under this comport.
                bwCfgDao.GetDeviceListByComportId(v.ComportIdbw, "", ref vo_check);//檢查此com下是否仍然有device存在
                // The comport is deleted by node and comport number once nothing remains under it,
                // which frees that number for _getValidComportNum.
                if (vo_check.Count == 0)
                    //目前沒有board,則將其comport刪除
                    bwCfgDao.DeleteComport(nodeId, v.ComportNbr);
            }
            logger.Info("[_deleteOriginDeviceData] KND Delete Original Data End.");
        }

        /// <summary>
        /// 設置 DeviceData
        /// </summary>
        /// <param name="projId"></param>
        /// <param name="nodeId"></param>
        /// <param name="comportId"></param>
        /// <param name="comportNum"></param>
        /// <param name="info"></param>
        private void _addDeviceData(int projId, int nodeId, int comportId, int comportNum, KNDDeviceInfo info)
        {
            // Looks up the device by comportId and name. A new device is inserted. An existing one
            // has its blocks and tags cleared and, when IsExist is false, its device rows are
            // rebuilt. After that, blocks and tags are written for whichever DeviceIdbw results.
            logger.Info("[_addDeviceData] " + this.GetType().Name + " Insert Device Start. comportId:{0} deviceName:{1}", comportId, info.DeviceName);

            DeviceVo vo = new DeviceVo();
            //如果虽然 comportId 不是0, 但是 其nodeId不同，一样找不到
            //find the same comportId 
            if (false == bwCfgDao.GetDeviceData(comportId, info.DeviceName, ref vo))
            {
                //如果ComportId + deviceName不同共存在，則把device加進comport
                logger.Info("[_addDeviceData] insert into new comport");
                // No device with this name exists under this comportId, so device and device_A
                // rows are created and vo receives the new DeviceIdbw.
                _insertDeviceData(projId, nodeId, comportId, comportNum, info, ref vo);
            }
            else
            {
                // The device already exists under this comport. Its block config is read so that
                // every tag type tied to each block can be removed before the blocks are written
                // again.
                logger.Info("[_addDeviceData] insert into old comport");
                //==========先刪除舊有裝置 再建立新裝置=====================
                //先把 block目錄下的所有機台資料放到list
                List<BlockCfgVo> blockVOList = new List<BlockCfgVo>();
                bwCfgDao.GetBlockCfgData(nodeId, vo.DeviceIdbw, ref blockVOList);
                for (int i = 0; i < blockVOList.Count; i++)
                {
                    var blockVO = blockVOList[i];
                    //Delete block
                    bwCfgDao.DeleteBlockCfg(nodeId, vo.DeviceIdbw);
                    // Tags are removed by the block's TagName. Analog, discrete and text rows are
                    // removed by BlockTypeName, which _addTagsData stores in ParaName.
                    bwCfgDao.DeleteTagByTagName(nodeId, vo.DeviceIdbw, blockVO.TagName);

                    bwCfgDao.DeleteTAnalogByParaName(nodeId, vo.DeviceIdbw, blockVO.BlockTypeName);
                    bwCfgDao.DeleteTDiscreteByParaName(nodeId, vo.DeviceIdbw, blockVO.BlockTypeName);
                    bwCfgDao.DeleteTTextByParaName(nodeId, vo.DeviceIdbw, blockVO.BlockTypeName);
                }


                //Fix device info
                //insert into BPdevice_A
                if (false == info.IsExist)
                {
                    // Only when IsExist is false are the device and device_A rows deleted and
                    // inserted again, which picks up the new IP and port. Otherwise vo keeps the
                    // existing DeviceIdbw and only the blocks and tags are rebuilt.
                    bwCfgDao.DeleteDevice(vo.ProjNodeIdbw, vo.DeviceIdbw);
                    bwCfgDao.DeleteDeviceA(vo.DeviceIdbw);
                    _insertDeviceData(projId, nodeId, comportId, comportNum, info, ref vo);
                }
                //==========重新建立block tag tAnalog tDiscrete tText=================
            }

            // An id above 0 exists only after a successful insert, or when the earlier lookup
            // found the device.
            if (vo.DeviceIdbw > 0)
            {
                //insert into block_cfg 
                string deviceType = BaseDeviceType;

                //判斷版本
                if (info.Version == "1:v1")
                {
                    // The version string picks the block name by overwriting the instance field
                    // BaseBlockName. An unrecognised version keeps whatever the previous device
                    // set. For example, a "1:v1" device followed by one with an unknown version
                    // leaves the second device on "KNDv1".
                    BaseBlockName = "KNDv1";

                }
                else if (info.Version == "2:v1.2")
                {
                    BaseBlockName = "KNDv12";
                }
                else if (info.Version == "3:v1.3")
                {
                    BaseBlockName = "KND";
                }


                string BlockName = BaseBlockName;

                // deviceType stays "KND" while the block name varies by version. The tag templates
                // are therefore looked up by the pair of device type and block name.
                addBlocksData(projId, nodeId, comportId, vo.DeviceIdbw, vo.DeviceName, BlockName);
                //insert tag
                _addTagsData(nodeId, comportId, vo.DeviceIdbw, deviceType, BlockName, vo.DeviceName);
            }
            logger.Info("[_addDeviceData] " + this.GetType().Name + " Insert Device End.");
        }

        /// <summary>
        /// Copies the analog, discrete and text parameter templates stored for the device type and
        /// block name. It inserts one tag per template, named equipName:ParaName, with ParaName set
        /// to the block name. Logging flags are off and security is 0. No templates means no tags.
        /// </summary>
        private void _addTagsData(int nodeId, int comportId, int deviceId, string deviceType, string blockTypeName, string equipName)
        {
            logger.Info("[_addTagsData] KND Insert Tags Start.");

            List<AnalogVo> analogVOList = new List<AnalogVo>();

            //insert into tAnalog 模擬量
            bwCfgDao.GetParaAnalog(deviceType, blockTypeName, ref analogVOList);
            foreach (var aVO in analogVOList)
            {
                //insert into tAnalog
                TAnalogVo tAnalogVo = new TAnalogVo
                {
                    ProjNodeIdbw = nodeId,
                    TagName = equipName + ":" + aVO.ParaName,
                    Description = aVO.Description,
                    ScanType = aVO.ScanType,
                    ParaName = blockTypeName,
                    DeviceIdbw = deviceId,
                    Address = aVO.Address,
                    ConversionCode = aVO.ConversionCode,
                    StartBit = aVO.StartBit,
                    Length = aVO.Length,
                    SignalReverse = aVO.SignalReverse,
                    ScalingType = aVO.ScalingType,
                    ScalingFactor1 = aVO.ScalingFactor1,
                    ScalingFactor2 = aVO.ScalingFactor2,
                    Datalog = false,
                    DataLogDB = 0,
                    ChangeLog = false,
                    ReadOnly = aVO.ReadOnly,
                    KeepPrevVal = false,
                    Value = aVO.Value,
                    SecurityArea = 0,//=0
                    SecurityLevel = 0,//=0
                    SpanHigh = Parser.ParseDouble(aVO.SpanHigh),
                    SpanLow = Parser.ParseDouble(aVO.SpanLow),
                    OutputHigh = Parser.ParseDouble(aVO.OutputHigh),
                    OutputLow = Parser.ParseDouble(aVO.OutputLow),
                    EngUnit = aVO.EngUnit,
                    IntDspFmt = aVO.IntDspFmt,
                    FraDspFmt = aVO.FraDspFmt,
                    ReservedInt1 = aVO.ReservedInt1,
                    ReservedInt2 = aVO.ReservedInt2,
                    ReservedText1 = aVO.ReservedText1,
                    ReservedText2 = aVO.ReservedText2,
                    ArrayItemNumber = aVO.ArrayItemNumber
                };
                // Span and output limits were turned from template strings into doubles by
                // Parser.ParseDouble before this insert.
                bwCfgDao.InsertTAnalog(tAnalogVo);
            }

            //insert tDiscrete 數位式
            List<DiscreteVo> discreteVOList = new List<DiscreteVo>();
            // Discrete templates are read with the same type and block name pair. Their Value is
            // converted to an int for the tag row.
            bwCfgDao.GetParaDiscrete(deviceType, blockTypeName, ref discreteVOList);
            foreach (var dVO in discreteVOList)
            {
                TDiscreteVo tDiscreteVo = new TDiscreteVo
                {
                    ProjNodeIdbw = nodeId,
                    TagName = equipName + ":" + dVO.ParaName,
                    Description = dVO.Description,
                    ScanType = dVO.ScanType,
                    ParaName = blockTypeName,
                    DeviceIdbw = deviceId,
                    Address = dVO.Address,
                    ConversionCode = dVO.ConversionCode,
                    StartBit = dVO.StartBit,
                    Length = dVO.Length,
                    SignalReverse = dVO.SignalReverse,
                    Datalog = false,
                    DataLogDB = 0,
                    ChangeLog = false,
                    ReadOnly = dVO.ReadOnly,
                    KeepPrevVal = false,
                    Value = Convert.ToInt32(dVO.Value),
                    SecurityArea = 0,//=0
                    SecurityLevel = 0,//=0
                    State_0 = dVO.State_0,
                    State_1 = dVO.State_1,
                    State_2 = dVO.State_2,
                    State_3 = dVO.State_3,
                    State_4 = dVO.State_4,
                    State_5 = dVO.State_5,
                    State_6 = dVO.State_6,
                    State_7 = dVO.State_7,
                    ReservedInt1 = dVO.ReservedInt1,
                    ReservedInt2 = dVO.ReservedInt2,
                    ReservedText1 = dVO.ReservedText1,
                    ReservedText2 = dVO.ReservedText2,
                    ArrayItemNumber = dVO.ArrayItemNumber
                };
                bwCfgDao.InsertTDiscrete(tDiscreteVo);
            }

            //insert tText 字串型
            List<TextVo> textVOList = new List<TextVo>();
            // Text templates carry TextLen rather than the scaling fields that analog tags use.
            bwCfgDao.GetParaText(deviceType, blockTypeName, ref textVOList);
            foreach (var tVO in textVOList)
            {
                TTextVo tTextVo = new TTextVo
                {
                    ProjNodeIdbw = nodeId,
                    TagName = equipName + ":" + tVO.ParaName,
                    Description = tVO.Description,
                    ScanType = tVO.ScanType,
                    ParaName = blockTypeName,
                    DeviceIdbw = deviceId,
                    Address = tVO.Address,
                    ConversionCode = tVO.ConversionCode,
                    TextLen = tVO.TextLen,
                    ChangeLog = false,
                    ReadOnly = tVO.ReadOnly,
                    KeepPrevVal = false,
                    Value = tVO.Value,
                    SecurityArea = 0,//=0
                    SecurityLevel = 0,//=0
                    ReservedInt1 = tVO.ReservedInt1,
                    ReservedInt2 = tVO.ReservedInt2,
                    ReservedText1 = tVO.ReservedText1,
                    ReservedText2 = tVO.ReservedText2,
                    ArrayItemNumber = tVO.ArrayItemNumber
                };
                bwCfgDao.InsertTText(tTextVo);
            }

            logger.Info("[_addTagsData] knd Insert Tags End.");
        }

        /// <summary>
        /// Rewrites info.DevicePort by version before saving: "1:v1" becomes 8000, and "2:v1.2" or
        /// "3:v1.3" become 80. Any other version keeps the scanned port. It then inserts the device
        /// row, reads it back to get its id, and inserts the matching device_A row.
        /// </summary>
        private void _insertDeviceData(int projId, int nodeId, int comportId, int comportNum, KNDDeviceInfo info, ref DeviceVo deviceVo)
        {
            if (info.Version == "1:v1")
            {
                info.DevicePort = 8000;

            }
            else if (info.Version == "2:v1.2")
            {
                info.DevicePort = 80;

            }
            else if (info.Version == "3:v1.3")
            {
                info.DevicePort = 80;
            }

            // getUnitNumber comes from the base class and uses the project, node and comport.
            int unitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);

            //insert into device
            deviceVo.ProjIdbw = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw = comportId;
            deviceVo.DeviceName = info.DeviceName;
            deviceVo.ComportNbr = comportNum;
            deviceVo.Description = info.DeviceName;
            deviceVo.UnitNumber = unitNumber;
            deviceVo.DeviceType = BaseDeviceType;
            deviceVo.DeviceText1 = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);    // DeviceIP:DevicePort
            deviceVo.DeviceText2 = "";
            bwCfgDao.InsertDevice(deviceVo);

            //DeviceVo get BPdeviceIdbw
            bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);

            // The device_A row is written only when an id was obtained. It repeats the comport,
            // unit number and IP:port text of the device row.
            if (deviceVo.DeviceIdbw > 0)
            {
                //insert into BPdevice_A
                DeviceAVo deviceAVo = new DeviceAVo
                {
                    ProjNodeIdbw = nodeId,
                    ComportIdbw = comportId,
                    DeviceIdbw = deviceVo.DeviceIdbw,
                    ComportNbr = comportNum,
                    UnitNumber = unitNumber,
                    DeviceText1 = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort),
                    DeviceText2 = "",
                    DeviceText3 = "",
                    DeviceText4 = ""
                };
                bwCfgDao.InsertDeviceA(deviceAVo);
            }
        }

        #region interface members
        #region not ready
        /// <summary>
        /// Every member in this region throws NotSupportedException when called, so callers must
        /// expect that exception for the KND type.
        /// </summary>
        public string GetNcContentData(string source, int id, GetNcContentInput input)
        {
            throw new NotSupportedException();
        }

        public BaseAPIOutput GetNcListData(string source, int id, GetNcListInput input)
        {
            throw new NotSupportedException();
        }

        public BaseAPIOutput DeleteNcFile(string source, int id, DeleteNcInput input)
        {
            throw new NotSupportedException();
        }

        public BaseAPIOutput DownloadNcFile(string source, int id, DownloadNcInput input)
        {
            throw new NotSupportedException();
        }

        public BaseAPIOutput UpdateNcContentData(string source, int id, UpdateNcContentInput input)
        {
            throw new NotSupportedException();
        }

        public BaseAPIOutput UploadNcFile(string dest, int id, UploadNcInput input)
        {
            throw new NotSupportedException();
        }
        public AddMaintSingleOutput AddMaintData(int id, AddMaintSingleInput input)
        {
            throw new NotSupportedException();
        }

        public AddToolSingleOutput AddToolData(int id, AddToolSingleInput input)
        {
            throw new NotSupportedException();
        }

        public DelMaintSingleOutput DelMaintData(int id, DelMaintSingleInput input)
        {
            throw new NotSupportedException();
        }

        public DelToolSingleOutput DelToolData(int id, DelToolSingleInput input)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// These Task-returning members are not async, so they throw when called instead of
        /// returning a faulted task.
        /// </summary>
        public Task<AllInfoOutput> GetAllInfoData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<CurrentAlarmOutput> GetCurrentAlarmData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<CurrentMessageOutput> GetCurrentMessageData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<FeedSpindleOutput> GetFeedSpindleData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<GCodeOutput> GetGCodeData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<HistoryAlarmOutput> GetHistoryAlarmData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<HistoryMessageOutput> GetHistoryMessageData(int id)
        {
            throw new NotSupportedException();
        }

        public MacroDataOutput GetMacroData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<MaintDataOutput> GetMaintData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<NormalOutput> GetNormalData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<OtherCodeOutput> GetOtherCodeData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<PartOutput> GetPartData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<PlcAddrOutput> GetPLCAddress(int id, string addr)
        {
            throw new NotSupportedException();
        }

        public Task<PlcStatusOutput> GetPLCStatus(int id, string addr, int start, int end)
        {
            throw new NotSupportedException();
        }

        public Task<PlcVerOutput> GetPLCVersion(int id)
        {
            throw new NotSupportedException();
        }

        public Task<PocketDataOutput> GetPocketData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<PositionOutput> GetPositionData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<PresetDataOutput> GetPresetData(int id, string name)
        {
            throw new NotSupportedException();
        }

        public Task<ServoDataOutput> GetServoData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<SpindleDataOutput> GetSpindleData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<StatusBarListOutput> GetStatusBarData()
        {
            throw new NotSupportedException();
        }

        public Task<StatusBarOutput> GetStatusBarData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<StatusOutput> GetStatusData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<TimeOutput> GetTimeData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<ToolDataOutput> GetToolData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<ToolDataSiemensOutput> GetToolDataSiemens(int id)
        {
            throw new NotSupportedException();
        }

        public Task<ToolEdgeParameterSiemensOutput> GetToolEdgeParameterSiemens(int id, string no)
        {
            throw new NotSupportedException();
        }

        public Task<OffsetDataOutput> GetToolOffsetData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<ToolManageDataOutput> GetToolsData(int id)
        {
            throw new NotSupportedException();
        }

        public Task<WorkCoordDataOutput> GetWorkCoordData(int id)
        {
            throw new NotSupportedException();
        }

        public SetMacroOutput SetMacroData(int id, SetMacroInput input)
        {
            throw new NotSupportedException();
        }

        public SetMaintOutput SetMaintData(int id, SetMaintInput input)
        {
            throw new NotSupportedException();
        }

        public Task<SetPlcStatusOutput> SetPLCStatus(int id, SetPlcStatusInput input)
        {
            throw new NotSupportedException();
        }

        public SetPresetDataOutput SetPresetData(int id, SetPresetDataInput input)
        {
            throw new NotSupportedException();
        }

        public SetToolManageOutput SetToolData(int id, SetToolManageInput input)
        {
            throw new NotSupportedException();
        }

        public SetPocketDataOutput SetToolData(int id, SetPocketDataInput input)
        {
            throw new NotSupportedException();
        }

        public SetToolDataOutput SetToolData(int id, SetToolDataInput input)
        {
            throw new NotSupportedException();
        }

        public SetOffsetOutput SetToolOffsetData(int id, SetOffsetInput input)
        {
            throw new NotSupportedException();
        }

        public SetWorkCoordSingleOutput SetWorkCoordData(int id, SetWorkCoordSingleInput input)
        {
            throw new NotSupportedException();
        }
        public Task<BaseAPIOutput> ExportPocket(int id)
        {
            throw new NotSupportedException();
        }
        public Task<BaseAPIOutput> ExportWorkCoord(int id)
        {
            throw new NotSupportedException();
        }
        public Task<BaseAPIOutput> ExportToolOffset(int id)
        {
            throw new NotSupportedException();
        }

        public Task<BaseAPIOutput> ExportToolEdgeParameterSiemens(int id, string tool, string edge)
        {
            throw new NotSupportedException();
        }

        public Task<BaseAPIOutput> ExportTool(int id)
        {
            throw new NotSupportedException();
        }

        public BaseAPIOutput ExportMacro(int id)
        {
            throw new NotSupportedException();
        }

        public BaseAPIOutput ExportHistoryAlarm(int id)
        {
            throw new NotSupportedException();
        }

        public BaseAPIOutput ExportHistoryMessage(int id)
        {
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Like the members above, these throw NotSupportedException.
        /// </summary>
        public Task<BaseAPIOutput> ExportPreset(int id, string name)
        {
            throw new NotSupportedException();
        }

        public Task<UtilSingleOutput> GetUtilSingle(int id, UtilSingleInput input)
        {
            throw new NotSupportedException();
        }

        public Task<UtilTodayOutput> GetUtilToday(int id)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both reading and assigning this property throw NotSupportedException.
        /// </summary>
        public WebAccess WebAccess
        {
            get
            {
                throw new NotSupportedException();
            }

            set
            {
                throw new NotSupportedException();
            }
        }
        #endregion
    }
}
