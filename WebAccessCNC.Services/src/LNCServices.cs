/*
 * Discovers controllers on the network and writes them into the configuration database as ports,
 * devices and tags, and lists a controller's program files over FTP. Discovery merges three
 * sources in priority order: devices already saved under the project node, devices answering at
 * the given addresses, and devices answering a broadcast. ImportDB then opens or creates the
 * project and node, calls deleteOriginDeviceData, and has addComportData reuse or create one port
 * per device. addDeviceData creates or clears the device, and addTagsData copies each parameter
 * template into a tag. The inherited bwCfgDao is the shared store for all of these steps.
 */
using DatabaseManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;
using Newtonsoft.Json;
using WebAccessCNC.Services.Repository;
using WebAccessCNC.Models.Modules.LNC.API;
using WebAccessSDK;
using System.Diagnostics;
using System.Net.Sockets;


namespace WebAccessCNC.Services
{
    public class LNCServices : BaseServices, IServices
    {
        /// <summary>
        /// Supplies the device list that GetNcListData searches by id, so it must be assigned
        /// before that call.
        /// </summary>
        public WebAccess WebAccess { get; set; }

        public LNCServices()
            : base()
        {
        }

        /// <summary>
        /// Passes the configuration store to the base class, which exposes it as bwCfgDao for every
        /// database step below.
        /// </summary>
        public LNCServices(BwCfgDao bwCfgDao)
           : base(bwCfgDao)
        {
        }

        #region Discovery
        /// <summary>
        /// Result is set to true only on the success path. A null input returns a fresh output
        /// without touching the repository.
        /// </summary>
        public DiscoverLNCOutput Discovery(DiscoverLNCInput input)
        {
            DiscoverLNCOutput output = new DiscoverLNCOutput();

            if (input == null)
                return output;

            try
            {
                // Saved devices, devices found at the given addresses and devices found by
                // broadcast all use the same shape, so they can be merged with one comparer.
                List<LNCDeviceInfo> savedDevices = new List<LNCDeviceInfo>();
                List<LNCDeviceInfo> addressedDevices = new List<LNCDeviceInfo>();
                List<LNCDeviceInfo> broadcastDevices = new List<LNCDeviceInfo>();

                /*取出已存在專案的設備列表*/
                if (!string.IsNullOrEmpty(input.ProjectName) && !string.IsNullOrEmpty(input.NodeName))
                {
                    savedDevices = getExistDeviceList(input.ProjectName, input.NodeName);
                }

                LNCRepository repository = new LNCRepository();
                // Discovery stops here when the repository reports a failed Initial, so neither
                // search runs.
                bool result = repository.Initial();

                if (!result)
                {
                    output.Result = false;
                    output.SysMsg = "Recon library initial error.";
                    return output;
                }

                try
                {
                List<LNCReconDevice> devList = new List<LNCReconDevice>();
                /*透過輸入IP Address搜尋設備*/
                if (input.IPList != null && input.IPList.Count > 0)
                {
                    // Duplicate addresses are removed before searching, so each address is queried
                    // once.
                    List<string> ipList = input.IPList.Distinct().ToList<string>();
                    devList = repository.SearchDevices(ipList);
                    foreach (LNCReconDevice dev in devList)
                    {
                        if (dev == null)
                            continue;

                        LNCDeviceInfo devInfo = new LNCDeviceInfo();
                        devInfo.DeviceName = dev.Name;
                        devInfo.DeviceIP = dev.IP;
                        // The device type reported by the repository is copied as it is,
                        // without a range check.
                        devInfo.DeviceType = dev.Type;

                        addressedDevices.Add(devInfo);
                    }
                }

                /*透過廣播搜尋網路上的設備*/
                devList = repository.SearchDevicesFromLAN();
                foreach (LNCReconDevice dev in devList)
                {
                    LNCDeviceInfo devInfo = new LNCDeviceInfo();
                    devInfo.DeviceName = dev.Name;
                    devInfo.DeviceIP = dev.IP;
                    devInfo.DeviceType = dev.Type;

                    broadcastDevices.Add(devInfo);
                }

                }
                finally
                {
                    repository.Free();
                }

                output.Result = true;
                // Union keeps the first element of each set that LNCDeviceInfoComparer treats as
                // equal, so a saved device (IsExist true) wins over the same device found again.
                // An address match wins over a broadcast match. For example, a device found in
                // both the database and the broadcast appears once, flagged as existing.
                output.DeviceInfoList = savedDevices.Union(addressedDevices, new LNCDeviceInfoComparer()).Union(broadcastDevices, new LNCDeviceInfoComparer()).ToList();
            }
            catch (Exception exp)
            {
                // Any failure, including one thrown by the repository, ends here. The output keeps
                // Result unset and carries the message and stack trace.
                logger.Error(exp.ToString());
                output.SysMsg = exp.Message;
                output.Stack = exp.StackTrace;
            }
            return output;
        }
        #endregion

        #region ImportDB
        public ImportDBOutput ImportDB(string projName, string nodeName, List<LNCDeviceInfo> deviceInfoList)
        {
            ImportDBOutput output = new ImportDBOutput();
            // The machine's host name is used as the user for both opening or creating the project
            // and the node.
            String hostName = Dns.GetHostName();
            string projUser = hostName;
            string nodeUser = hostName;
            int projId = 0;
            int nodeId = 0;

            try
            {
                string remoteAccessCode = getLocalRemoteAccessCode();
                string deviceType = "LNCRecon";

                logger.Info("[ImportDB] LNC Processing Start.");
                // The project id must exist before the node can be opened under it, and both ids
                // feed every later insert.
                projId = openOrCreateProject(projUser, projName, remoteAccessCode);
                nodeId = openOrCreateNode(nodeUser, projId, nodeName, remoteAccessCode);

                // A null deviceInfoList throws here and is reported through the catch block.
                List<string> currentDevNameList = deviceInfoList.Select(d => d.DeviceName).ToList();
                // deleteOriginDeviceData runs before addComportData, which then reads the LNCRecon
                // devices still stored to decide which ports to reuse.
                deleteOriginDeviceData(projId, nodeId, deviceType, currentDevNameList);
                addComportData(projId, nodeId, deviceInfoList);

                logger.Info("[ImportDB] LNC Processing Success.");
                output.Result = true;
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                output.SysMsg = e.Message;
                output.Stack = e.StackTrace;
            }
            return output;
        }
        #endregion

        #region GET /api/LNCService/{id}/Nc
        /// <summary>
        /// Returns an FtpNcListOutput only when source equals "ftp", compared ignoring case. Any
        /// other source still succeeds but returns the plain output with no list. An unknown id
        /// leaves Result unset and SysMsg empty.
        /// </summary>
        public BaseAPIOutput GetNcListData(string source, int id, GetNcListInput input)
        {
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                // Only devices of type LNCDevice are searched. A null WebAccess throws and is
                // reported through the catch block.
                var EquipList = WebAccess.DeviceList.OfType<LNCDevice>().ToList();
                var EquipInfo = EquipList.Find(x => x.Id == id);

                if (EquipInfo != null)
                {
                    if (string.Compare(source, "ftp", true) == 0)
                    {
                        FtpNcListOutput ftpNcListOutput = new FtpNcListOutput();
                        LNCRepository repository = new LNCRepository();
                        // The repository asks the Recon helper for the file list of the device
                        // matched by id.
                        List<LNCFtpNcInfo> ncInfoList = repository.GetFtpNcList(EquipInfo.Name);

                        foreach (LNCFtpNcInfo ncinfo in ncInfoList)
                        {
                            FtpNcData ncData = new FtpNcData
                            {
                                NcName = ncinfo.FileName,
                                Size = (int)ncinfo.Size
                            };
                            ftpNcListOutput.NcList.Add(ncData);
                        }
                        // Replacing output with the derived object keeps the Result and SysMsg
                        // assignments below applying to the returned list.
                        output = ftpNcListOutput;
                    }

                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());

                output.Result = false;
                output.SysMsg = e.Message;
                output.Stack = e.StackTrace;
            }
            return output;
        }
        #endregion

        #region private 共用方法
        /// <summary>
        /// (內部方法)取得目前專案的設備列表
        /// </summary>
        /// <param name="projName"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        private List<LNCDeviceInfo> getExistDeviceList(string projName, string nodeName)
        {
            List<LNCDeviceInfo> devInfoList = new List<LNCDeviceInfo>();
            List<DeviceVo> devVoList = new List<DeviceVo>();

            // The store is opened and closed around this read only. The later import steps do not
            // open it here.
            bwCfgDao.Open();
            try
            {
            //取出DeviceData
            bwCfgDao.GetDeviceDataListByName(projName, nodeName, "LNCRecon", ref devVoList);

            foreach (DeviceVo devVo in devVoList)
            {
                string[] data = devVo.DeviceText1.Trim().Split(':');
                if (data.Length < 2)
                    continue;

                // IsExist marks the device as already stored, so that on import addDeviceData
                // clears and rebuilds its tags instead of inserting a new device.
                LNCDeviceInfo devInfo = new LNCDeviceInfo
                {
                    DeviceName = devVo.DeviceName,
                    DeviceIP = data[0],
                    DeviceType = (LNCDeviceType)devVo.DeviceData1,
                    IsExist = true
                };
                devInfoList.Add(devInfo);
            }
            }
            finally
            {
                bwCfgDao.Close();
            }
            return devInfoList;
        }

        /// <summary>
        /// (內部方法)Insert Comport Data
        /// </summary>
        /// <param name="projId"></param>
        /// <param name="nodeId"></param>
        /// <param name="deviceInfoList"></param>
        private void addComportData(int projId, int nodeId, List<LNCDeviceInfo> deviceInfoList)
        {
            logger.Info("[ImportDB] Insert Comport Start.");
            int comportNum = 0;
            int comportId = 0;
            string devType = "LNCRecon";

            /*取得原設備列表*/
            List<DeviceVo> originDevVoList = new List<DeviceVo>();
            // The stored LNCRecon devices of this node are read once. Each incoming device is then
            // matched to them by name.
            bwCfgDao.GetDeviceDataList(projId, nodeId, devType, ref originDevVoList);

            //sorting
            deviceInfoList.Sort(new LNCDeviceInfoComparer());
            //設備匯入
            foreach (LNCDeviceInfo devInfo in deviceInfoList)
            {
                // Matching is by exact device name only. A device whose name changed is treated as
                // new even if its address is unchanged.
                DeviceVo origDev = originDevVoList.Find(item => (item.DeviceName == devInfo.DeviceName));
                /*原本設備已有的*/
                if (origDev != null)
                {
                    // A matched device keeps its existing port number and id, so re-importing does
                    // not add ports.
                    comportNum = origDev.ComportNbr;
                    comportId = origDev.ComportIdbw;
                }
                else
                {
                    /*新建設備*/
                    comportNum = getValidCompotNum(nodeId);
                    ComportVo comportVo = new ComportVo();
                    comportVo.ProjIdbw = projId;
                    comportVo.ProjNodeIdbw = nodeId;
                    comportVo.InterfaceName = "TCPIP";
                    comportVo.ComportNbr = comportNum;
                    comportVo.Description = string.Empty;
                    comportVo.TimeOut = 10000;
                    comportVo.PortData2 = 1;
                    bwCfgDao.InsertComport(comportVo);
                    // The insert does not return the generated id, so the port is read back by
                    // node and port number to get ComportIdbw.
                    bwCfgDao.GetComportData(nodeId, comportNum, ref comportVo);
                    comportId = comportVo.ComportIdbw;
                }

                /*新增device資料*/
                if (comportNum > 0)
                {
                    addDeviceData(projId, nodeId, comportId, comportNum, devInfo);
                }
            }
            logger.Info("[ImportDB] Insert Comport End.");
        }

        /// <summary>
        /// (內部方法)Insert device Data
        /// </summary>
        /// <param name="projId"></param>
        /// <param name="nodeId"></param>
        /// <param name="comportId"></param>
        /// <param name="comportNum"></param>
        /// <param name="info"></param>
        private void addDeviceData(int projId, int nodeId, int comportId, int comportNum, LNCDeviceInfo info)
        {
            logger.Info("[ImportDB] Insert Device Start.");
            DeviceVo devVo = new DeviceVo();

            /*新建設備*/
            if (!info.IsExist)
            {
                // The unit number is taken from getUnitNumber for this port before the row is
                // built, because it is stored on the device row.
                int deviceNum = getUnitNumber(projId, nodeId, comportId, comportNum);
                devVo.ProjIdbw = projId;
                devVo.ProjNodeIdbw = nodeId;
                devVo.ComportIdbw = comportId;
                devVo.DeviceName = info.DeviceName;
                devVo.ComportNbr = comportNum;
                devVo.Description = info.DeviceName;
                devVo.UnitNumber = deviceNum;
                devVo.DeviceType = "LNCRecon";
                // Stores the address in the "IP:0" form that getExistDeviceList splits on the
                // colon.
                devVo.DeviceText1 = string.Format("{0}:{1}", info.DeviceIP, 0);
                devVo.DeviceData1 = (int)info.DeviceType;

                bwCfgDao.InsertDevice(devVo);
                // Reads the device back by port id and name to obtain DeviceIdbw, which every
                // block and tag insert below needs.
                bwCfgDao.GetDeviceData(comportId, info.DeviceName, ref devVo);
            }
            /*原有device，已存在*/
            else
            {
                bwCfgDao.GetDeviceData(comportId, info.DeviceName, ref devVo);
                /*刪除原有BlockCfgData及相關聯的Tag*/
                List<BlockCfgVo> blockCfgList = new List<BlockCfgVo>();
                // Each block configuration row of the device names the tag and block type whose
                // tags must go. Removing them before addBlocksData and addTagsData keeps the
                // re-import from duplicating tags.
                bwCfgDao.GetBlockCfgData(nodeId, devVo.DeviceIdbw, ref blockCfgList);
                for (int i = 0; i < blockCfgList.Count; i++)
                {
                    BlockCfgVo blockCfg = blockCfgList[i];
                    bwCfgDao.DeleteBlockCfg(nodeId, devVo.DeviceIdbw);
                    bwCfgDao.DeleteTagByTagName(nodeId, devVo.DeviceIdbw, blockCfg.TagName);
                    // Analog, discrete and text tags are removed by block type name, matching the
                    // ParaName that addTagsData assigns, so tags created by an earlier import are
                    // cleared.
                    bwCfgDao.DeleteTAnalogByParaName(nodeId, devVo.DeviceIdbw, blockCfg.BlockTypeName);
                    bwCfgDao.DeleteTDiscreteByParaName(nodeId, devVo.DeviceIdbw, blockCfg.BlockTypeName);
                    bwCfgDao.DeleteTTextByParaName(nodeId, devVo.DeviceIdbw, blockCfg.BlockTypeName);
                }
            }

            // A zero id means the insert or the lookup found no device row, so no blocks or tags
            // are attached.
            if (devVo.DeviceIdbw > 0)
            {
                #region Block Data
                string blockType = string.Empty;
                // Every device type, including unknown values, maps to the "LNC" block type, so
                // all devices get the same template set.
                switch (info.DeviceType)
                {
                    default:
                        blockType = "LNC";
                        break;
                }
                // Blocks are added before tags, under the same device id and block type name.
                addBlocksData(projId, nodeId, comportId, devVo.DeviceIdbw, devVo.DeviceName, blockType);
                #endregion Block Data

                #region Tag Data
                addTagsData(nodeId, comportId, devVo.DeviceIdbw, blockType, devVo.DeviceName);
                #endregion Tag Data
            }
            logger.Info("[ImportDB] Insert Device End.");
        }

        /// <summary>
        /// Copies each parameter template stored for the LNCRecon block type into a per-device tag,
        /// in three passes for analog, discrete and text tags. The tag name is the device name and
        /// parameter name joined by a colon, so device "Mill01" with parameter "Status" gives
        /// "Mill01:Status". Every tag gets ParaName set to the block type name, which is what
        /// addDeviceData deletes by on the next import.
        /// </summary>
        private void addTagsData(int nodeId, int comportId, int deviceId, string blockTypeName, string equipName)
        {
            logger.Info("[ImportDB] Insert Tags Start.");
            string blockType = "LNCRecon";

            /*Analog tags*/
            List<AnalogVo> originAnalogList = new List<AnalogVo>();
            bwCfgDao.GetParaAnalog(blockType, blockTypeName, ref originAnalogList);

            foreach (AnalogVo vo in originAnalogList)
            {
                // Data and change logging start off and security area and level start at zero for
                // every tag, whatever the template holds. Address, scaling and display settings
                // come straight from the template.
                TAnalogVo tAnalogVo = new TAnalogVo
                {
                    ProjNodeIdbw = nodeId,
                    TagName = equipName + ":" + vo.ParaName,
                    Description = vo.Description,
                    ScanType = vo.ScanType,
                    ParaName = blockTypeName,
                    DeviceIdbw = deviceId,
                    Address = vo.Address,
                    ConversionCode = vo.ConversionCode,
                    StartBit = vo.StartBit,
                    Length = vo.Length,
                    SignalReverse = vo.SignalReverse,
                    ScalingType = vo.ScalingType,
                    ScalingFactor1 = vo.ScalingFactor1,
                    ScalingFactor2 = vo.ScalingFactor2,
                    Datalog = false,
                    DataLogDB = 0,
                    ChangeLog = false,
                    ReadOnly = vo.ReadOnly,
                    KeepPrevVal = false,
                    Value = vo.Value,
                    SecurityArea = 0,
                    SecurityLevel = 0,
                    SpanHigh = Parser.ParseDouble(vo.SpanHigh),
                    SpanLow = Parser.ParseDouble(vo.SpanLow),
                    OutputHigh = Parser.ParseDouble(vo.OutputHigh),
                    OutputLow = Parser.ParseDouble(vo.OutputLow),
                    EngUnit = vo.EngUnit,
                    IntDspFmt = vo.IntDspFmt,
                    FraDspFmt = vo.FraDspFmt,
                    ReservedInt1 = vo.ReservedInt1,
                    ReservedInt2 = vo.ReservedInt2,
                    ReservedText1 = vo.ReservedText1,
                    ReservedText2 = vo.ReservedText2,
                    ArrayItemNumber = vo.ArrayItemNumber
                };

                bwCfgDao.InsertTAnalog(tAnalogVo);
            }
            /*Discrete tags*/
            List<DiscreteVo> originDiscreteList = new List<DiscreteVo>();
            bwCfgDao.GetParaDiscrete(blockType, blockTypeName, ref originDiscreteList);

            foreach (DiscreteVo vo in originDiscreteList)
            {
                TDiscreteVo tDiscreteVo = new TDiscreteVo
                {
                    ProjNodeIdbw = nodeId,
                    TagName = equipName + ":" + vo.ParaName,
                    Description = vo.Description,
                    ScanType = vo.ScanType,
                    ParaName = blockTypeName,
                    DeviceIdbw = deviceId,
                    Address = vo.Address,
                    ConversionCode = vo.ConversionCode,
                    StartBit = vo.StartBit,
                    Length = vo.Length,
                    SignalReverse = vo.SignalReverse,
                    Datalog = false,
                    DataLogDB = 0,
                    ChangeLog = false,
                    ReadOnly = vo.ReadOnly,
                    KeepPrevVal = false,
                    Value = Convert.ToInt32(vo.Value),
                    SecurityArea = 0,
                    SecurityLevel = 0,
                    State_0 = vo.State_0,
                    State_1 = vo.State_1,
                    State_2 = vo.State_2,
                    State_3 = vo.State_3,
                    State_4 = vo.State_4,
                    State_5 = vo.State_5,
                    State_6 = vo.State_6,
                    State_7 = vo.State_7,
                    ReservedInt1 = vo.ReservedInt1,
                    ReservedInt2 = vo.ReservedInt2,
                    ReservedText1 = vo.ReservedText1,
                    ReservedText2 = vo.ReservedText2,
                    ArrayItemNumber = vo.ArrayItemNumber
                };
                bwCfgDao.InsertTDiscrete(tDiscreteVo);
            }
            /*Text tags*/
            List<TextVo> originTextList = new List<TextVo>();
            bwCfgDao.GetParaText(blockType, blockTypeName, ref originTextList);

            foreach (TextVo vo in originTextList)
            {
                // Text tags carry a text length instead of scaling, span or bit settings, and have
                // no data-log flags.
                TTextVo tTextVo = new TTextVo
                {
                    ProjNodeIdbw = nodeId,
                    TagName = equipName + ":" + vo.ParaName,
                    Description = vo.Description,
                    ScanType = vo.ScanType,
                    ParaName = blockTypeName,
                    DeviceIdbw = deviceId,
                    Address = vo.Address,
                    ConversionCode = vo.ConversionCode,
                    TextLen = vo.TextLen,
                    ChangeLog = false,
                    ReadOnly = vo.ReadOnly,
                    KeepPrevVal = false,
                    Value = vo.Value,
                    SecurityArea = 0,
                    SecurityLevel = 0,
                    ReservedInt1 = vo.ReservedInt1,
                    ReservedInt2 = vo.ReservedInt2,
                    ReservedText1 = vo.ReservedText1,
                    ReservedText2 = vo.ReservedText2,
                    ArrayItemNumber = vo.ArrayItemNumber
                };
                bwCfgDao.InsertTText(tTextVo);
            }
            logger.Info("[ImportDB] Insert Tags End.");
        }

        #endregion
    }
}
