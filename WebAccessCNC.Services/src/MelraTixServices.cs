/*
 * Serves a CNC web front end from MelraTix gateways. It finds machines behind each gateway, writes
 * them into the configuration database as comports, devices, blocks and tags, and answers
 * per-device page requests by querying the gateway. Discovery and GetDeviceOverview open bwCfgDao
 * around their reads, and the private import helpers read and write through it. GetDeviceOverview
 * rebuilds MelraTixDevice entries from stored device text fields and appends them to the WebAccess
 * object it is given. Every API method searches this.WebAccess.DeviceList by Id, builds a fresh
 * MelraTixRepository from that device's IP, port and two keys, and copies the replies into an
 * output object. Errors come back through Result, SysMsg and Stack rather than as exceptions, so
 * WebAccess must hold a filled device list before any API method can find a device.
 */
using DatabaseManager;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebAccessCNC.Models;
using WebAccessCNC.Models.Interface;
using WebAccessCNC.Services.Interface;
using WebAccessCNC.Services.Repository;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using WebAccessSDK;

namespace WebAccessCNC.Services
{
    /// <summary>
    /// Service for MelraTix gateway devices built on BaseServices, which supplies bwCfgDao, logger,
    /// rootPath and the folder names used below. The public methods fall into configuration work
    /// (discovery, import, overview) that goes through the database, and page APIs that go through
    /// the network to the gateway named by a device's IP and port.
    /// </summary>
    public class MelraTixServices : BaseServices, IServices
    {
        #region Property

        /// <summary>
        /// Subfolder under the setup folder that holds the default alarm message file copied by
        /// CopyAlarmMessageFile.
        /// </summary>
        public const string MessageFolder = "message";

        /// <summary>
        /// File name used twice: as the copy target under Config/&lt;project&gt;_&lt;node&gt;, and
        /// as the per-device file looked up under the node's pgm/&lt;device name&gt; folder when
        /// alarm text is replaced for ZENRONEX controllers.
        /// </summary>
        public const string AlmMsgeIniFile = "alarmMessage.ini";

        /// <summary>
        /// Source file name read from the setup message folder; it is copied to the destination
        /// under AlmMsgeIniFile, so the installed copy always carries the shorter name.
        /// </summary>
        public const string DefaultAlmMsgeIniFile = "alarmMessage_en.ini";

        /// <summary>
        /// Runtime context that every API method reads: DeviceList is searched by Id, and ProjName
        /// and NodeName build export, program and alarm-file paths. If it is null, the first access
        /// throws inside each method's try block, and the method returns Result false with the
        /// exception message.
        /// </summary>
        public WebAccess WebAccess { get; set; }

        #endregion Property

        #region Constructor

        /// <summary>
        /// Builds the service with no DAO passed to the base; the page API methods only need
        /// WebAccess, while Discovery, ImportDB and GetDeviceOverview use bwCfgDao.
        /// </summary>
        public MelraTixServices()
        {
        }

        /// <summary>
        /// Passes the configuration DAO to the base class; Discovery, ImportDB, GetDeviceOverview
        /// and the private insert helpers all go through it.
        /// </summary>
        public MelraTixServices(BwCfgDao bwCfgDao)
            : base(bwCfgDao)
        {
        }

        #endregion Constructor

        #region Driver dependent methods

        /// <summary>
        /// Discovery specified service type MelraTixDevice on network.
        /// </summary>
        /// <param name="input">Discovery Input</param>
        /// <returns>DiscoverMelraTixOutput</returns>
        public DiscoverMelraTixOutput Discovery(DiscoverMelraTixInput input)
        {
            // A null input returns this object untouched: no list, no message, and Result left at
            // whatever the output type starts with.
            DiscoverMelraTixOutput output = new DiscoverMelraTixOutput();
            if (input == null) return output;
            try
            {
                // The DAO is opened before either list is built because getExistDeviceList reads
                // device rows through it; the finally block closes it on both the success path and
                // the failure path.
                this.bwCfgDao.Open();

                // Getting Exist Device List
                List<MelraTixDeviceInfo> existList = this.getExistDeviceList(input.ProjectName, input.NodeName);

                // Getting Online Device List
                List<MelraTixDeviceInfo> onlineList = this.getOnlineDeviceList(input.MelraTixInfoList);

                // Reaching this point means the database read worked and every gateway in
                // MelraTixInfoList answered, because one failed TCP connect or parse in
                // getOnlineDeviceList aborts the whole call. The Union below keeps the first
                // occurrence of equal items under MelraTixDeviceInfoComparer, and the saved list
                // comes first. For example, if a saved device and a discovered one compare equal,
                // the saved entry with IsExist true is returned and the discovered copy is
                // dropped.
                output.Result = true;

                // Combine Device List (Exist + MelraTix E80)
                output.DeviceInfoList = existList.Union(onlineList, new MelraTixDeviceInfoComparer()).ToList();
            }
            catch (Exception ex)
            {
                // Logs the full exception text, stack included, while the caller only gets the
                // message and stack split into separate fields.
                logger.Error(ex.ToString());
                // The appended hint about starting the CNC runtime is sent only by this typed
                // overload; the JObject overload returns the bare message.
                output.SysMsg = ex.Message + "  Please start CNC runtime";
                output.Stack = ex.StackTrace;
            }
            finally
            {
                // Runs whether the try finished or threw, so a failed discovery does not leave the
                // DAO connection open.
                this.bwCfgDao.Close();
            }

            return output;
        }

        /// <summary>
        /// Discovery specified service type MelraTixDevice on network.
        /// </summary>
        /// <param name="baseInput">Base Discovery input</param>
        /// <returns></returns>
        public JObject Discovery(JObject baseInput)
        {
            // Same work as the typed overload, but it accepts and returns JSON. There is no null
            // guard, so a null baseInput throws inside the try and comes back as a failure with
            // SysMsg set.
            DiscoverMelraTixOutput output = new DiscoverMelraTixOutput();
            try
            {
                // Newtonsoft maps JSON properties onto DiscoverMelraTixInput by name; properties
                // missing from the JSON leave the matching fields at their defaults.
                DiscoverMelraTixInput input = baseInput.ToObject<DiscoverMelraTixInput>();

                // Opened only after the JSON conversion has succeeded; the finally below still
                // calls Close if the conversion throws.
                this.bwCfgDao.Open();

                // Getting Exist Device List
                List<MelraTixDeviceInfo> existList = this.getExistDeviceList(input.ProjectName, input.NodeName);

                // Getting Online Device List
                List<MelraTixDeviceInfo> onlineList = this.getOnlineDeviceList(input.MelraTixInfoList);

                // Combine Device List (Exist + MelraTix E80)
                output.Result = true;
                // Merges saved and discovered devices exactly as the typed overload does: saved
                // entries win when the comparer treats two entries as equal.
                output.DeviceInfoList = existList.Union(onlineList, new MelraTixDeviceInfoComparer()).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                // Unlike the typed overload, no hint text is appended to the message.
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            finally
            {
                this.bwCfgDao.Close();
            }
            // Serializes the whole output, including DeviceInfoList, so a JSON caller gets the
            // same fields the typed overload would return.
            return JObject.FromObject(output);
        }

        /// <summary>
        /// Import Exist And Add Device Data to Runtime DB.
        /// </summary>
        /// <param name="projName">Project Name</param>
        /// <param name="nodeName">Node Name</param>
        /// <param name="deviceInfoList">MelraTix Device List</param>
        /// <returns></returns>
        public ImportDBOutput ImportDB(string projName, string nodeName, List<MelraTixDeviceInfo> deviceInfoList)
        {
            // Import runs as a fixed sequence: project, then node, then deletion of devices named
            // in the list, then insertion of comports, devices, blocks and tags. A failure at any
            // step stops the later steps and is reported here, and whatever the earlier steps
            // wrote stays in the database.
            ImportDBOutput output = new ImportDBOutput();
            
            // The local host name is used as both the project node name and the configuration node
            // name given to the open-or-create helpers, so the project and node rows are tied to
            // the machine running this code.
            string pcName = Dns.GetHostName();
            string projNodeName = pcName;
            string cfgNodeName = pcName;
            // Both ids stay 0 until their helper returns; each is only passed on to later steps of
            // the same sequence.
            int projId = 0;
            int nodeId = 0;
            try
            {
                // Read once and passed to both open-or-create helpers, so the project and the node
                // are created with the same access code.
                string remoteAccessCode = this.getLocalRemoteAccessCode();
                // The driver type string limits the deletion below to MelraTix devices, so devices
                // of other driver types on the same node are left alone.
                string driverType = CncType.MelraTix.ToString();

                // A null deviceInfoList passes this log line, then throws at the Select in the
                // deletion step and is reported through the catch.
                this.logger.Info("[ImportDB] MelraTix Processing Start.");

                // 開啟 or 新增 專案
                projId = this.openOrCreateProject(projNodeName, projName, remoteAccessCode);

                // 開啟 or 新增 專案節點
                nodeId = this.openOrCreateNode(cfgNodeName, projId, nodeName, remoteAccessCode);

                // 刪除原本 裝置資料
                this.deleteOriginDeviceData(projId, nodeId, driverType, deviceInfoList.Select(d => d.DeviceName).ToList());

                // 新增 Comport 資料
                this.addComportData(projId, nodeId, deviceInfoList);

                // Logged only after addComportData returns, which means every comport, device,
                // block and tag insert for the list has gone through.
                this.logger.Info("[ImportDB] MelraTix Processing Success.");

                output.Result = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and returned; nothing here rolls back rows that were
                // written before the failure.
                this.logger.Error(ex.ToString());
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Copy alarmMessage.ini file from SetUp folder to Config folder.
        /// </summary>
        /// <param name="projName"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public bool CopyAlarmMessageFile(string projName, string nodeName)
        {
            // The config folder name joins project and node with an underscore; for example,
            // project P1 and node N1 give the folder P1_N1.
            string projNodeName = projName + "_" + nodeName;

            // Source: ./SetUp/ Folder.
            string fileSource = Path.Combine(this.rootPath, SetupFolder, MessageFolder, DefaultAlmMsgeIniFile);

            // Dest: ./Config/ Folder.
            string fileDest = Path.Combine(this.rootPath, ConfigFolder, projNodeName, AlmMsgeIniFile);

            // The copy happens only when the default file exists and the destination folder
            // already exists; the folder is never created here. An existing alarmMessage.ini is
            // overwritten.
            if (File.Exists(fileSource) && Directory.Exists(Path.GetDirectoryName(fileDest))) File.Copy(fileSource, fileDest, true);

            // Returns true whether or not a copy took place; only an exception from File.Copy
            // itself, which is not caught here, stops it from returning.
            return true;
        }

        /// <summary>
        /// Rebuilds runtime devices from the configuration database: project by name, node by name,
        /// then each comport of that node with its MelraTix devices. It returns one ComportInfo per
        /// comport that has at least one device and appends one MelraTixDevice per device to
        /// webaccess.DeviceList without clearing it. Any exception ends the scan silently, and the
        /// method keeps the comports and devices it had already collected.
        /// </summary>
        public List<ComportInfo> GetDeviceOverview(ref WebAccess webaccess)
        {
            List<ComportInfo> deviceOverview = new List<ComportInfo>();
            try
            {
                // The Close at the end sits outside the try, but the catch swallows every
                // exception, so Close is still reached.
                this.bwCfgDao.Open();

                ProjectVo projVo = new ProjectVo();
                // ProjIdbw from this lookup is the key for the node lookup below, and the node's
                // ProjNodeIdbw is the key for the comport list.
                this.bwCfgDao.GetProjectData(webaccess.ProjName, ref projVo);

                NodeVo nodeVo = new NodeVo();
                this.bwCfgDao.GetNodeData(projVo.ProjIdbw, webaccess.NodeName, ref nodeVo);

                List<ComportVo> comportList = new List<ComportVo>();
                // Comports come back for the node as a whole; the driver filter is applied per
                // comport when its devices are read.
                this.bwCfgDao.GetComportDataListByNodeId(nodeVo.ProjNodeIdbw, ref comportList);

                foreach (var comportItem in comportList)
                {
                    ComportInfo comInfo = new ComportInfo();
                    var devList = new List<DeviceVo>();
                    // Only MelraTix devices are listed, so a comport whose devices all have other
                    // driver types has an empty list and is skipped.
                    this.bwCfgDao.GetDeviceListByComportId(comportItem.ComportIdbw, CncType.MelraTix.ToString(), ref devList);
                    if (devList.Count == 0)
                    {
                        continue;
                    }
                    else
                    {
                        // The comport number, description and device list go into the overview
                        // only for comports that have at least one device.
                        comInfo.Number = comportItem.ComportNbr;
                        comInfo.Description = comportItem.Description;
                        comInfo.DeviceList = devList;

                        deviceOverview.Add(comInfo);
                    }

                    // The gateway is queried once per comport, using the first device's stored
                    // text. DeviceText1 is split on ':' into IP and port, and DeviceText2 on '/'
                    // into connection and write keys; for example "A:7001" gives IP "A" and port
                    // 7001. Text with no separator makes the [1] index throw, which ends the whole
                    // scan through the outer catch.
                    var iSourceArr = devList[0].DeviceText1.Split(':');
                    var pSourceArr = devList[0].DeviceText2.Split('/');
                    var iSourceIp = iSourceArr[0];
                    var iSourcePort = Parser.ParseInt(iSourceArr[1]);
                    var pSourceConnkey = pSourceArr[0];
                    var pSourceWritekey = pSourceArr[1];

                    // This repository serves only the machine list request below; each device
                    // later gets its own address from its own stored text.
                    var melraTixRepo = new MelraTixRepository(iSourceIp, iSourcePort, pSourceConnkey, pSourceWritekey);
                    SKYConnIpPortXmlOutput skyConnIpPortOutput = null;
                    // A failed machine list request is ignored: skyConnIpPortOutput stays null,
                    // and every device on this comport keeps the name, port and manufacturer
                    // stored in the database.
                    try
                    {
                        skyConnIpPortOutput = melraTixRepo.GetConnIpPort();
                    }
                    catch (Exception)
                    {
                    }

                    foreach (DeviceVo deviceVo in devList)
                    {
                        DeviceAVo deviceAVo = new DeviceAVo();
                        // Devices without a DeviceA record are skipped and never reach the runtime
                        // list, because the manufacturer and original name live in that record.
                        if (!bwCfgDao.GetDeviceAData(deviceVo.DeviceIdbw, ref deviceAVo)) continue;

                        // Each device is split again from its own text, so devices on one comport
                        // may carry different ports or keys.
                        iSourceArr = deviceVo.DeviceText1.Split(':');
                        pSourceArr = deviceVo.DeviceText2.Split('/');

                        var iIP = iSourceArr[0];
                        var iPort = Parser.ParseInt(iSourceArr[1]);

                        // Defaults come from the database: Id and Name from the device row,
                        // Manufacturer from DeviceA.DeviceText4, and the keys from the
                        // "connKey/writeKey" text.
                        MelraTixDevice device = new MelraTixDevice();
                        device.Id = deviceVo.DeviceIdbw;
                        device.Name = deviceVo.DeviceName;
                        device.IP = iIP;
                        device.Port = iPort;
                        device.Manufacturer = deviceAVo.DeviceText4;
                        device.ConnKey = pSourceArr[0];
                        device.WriteKey = pSourceArr[1];

                        // When the gateway answered, its live data overrides the stored values.
                        // Machines are matched by DeviceA.DeviceText3, the original machine name
                        // saved at import, not by the device name, which may differ.
                        if (skyConnIpPortOutput != null)
                        {
                            // 當裝置名稱重複時，無法判斷要使用哪一個IP，目前先用第一個做接下來的通訊.  Ex: Ctrl1(10.64.51.7), Ctrl2(10.64.51.8) => MachineName(Ctrl1)
                            var deviceInfoFilter = skyConnIpPortOutput.DeviceList.Where(d => d.MachineName == deviceAVo.DeviceText3);
                            // Where never returns null, so only the count check matters; when
                            // nothing matches, the database values stay as they are.
                            if (deviceInfoFilter != null && deviceInfoFilter.Count() > 0)
                            {
                                var deviceInfo = deviceInfoFilter.First();
                                // Name, Port and Manufacturer are replaced from the live entry.
                                // The replaced Name is what GetStatusBarData later sends to the
                                // connection-status query.
                                device.Name = deviceInfo.MachineName;
                                device.Port = deviceInfo.PlugInPort;
                                device.Manufacturer = deviceInfo.Manufacturer;
                            }
                        }

                        // Devices are appended to the caller's WebAccess list; the API methods
                        // look them up later by Id.
                        webaccess.DeviceList.Add(device);
                    }
                }
            }
            catch (Exception)
            {
            }

            this.bwCfgDao.Close();

            return deviceOverview;
        }

        #endregion

        #region API

        /// <summary>
        /// Get List Page Status Bar.
        /// </summary>
        /// <returns></returns>
        public async Task<StatusBarListOutput> GetStatusBarData()
        {
            // Builds one status bar per device in WebAccess.DeviceList, in list order, by making
            // four gateway queries per device.
            StatusBarListOutput output = new StatusBarListOutput();
            try
            {
                // The typed foreach casts each element to MelraTixDevice; an element of another
                // type throws InvalidCastException, which ends the loop through the outer catch
                // with Result false and the bars collected so far.
                foreach (MelraTixDevice device in this.WebAccess.DeviceList)
                {
                    StatusBar bar = new StatusBar();
                    bar.DeviceId = device.Id;

                    // A fresh repository per device, because each device may sit on a different
                    // gateway address or port.
                    var repo = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                    // The inner catch isolates devices from each other: a timeout or parse error
                    // on one device leaves that bar partly filled, and the loop moves on to the
                    // next device.
                    try
                    {
                        // Program, sequence, mode, CNC status, alarm and emergency flags all come
                        // from this one status reply; a null reply leaves them at their defaults.
                        StatusXmlOutput statusOutput = await repo.GetStatusAsync();
                        if (statusOutput != null)
                        {
                            bar.MainProg = statusOutput.MainProg;
                            bar.CurProg = statusOutput.CurProg;
                            bar.CurSeq = statusOutput.CurSeq;
                            bar.Mode = statusOutput.Mode;
                            bar.Status = statusOutput.CncStatus;
                            bar.Alarm = statusOutput.Alarm;
                            bar.Emg = statusOutput.Emg;
                        }

                        PartCountXmlOutput partOutput = await repo.GetPartCountAsync();
                        if (partOutput != null)
                        {
                            bar.PartCount = partOutput.PartCount;
                        }

                        UtilTodayXmlOutput utilTodayOutput = await repo.GetUtilTodayAsync();
                        if (utilTodayOutput != null)
                        {
                            // Availability today is busy time over busy plus idle plus alarm time,
                            // rounded to two places with midpoints away from zero; off time is not
                            // in the denominator. For example, busy 6, idle 2 and alarm 0 give
                            // 0.75, and busy 1, idle 2 and alarm 0 give 0.333..., which rounds to
                            // 0.33.
                            bar.AvailToday = Math.Round(utilTodayOutput.Util.BusyTotal / (utilTodayOutput.Util.BusyTotal + utilTodayOutput.Util.IdleTotal + utilTodayOutput.Util.AlarmTotal), 2, MidpointRounding.AwayFromZero);
                            // When all three totals are zero the division yields NaN, which is
                            // stored as 0 so the bar shows a number.
                            if (double.IsNaN(bar.AvailToday)) bar.AvailToday = 0;
                        }

                        // The connection status is requested by device name, which
                        // GetDeviceOverview may have replaced with the gateway's machine name.
                        SKYConnStatusSingleXmlOutput connStatusOutput = await repo.GetConnStatusSingleAsync(device.Name);
                        if (connStatusOutput != null)
                        {
                            bar.ConnStatus = connStatusOutput.Device.Status;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // Added even when the inner catch fired, so the list always has one bar per
                    // device reached, and DeviceId identifies each one.
                    output.StatusBarList.Add(bar);
                }
                // Success is reported whenever the loop completes, even if every device's queries
                // failed inside the inner catch.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Detail Page Status Bar.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<StatusBarOutput> GetStatusBarData(int id)
        {
            // Serves the detail page for one device with the same four queries as the list
            // version, but without per-query isolation: any exception stops the remaining queries
            // and marks the whole result as failed.
            StatusBarOutput output = new StatusBarOutput();
            try
            {
                // OfType skips entries that are not MelraTixDevice instead of throwing, and Find
                // returns the first device with a matching Id.
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                // An unknown Id returns the new output untouched, with no message, so the caller
                // cannot tell it apart from a request that never ran.
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                StatusXmlOutput statusOutput = await repository.GetStatusAsync();
                if (statusOutput != null)
                {
                    // DeviceId is set only when the status reply arrives, so a null status leaves
                    // the bar without an id even though later fields may be filled.
                    output.Bar.DeviceId = device.Id;
                    output.Bar.MainProg = statusOutput.MainProg;
                    output.Bar.CurProg = statusOutput.CurProg;
                    output.Bar.CurSeq = statusOutput.CurSeq;
                    output.Bar.Mode = statusOutput.Mode;
                    output.Bar.Status = statusOutput.CncStatus;
                    output.Bar.Alarm = statusOutput.Alarm;
                    output.Bar.Emg = statusOutput.Emg;
                }

                PartCountXmlOutput partOutput = await repository.GetPartCountAsync();
                if (partOutput != null)
                {
                    output.Bar.PartCount = partOutput.PartCount;
                }

                UtilTodayXmlOutput utilTodayOutput = await repository.GetUtilTodayAsync();
                if (utilTodayOutput != null)
                {
                    // Same ratio as the list version but not rounded here; busy 1, idle 2 and
                    // alarm 0 give 0.333... as stored.
                    output.Bar.AvailToday = utilTodayOutput.Util.BusyTotal / (utilTodayOutput.Util.BusyTotal + utilTodayOutput.Util.IdleTotal + utilTodayOutput.Util.AlarmTotal);
                    // All three totals being zero produces NaN, which is replaced by 0.
                    if (double.IsNaN(output.Bar.AvailToday)) output.Bar.AvailToday = 0;

                    // Set here for a non-null utilization reply and set again after the connection
                    // query, so the final outcome does not depend on this branch.
                    output.Result = true;
                    output.SysMsg = "Success";
                }

                // Requested by device name, as in the list version.
                SKYConnStatusSingleXmlOutput connStatusOutput = await repository.GetConnStatusSingleAsync(device.Name);
                if (connStatusOutput != null)
                {
                    output.Bar.ConnStatus = connStatusOutput.Device.Status;
                }

                // Any run that reaches this point is a success, even when every reply was null and
                // the bar holds only defaults.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get All Information Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>AllInfoOutput</returns>
        public async Task<AllInfoOutput> GetAllInfoData(int id)
        {
            // Fills one large page object from nine sequential gateway queries; each null reply
            // leaves its fields at their defaults, and the first exception abandons the rest.
            AllInfoOutput output = new AllInfoOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // One repository serves all of this method's queries, so they all go to the same
                // IP, port and keys.
                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Controller information comes first: axis count, type, maximum axes, series and
                // NC version, followed by the axis names.
                InformationXmlOutput infoOutput = await repository.GetInformationAsync();
                if (infoOutput != null)
                {
                    output.Axes = infoOutput.Axes;
                    output.CncType = infoOutput.CncType;
                    output.MaxAxes = infoOutput.MaxAxes;
                    output.Series = infoOutput.Series;
                    output.NcVer = infoOutput.NcVer;

                    // The AxisName array is sized to the reply's list, so an empty list gives an
                    // empty array, not null.
                    output.AxisName = new string[infoOutput.InfoDataList.Count];
                    for (int i = 0; i < infoOutput.InfoDataList.Count; i++)
                        output.AxisName[i] = infoOutput.InfoDataList[i].AxisName;
                }

                StatusXmlOutput statusOutput = await repository.GetStatusAsync();
                if (statusOutput != null)
                {
                    output.MainProg = statusOutput.MainProg;
                    output.CurProg = statusOutput.CurProg;
                    output.CurSeq = statusOutput.CurSeq;
                    output.Mode = statusOutput.Mode;
                    output.Status = statusOutput.CncStatus;
                    output.Alarm = statusOutput.Alarm;
                    output.Emg = statusOutput.Emg;
                }

                // Positions are split into four parallel arrays indexed by axis, so index i refers
                // to the same axis in Mach, Abs, Rel and Dist.
                PositionXmlOutput posOutput = await repository.GetPositionAsync();
                if (posOutput != null)
                {
                    var count = posOutput.PosDataList.Count;
                    // With no axes reported, all four arrays keep the output's defaults and are
                    // not replaced with empty arrays.
                    if (count > 0)
                    {
                        double[] mach = new double[count];
                        double[] abs = new double[count];
                        double[] rel = new double[count];
                        double[] dist = new double[count];

                        for (int i = 0; i < count; i++)
                        {
                            PositionXmlOutput.PosData posData = posOutput.PosDataList[i];
                            mach[i] = posData.Mach;
                            abs[i] = posData.Abs;
                            rel[i] = posData.Rel;
                            dist[i] = posData.Dist;
                        }

                        output.Mach = mach;
                        output.Abs = abs;
                        output.Rel = rel;
                        output.Dist = dist;
                    }
                }

                // The only synchronous repository call in this method: the G code request blocks
                // the current thread, while the other requests are awaited.
                GCodeXmlOutput gcodeOutput = repository.GetGCode();
                if (gcodeOutput != null)
                {
                    var countGcode = gcodeOutput.GCodeList.Count;
                    if (countGcode > 0)
                    {
                        // Only each entry's GData text is kept, in reply order.
                        string[] gdata = new string[countGcode];
                        for (int i = 0; i < countGcode; i++)
                        {
                            GCodeXmlOutput.GCode gcode = gcodeOutput.GCodeList[i];
                            gdata[i] = gcode.GData;
                        }
                        output.Gdata = gdata;
                    }
                }

                // H, D, T, M, B, F and S codes are copied as returned.
                OtherCodeXmlOutput otherCodeOutput = await repository.GetOtherCodeAsync();
                if (otherCodeOutput != null)
                {
                    output.HCode = otherCodeOutput.HCode;
                    output.DCode = otherCodeOutput.DCode;
                    output.TCode = otherCodeOutput.TCode;
                    output.MCode = otherCodeOutput.MCode;
                    output.BCode = otherCodeOutput.BCode;
                    output.FCode = otherCodeOutput.FCode;
                    output.SCode = otherCodeOutput.SCode;
                }

                // Override and actual values for feed and spindle, as the controller reports them.
                FeedSpindleXmlOutput feedOutput = await repository.GetFeedSpindleAsync();
                if (feedOutput != null)
                {
                    output.OvFeed = feedOutput.OvFeed;
                    output.OvSpindle = feedOutput.OvSpindle;
                    output.ActFeed = feedOutput.ActFeed;
                    output.ActSpindle = feedOutput.ActSpindle;
                }

                // Power, cutting, cycle and operation times arrive already split into hours,
                // minutes and seconds, and are copied unchanged.
                TimeXmlOutput timeOutput = await repository.GetTimeAsync();
                if (timeOutput != null)
                {
                    output.PowerHour = timeOutput.Power.Hour;
                    output.PowerMinute = timeOutput.Power.Minute;
                    output.PowerSecond = timeOutput.Power.Second;
                    output.CuttingHour = timeOutput.Cutting.Hour;
                    output.CuttingMinute = timeOutput.Cutting.Minute;
                    output.CuttingSecond = timeOutput.Cutting.Second;
                    output.CycleHour = timeOutput.Cycle.Hour;
                    output.CycleMinute = timeOutput.Cycle.Minute;
                    output.CycleSecond = timeOutput.Cycle.Second;
                    output.OperationHour = timeOutput.Operation.Hour;
                    output.OperationMinute = timeOutput.Operation.Minute;
                    output.OperationSecond = timeOutput.Operation.Second;
                }

                // Count, total and required parts come from three separate queries, so one of them
                // can be missing while the others are filled.
                PartCountXmlOutput countXmlOutput = await repository.GetPartCountAsync();
                if (countXmlOutput != null) output.PartCount = countXmlOutput.PartCount;

                PartTotalXmlOutput totalXmlOutput = await repository.GetPartTotalAsync();
                if (totalXmlOutput != null) output.PartTotal = totalXmlOutput.PartTotal;

                PartRequiredXmlOutput requiredXmlOutput = await repository.GetPartRequiredAsync();
                if (requiredXmlOutput != null) output.PartRequired = requiredXmlOutput.PartRequired;

                // Success here means no exception was thrown; null replies along the way do not
                // change it.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get All Information Data (Velvitra)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>AllHeidInfoOutput</returns>
        public async Task<AllHeidInfoOutput> GetAllHeidInfoData(int id)
        {
            // Same assembly as GetAllInfoData; the only difference is the time block, which comes
            // from the Heid-style time query.
            AllHeidInfoOutput output = new AllHeidInfoOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // All queries for this page go through this one repository.
                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Uses the standard information query, not the Heid information query that
                // GetServoData uses for VELVITRA devices.
                InformationXmlOutput infoOutput = await repository.GetInformationAsync();
                if (infoOutput != null)
                {
                    output.Axes = infoOutput.Axes;
                    output.CncType = infoOutput.CncType;
                    output.MaxAxes = infoOutput.MaxAxes;
                    output.Series = infoOutput.Series;
                    output.NcVer = infoOutput.NcVer;

                    // Axis names are copied in reply order.
                    output.AxisName = new string[infoOutput.InfoDataList.Count];
                    for (int i = 0; i < infoOutput.InfoDataList.Count; i++)
                        output.AxisName[i] = infoOutput.InfoDataList[i].AxisName;
                }

                StatusXmlOutput statusOutput = await repository.GetStatusAsync();
                if (statusOutput != null)
                {
                    output.MainProg = statusOutput.MainProg;
                    output.CurProg = statusOutput.CurProg;
                    output.CurSeq = statusOutput.CurSeq;
                    output.Mode = statusOutput.Mode;
                    output.Status = statusOutput.CncStatus;
                    output.Alarm = statusOutput.Alarm;
                    output.Emg = statusOutput.Emg;
                }

                // Same four parallel per-axis arrays as in GetAllInfoData.
                PositionXmlOutput posOutput = await repository.GetPositionAsync();
                if (posOutput != null)
                {
                    var count = posOutput.PosDataList.Count;
                    if (count > 0)
                    {
                        double[] mach = new double[count];
                        double[] abs = new double[count];
                        double[] rel = new double[count];
                        double[] dist = new double[count];

                        for (int i = 0; i < count; i++)
                        {
                            PositionXmlOutput.PosData posData = posOutput.PosDataList[i];
                            mach[i] = posData.Mach;
                            abs[i] = posData.Abs;
                            rel[i] = posData.Rel;
                            dist[i] = posData.Dist;
                        }

                        output.Mach = mach;
                        output.Abs = abs;
                        output.Rel = rel;
                        output.Dist = dist;
                    }
                }

                // Synchronous G code request, as in GetAllInfoData.
                GCodeXmlOutput gcodeOutput = repository.GetGCode();
                if (gcodeOutput != null)
                {
                    var countGcode = gcodeOutput.GCodeList.Count;
                    if (countGcode > 0)
                    {
                        string[] gdata = new string[countGcode];
                        for (int i = 0; i < countGcode; i++)
                        {
                            GCodeXmlOutput.GCode gcode = gcodeOutput.GCodeList[i];
                            gdata[i] = gcode.GData;
                        }
                        output.Gdata = gdata;
                    }
                }

                OtherCodeXmlOutput otherCodeOutput = await repository.GetOtherCodeAsync();
                if (otherCodeOutput != null)
                {
                    output.HCode = otherCodeOutput.HCode;
                    output.DCode = otherCodeOutput.DCode;
                    output.TCode = otherCodeOutput.TCode;
                    output.MCode = otherCodeOutput.MCode;
                    output.BCode = otherCodeOutput.BCode;
                    output.FCode = otherCodeOutput.FCode;
                    output.SCode = otherCodeOutput.SCode;
                }

                FeedSpindleXmlOutput feedOutput = await repository.GetFeedSpindleAsync();
                if (feedOutput != null)
                {
                    output.OvFeed = feedOutput.OvFeed;
                    output.OvSpindle = feedOutput.OvSpindle;
                    output.ActFeed = feedOutput.ActFeed;
                    output.ActSpindle = feedOutput.ActSpindle;
                }

                // The Heid-style time reply covers machine running, machine up, NC up and spindle
                // running, with hours and minutes only; no seconds fields are filled.
                TimeHeidXmlOutput xmlOutput = await repository.GetTimeHeidAsync();
                if (xmlOutput != null)
                {
                    output.MachRunHour = xmlOutput.MachineRunning.Hour;
                    output.MachRunMinute = xmlOutput.MachineRunning.Minute;
                    output.MachUpHour = xmlOutput.MachineUp.Hour;
                    output.MachUpMinute = xmlOutput.MachineUp.Minute;
                    output.NcUpHour = xmlOutput.NcUp.Hour;
                    output.NcUpMinute = xmlOutput.NcUp.Minute;
                    output.SpindleRunHour = xmlOutput.SpindleRunning.Hour;
                    output.SpindleRunMinute = xmlOutput.SpindleRunning.Minute;
                }

                // Part counters are filled independently of each other.
                PartCountXmlOutput countXmlOutput = await repository.GetPartCountAsync();
                if (countXmlOutput != null) output.PartCount = countXmlOutput.PartCount;

                PartTotalXmlOutput totalXmlOutput = await repository.GetPartTotalAsync();
                if (totalXmlOutput != null) output.PartTotal = totalXmlOutput.PartTotal;

                PartRequiredXmlOutput requiredXmlOutput = await repository.GetPartRequiredAsync();
                if (requiredXmlOutput != null) output.PartRequired = requiredXmlOutput.PartRequired;

                // Success does not depend on any reply being non-null.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Normal Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>NormalOutput</returns>
        public async Task<NormalOutput> GetNormalData(int id)
        {
            // Normal page: controller information and axis names only.
            NormalOutput output = new NormalOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Result becomes true only when this reply is non-null; a null reply returns
                // defaults with no message and no error.
                InformationXmlOutput xmlOutput = await repository.GetInformationAsync();
                if (xmlOutput != null)
                {
                    output.Axes = xmlOutput.Axes;
                    output.CncType = xmlOutput.CncType;
                    output.MaxAxes = xmlOutput.MaxAxes;
                    output.Series = xmlOutput.Series;
                    output.NcVer = xmlOutput.NcVer;

                    // Sized to the reply's axis list, so an empty list gives an empty array.
                    output.AxisName = new string[xmlOutput.InfoDataList.Count];
                    for (int i = 0; i < xmlOutput.InfoDataList.Count; i++)
                        output.AxisName[i] = xmlOutput.InfoDataList[i].AxisName;

                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Status Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>StatusOutput</returns>
        public async Task<StatusOutput> GetStatusData(int id)
        {
            // Status page: program, sequence, mode, status, alarm and emergency fields from one
            // status query.
            StatusOutput output = new StatusOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Success is tied to this single reply; a null reply leaves Result unset and
                // SysMsg empty.
                StatusXmlOutput xmlOutput = await repository.GetStatusAsync();
                if (xmlOutput != null)
                {
                    output.MainProg = xmlOutput.MainProg;
                    output.CurProg = xmlOutput.CurProg;
                    output.CurSeq = xmlOutput.CurSeq;
                    output.Mode = xmlOutput.Mode;
                    output.Status = xmlOutput.CncStatus;
                    output.Alarm = xmlOutput.Alarm;
                    output.Emg = xmlOutput.Emg;

                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Position Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>PositionOutput</returns>
        public async Task<PositionOutput> GetPositionData(int id)
        {
            // Position page built from one position query.
            PositionOutput output = new PositionOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Success needs both a non-null reply and at least one axis; a reply with an empty
                // list is not reported as a success.
                PositionXmlOutput xmlOutput = await repository.GetPositionAsync();
                if (xmlOutput != null)
                {
                    var count = xmlOutput.PosDataList.Count;
                    if (count > 0)
                    {
                        // Four arrays of equal length, one slot per axis in reply order.
                        double[] mach = new double[count];
                        double[] abs = new double[count];
                        double[] rel = new double[count];
                        double[] dist = new double[count];

                        for (int i = 0; i < count; i++)
                        {
                            PositionXmlOutput.PosData posData = xmlOutput.PosDataList[i];
                            mach[i] = posData.Mach;
                            abs[i] = posData.Abs;
                            rel[i] = posData.Rel;
                            dist[i] = posData.Dist;
                        }

                        output.Mach = mach;
                        output.Abs = abs;
                        output.Rel = rel;
                        output.Dist = dist;

                        output.Result = true;
                        output.SysMsg = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get G Code Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>GCodeOutput</returns>
        public async Task<GCodeOutput> GetGCodeData(int id)
        {
            // G code page. Unlike GetAllInfoData, this uses the asynchronous form of the G code
            // request.
            GCodeOutput output = new GCodeOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Success needs a reply containing at least one G code; an empty list leaves Gdata
                // and Result unset.
                GCodeXmlOutput xmlOutput = await repository.GetGCodeAsync();
                if (xmlOutput != null)
                {
                    int count = xmlOutput.GCodeList.Count;
                    if (count > 0)
                    {
                        // Only the GData text of each entry reaches the page.
                        string[] gdata = new string[count];
                        for (int i = 0; i < count; i++)
                        {
                            GCodeXmlOutput.GCode gcode = xmlOutput.GCodeList[i];
                            gdata[i] = gcode.GData;
                        }
                        output.Gdata = gdata;
                        output.Result = true;
                        output.SysMsg = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Other Code Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>OtherCodeOutput</returns>
        public async Task<OtherCodeOutput> GetOtherCodeData(int id)
        {
            // Other-code page: H, D, T, M, B, F and S codes from one query.
            OtherCodeOutput output = new OtherCodeOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // A null reply leaves all codes at their defaults and Result unset.
                OtherCodeXmlOutput xmlOutput = await repository.GetOtherCodeAsync();
                if (xmlOutput != null)
                {
                    output.HCode = xmlOutput.HCode;
                    output.DCode = xmlOutput.DCode;
                    output.TCode = xmlOutput.TCode;
                    output.MCode = xmlOutput.MCode;
                    output.BCode = xmlOutput.BCode;
                    output.FCode = xmlOutput.FCode;
                    output.SCode = xmlOutput.SCode;

                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Feedrate/Spindle Speed Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>FeedSpindleOutput</returns>
        public async Task<FeedSpindleOutput> GetFeedSpindleData(int id)
        {
            // Feed and spindle page: override and actual values from one query.
            FeedSpindleOutput output = new FeedSpindleOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // Success is tied to this reply being non-null.
                FeedSpindleXmlOutput xmlOutput = await repository.GetFeedSpindleAsync();
                if (xmlOutput != null)
                {
                    output.OvFeed = xmlOutput.OvFeed;
                    output.OvSpindle = xmlOutput.OvSpindle;
                    output.ActFeed = xmlOutput.ActFeed;
                    output.ActSpindle = xmlOutput.ActSpindle;

                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Time Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>TimeOutput</returns>
        public async Task<TimeOutput> GetTimeData(int id)
        {
            // Time page for standard controllers: power, cutting, cycle and operation time, each
            // with hours, minutes and seconds.
            TimeOutput output = new TimeOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // A null reply leaves every time field at its default and Result unset.
                TimeXmlOutput xmlOutput = await repository.GetTimeAsync();
                if (xmlOutput != null)
                {
                    output.PowerHour = xmlOutput.Power.Hour;
                    output.PowerMinute = xmlOutput.Power.Minute;
                    output.PowerSecond = xmlOutput.Power.Second;
                    output.CuttingHour = xmlOutput.Cutting.Hour;
                    output.CuttingMinute = xmlOutput.Cutting.Minute;
                    output.CuttingSecond = xmlOutput.Cutting.Second;
                    output.CycleHour = xmlOutput.Cycle.Hour;
                    output.CycleMinute = xmlOutput.Cycle.Minute;
                    output.CycleSecond = xmlOutput.Cycle.Second;
                    output.OperationHour = xmlOutput.Operation.Hour;
                    output.OperationMinute = xmlOutput.Operation.Minute;
                    output.OperationSecond = xmlOutput.Operation.Second;

                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Time Page Data (Velvitra)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>TimeHeidOutput</returns>
        public async Task<TimeHeidOutput> GetTimeHeidData(int id)
        {
            // Time page for Heid-style controllers: four counters with hours and minutes only.
            TimeHeidOutput output = new TimeHeidOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // A null reply returns defaults with Result unset.
                TimeHeidXmlOutput xmlOutput = await repository.GetTimeHeidAsync();
                if (xmlOutput != null)
                {
                    output.MachRunHour = xmlOutput.MachineRunning.Hour;
                    output.MachRunMinute = xmlOutput.MachineRunning.Minute;
                    output.MachUpHour = xmlOutput.MachineUp.Hour;
                    output.MachUpMinute = xmlOutput.MachineUp.Minute;
                    output.NcUpHour = xmlOutput.NcUp.Hour;
                    output.NcUpMinute = xmlOutput.NcUp.Minute;
                    output.SpindleRunHour = xmlOutput.SpindleRunning.Hour;
                    output.SpindleRunMinute = xmlOutput.SpindleRunning.Minute;

                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Part Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>PartOutput</returns>
        public async Task<PartOutput> GetPartData(int id)
        {
            // Part page: count, total and required parts from three queries that do not depend on
            // each other.
            PartOutput output = new PartOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Each counter is set only when its own reply is non-null, so a partial page can
                // still come back as a success.
                PartCountXmlOutput countXmlOutput = await repository.GetPartCountAsync();
                if (countXmlOutput != null) output.PartCount = countXmlOutput.PartCount;

                PartTotalXmlOutput totalXmlOutput = await repository.GetPartTotalAsync();
                if (totalXmlOutput != null) output.PartTotal = totalXmlOutput.PartTotal;

                PartRequiredXmlOutput requiredXmlOutput = await repository.GetPartRequiredAsync();
                if (requiredXmlOutput != null) output.PartRequired = requiredXmlOutput.PartRequired;

                // Success is reported even when all three replies were null.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Utilization (Today) Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>UtilTodayOutput</returns>
        public async Task<UtilTodayOutput> GetUtilToday(int id)
        {
            // Today's utilization page. The raw totals are passed through as returned; the
            // availability ratio is computed only in the status bar methods.
            UtilTodayOutput output = new UtilTodayOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // Machine name, part and cycle totals, and busy, idle, alarm and off totals all
                // come from this reply's Util section.
                UtilTodayXmlOutput xmlOutput = await repository.GetUtilTodayAsync();
                if (xmlOutput != null)
                {
                    output.MachineName = xmlOutput.Util.MachineName;
                    output.PartTotal = xmlOutput.Util.PartTotal;
                    output.CycleTotal = xmlOutput.Util.CycleTotal;
                    output.BusyTotal = xmlOutput.Util.BusyTotal;
                    output.IdleTotal = xmlOutput.Util.IdleTotal;
                    output.AlarmTotal = xmlOutput.Util.AlarmTotal;
                    output.OffTotal = xmlOutput.Util.OffTotal;

                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Utilization (Single) Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <param name="input">UtilSingleInput</param>
        /// <returns>UtilSingleOutput</returns>
        public async Task<UtilSingleOutput> GetUtilSingle(int id, UtilSingleInput input)
        {
            // Utilization over a caller-given period. The totals are converted from hours into
            // hour, minute and second fields, and the period breakdown list is passed through.
            UtilSingleOutput output = new UtilSingleOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // TryParse's result is ignored: an unparseable or empty start or end string
                // becomes DateTime.MinValue and is still sent to the gateway. A null input throws
                // here and is reported through the catch.
                DateTime.TryParse(input.StartDateTime, out DateTime stTime);
                DateTime.TryParse(input.EndDateTime, out DateTime endTime);

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // Both bounds go to the gateway as parsed; nothing here checks that the start is
                // before the end.
                UtilSingleXmlOutput xmlOutput = await repository.GetUtilSingleAsync(stTime, endTime);
                if (xmlOutput != null)
                {
                    output.PartTotal = xmlOutput.Util.PartTotal;
                    output.CycleTotal = xmlOutput.Util.CycleTotal;

                    // Busy Time
                    long timeBusy = Convert.ToInt64(xmlOutput.Util.BusyTotal * 3600);
                    // The busy total, in hours, becomes whole seconds through Convert.ToInt64,
                    // which rounds to the nearest value with ties to even and so absorbs small
                    // floating-point errors. It is then split by integer division: 1.5125 h gives
                    // 5445 s, which is 1 h with 1845 s left, then 30 min with 45 s left.
                    output.BusyHour = Convert.ToInt32(timeBusy / 3600);
                    // Removes the whole hours so that only the remainder below 3600 seconds is
                    // split into minutes and seconds.
                    timeBusy -= output.BusyHour * 3600;
                    output.BusyMinute = Convert.ToInt32(timeBusy / 60);
                    // What is left after minutes are removed is below 60 and becomes the seconds
                    // field.
                    timeBusy -= output.BusyMinute * 60;
                    output.BusySecond = Convert.ToInt32(timeBusy);

                    // Idle Time
                    long timeIdle = Convert.ToInt64(xmlOutput.Util.IdleTotal * 3600);
                    // Idle time is split the same way; for example, 0.25 h gives 900 s, which is 0
                    // h, 15 min and 0 s.
                    output.IdleHour = Convert.ToInt32(timeIdle / 3600);
                    timeIdle -= output.IdleHour * 3600;
                    output.IdleMinute = Convert.ToInt32(timeIdle / 60);
                    timeIdle -= output.IdleMinute * 60;
                    output.IdleSecond = Convert.ToInt32(timeIdle);

                    // Alarm Time
                    long timeAlarm = Convert.ToInt64(xmlOutput.Util.AlarmTotal * 3600);
                    // Alarm time is split with the same hour, minute and second arithmetic.
                    output.AlarmHour = Convert.ToInt32(timeAlarm / 3600);
                    timeAlarm -= output.AlarmHour * 3600;
                    output.AlarmMinute = Convert.ToInt32(timeAlarm / 60);
                    timeAlarm -= output.AlarmMinute * 60;
                    output.AlarmSecond = Convert.ToInt32(timeAlarm);

                    // Off Time
                    long timeOff = Convert.ToInt64(xmlOutput.Util.OffTotal * 3600);
                    // Off time is split the same way; it is reported here although the
                    // availability ratio elsewhere leaves it out.
                    output.OffHour = Convert.ToInt32(timeOff / 3600);
                    timeOff -= output.OffHour * 3600;
                    output.OffMinute = Convert.ToInt32(timeOff / 60);
                    timeOff -= output.OffMinute * 60;
                    output.OffSecond = Convert.ToInt32(timeOff);

                    // Each period entry's TotalTime is rounded in place to four decimals with
                    // default midpoint-to-even rounding, so 0.123456 becomes 0.1235. The reply's
                    // own list is changed and then handed to the output.
                    for (int i = 0; i < xmlOutput.UtilList.Count; i++) xmlOutput.UtilList[i].TotalTime = Math.Round(xmlOutput.UtilList[i].TotalTime, 4);
                    output.UtilList = xmlOutput.UtilList;

                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Current Alarm Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>CurrentAlarmOutput</returns>
        public async Task<CurrentAlarmOutput> GetCurrentAlarmData(int id)
        {
            // Current alarm page. For ZENRONEX controllers each alarm's text may be replaced by
            // text from a per-device message file.
            CurrentAlarmOutput output = new CurrentAlarmOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // A null reply returns defaults with Result unset; otherwise every alarm in the
                // reply is converted, in reply order.
                CurrentAlarmXmlOutput xmlOutput = await repository.GetCurrentAlarmAsync();
                if (xmlOutput != null)
                {
                    // Copied from the reply as a separate flag; the list below is filled from the
                    // reply's own entries whatever this flag holds.
                    output.IsAlarm = xmlOutput.IsAlarm;
                    for (int i = 0; i < xmlOutput.AlmDataList.Count; i++)
                    {
                        CurrentAlarmOutput.CurrentAlarmData data = new CurrentAlarmOutput.CurrentAlarmData();
                        // Class and code are kept as strings because they are also the section and
                        // key for the message file lookup below.
                        data.AlmClass = xmlOutput.AlmDataList[i].AlmClass;
                        data.AlmCode = xmlOutput.AlmDataList[i].AlmCode;
                        data.AlmMsg = xmlOutput.AlmDataList[i].AlmMsg;

                        // ZENRONEX
                        if (device.Manufacturer == "ZENRONEX")
                        {
                            // Get alarmMessage.ini file from Config Folder
                            string nodePath = BaseServices.getScadaNodePath(WebAccess.ProjName, WebAccess.NodeName);
                            // The folder path is built only for the log line; the file path below
                            // repeats the same parts plus the file name, for example
                            // nodePath/pgm/Lathe1/alarmMessage.ini. Both are rebuilt for every
                            // alarm in the loop.
                            string pgmdir = Path.Combine(nodePath, "pgm", device.Name);
                            this.logger.Info($"[GetCurrentAlarmData] path:{pgmdir}");
                            // The file name is the same one CopyAlarmMessageFile installs under
                            // Config, but this path points into the device's pgm folder.
                            string iniFile = Path.Combine(nodePath, "pgm", device.Name, AlmMsgeIniFile);

                            // Replace alarm msg with alarmMessage.ini file
                            string msg = IniHelper.INIGetStringValue(iniFile, data.AlmClass, data.AlmCode, "");
                            // The lookup uses the alarm class as section and the alarm code as
                            // key, with an empty default; only a non-empty result replaces the
                            // controller's message, so a missing file or key keeps the original
                            // text.
                            if (!string.IsNullOrEmpty(msg)) data.AlmMsg = msg;
                        }

                        // Each alarm is added once, in reply order, whether or not its text was
                        // replaced.
                        output.AlmDataList.Add(data);
                    }
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Current Alarm Page Data (Velvitra)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>CurrentAlarmHeidOutput</returns>
        public async Task<CurrentAlarmHeidOutput> GetCurrentAlarmHeidData(int id)
        {
            // Current alarm page for Heid-style controllers: number, group, class, message and
            // description per error, with no message file replacement.
            CurrentAlarmHeidOutput output = new CurrentAlarmHeidOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // A null reply leaves the list empty and Result unset.
                CurrentAlarmHeidXmlOutput xmlOutput = await repository.GetCurrentAlarmHeidAsync();
                if (xmlOutput != null)
                {
                    // Copied from the reply; the list below does not depend on it.
                    output.IsAlarm = xmlOutput.IsAlarm;
                    for (int i = 0; i < xmlOutput.AlmDataList.Count; i++)
                    {
                        CurrentAlarmHeidOutput.CurrentHeidAlarmData data = new CurrentAlarmHeidOutput.CurrentHeidAlarmData();
                        data.ErrNumber = xmlOutput.AlmDataList[i].ErrNumber;
                        data.ErrGroup = xmlOutput.AlmDataList[i].ErrGroup;
                        data.ErrClass = xmlOutput.AlmDataList[i].ErrClass;
                        data.ErrMsg = xmlOutput.AlmDataList[i].ErrMsg;
                        data.ErrDescription = xmlOutput.AlmDataList[i].ErrDescription;
                        output.AlmDataList.Add(data);
                    }
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get History Alarm Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>HistoryAlarmOutput</returns>
        public async Task<HistoryAlarmOutput> GetHistoryAlarmData(int id)
        {
            // Alarm history page. Same message file replacement as the current alarm page for
            // ZENRONEX controllers, plus each alarm's date.
            HistoryAlarmOutput output = new HistoryAlarmOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // A null reply leaves the history empty and Result unset.
                HistoryAlarmXmlOutput xmlOutput = await repository.GetHistoryAlarmAsync();
                if (xmlOutput != null)
                {
                    for (int i = 0; i < xmlOutput.AlmHisDataList.Count; i++)
                    {
                        HistoryAlarmOutput.HistoryAlarmData data = new HistoryAlarmOutput.HistoryAlarmData();
                        data.AlmClass = xmlOutput.AlmHisDataList[i].AlmClass;
                        data.AlmCode = xmlOutput.AlmHisDataList[i].AlmCode;
                        // The date is copied as the reply supplies it, with no parsing or
                        // reformatting.
                        data.AlmDate = xmlOutput.AlmHisDataList[i].AlmDate;
                        data.AlmMsg = xmlOutput.AlmHisDataList[i].AlmMsg;

                        // ZENRONEX
                        if (device.Manufacturer == "ZENRONEX")
                        {
                            // Get alarmMessage.ini file from Config Folder
                            string nodePath = BaseServices.getScadaNodePath(WebAccess.ProjName, WebAccess.NodeName);
                            // As on the current alarm page, this path is only logged; the lookup
                            // uses the full file path below.
                            string pgmdir = Path.Combine(nodePath, "pgm", device.Name);
                            this.logger.Info($"[GetHistoryAlarmData] path:{pgmdir}");
                            string iniFile = Path.Combine(nodePath, "pgm", device.Name, AlmMsgeIniFile);

                            // Replace alarm msg with alarmMessage.ini file
                            string msg = IniHelper.INIGetStringValue(iniFile, data.AlmClass, data.AlmCode, "");
                            // Only non-empty text from the message file replaces the alarm
                            // message.
                            if (!string.IsNullOrEmpty(msg)) data.AlmMsg = msg;
                        }

                        output.AlmHisDataList.Add(data);
                    }
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get History Alarm Page Data (Velvitra)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>HistoryAlarmHeidOutput</returns>
        public async Task<HistoryAlarmHeidOutput> GetHistoryAlarmHeidData(int id)
        {
            // Alarm history for Heid-style controllers: the current alarm fields plus the error
            // date, with no file replacement.
            HistoryAlarmHeidOutput output = new HistoryAlarmHeidOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // A null reply returns an empty history with Result unset.
                HistoryAlarmHeidXmlOutput xmlOutput = await repository.GetHistoryAlarmHeidAsync();
                if (xmlOutput != null)
                {
                    for (int i = 0; i < xmlOutput.AlmHisDataList.Count; i++)
                    {
                        HistoryAlarmHeidOutput.HistoryHeidAlarmData data = new HistoryAlarmHeidOutput.HistoryHeidAlarmData();
                        data.ErrNumber = xmlOutput.AlmHisDataList[i].ErrNumber;
                        data.ErrGroup = xmlOutput.AlmHisDataList[i].ErrGroup;
                        data.ErrClass = xmlOutput.AlmHisDataList[i].ErrClass;
                        data.ErrMsg = xmlOutput.AlmHisDataList[i].ErrMsg;
                        data.ErrDescription = xmlOutput.AlmHisDataList[i].ErrDescription;
                        data.ErrDate = xmlOutput.AlmHisDataList[i].ErrDate;
                        output.AlmHisDataList.Add(data);
                    }
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Export Device History Alarm Data to csv file.
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>BaseAPIOutput</returns>
        public BaseAPIOutput ExportHistoryAlarm(int id)
        {
            // Writes the device's alarm history to export/<device
            // name>/HistoryAlarm_<yyyyMMdd>.csv under the node path. The file name uses the local
            // date, so a second export on the same day overwrites the first.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string folderPath = this.getExportDirPath(WebAccess.ProjName, WebAccess.NodeName);
                folderPath = Path.Combine(folderPath, device.Name);
                // The folder is created before the gateway is asked, so it exists even when the
                // request returns nothing.
                if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // Synchronous history request; unlike GetHistoryAlarmData, no message file
                // replacement is applied to the exported text.
                HistoryAlarmXmlOutput xmlOutput = repository.GetHistoryAlarm();
                if (xmlOutput != null)
                {
                    string fileName = Path.Combine(folderPath, $"HistoryAlarm_{DateTime.Now:yyyyMMdd}.csv");
                    // The second argument false truncates any existing file, and Encoding.UTF8
                    // makes StreamWriter write a byte order mark first.
                    StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
                    string strColumns = "AlmCode,AlmClass,AlmDate,AlmMsg";
                    sw.WriteLine(strColumns);
                    for (int i = 0; i < xmlOutput.AlmHisDataList.Count; i++)
                    {
                        var item = xmlOutput.AlmHisDataList[i];
                        // Fields are joined with commas exactly as received, in the header's
                        // column order.
                        string strRow = $"{item.AlmCode},{item.AlmClass},{item.AlmDate},{item.AlmMsg}";
                        sw.WriteLine(strRow);
                    }
                    sw.Close();

                    // Success is reported only when a file was written; a null reply leaves Result
                    // unset.
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Current Message Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>CurrentMessageOutput</returns>
        public async Task<CurrentMessageOutput> GetCurrentMessageData(int id)
        {
            // Current operator message: a message flag, code and text from one query.
            CurrentMessageOutput output = new CurrentMessageOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // A null reply leaves all fields at their defaults and Result unset.
                CurrentMessageXmlOutput xmlOutput = await repository.GetCurrentMessageAsync();
                if (xmlOutput != null)
                {
                    output.IsMsg = xmlOutput.IsMsg;
                    output.MsgCode = xmlOutput.MsgCode;
                    output.MsgText = xmlOutput.MsgText;
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get History Message Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>HistoryMessageOutput</returns>
        public async Task<HistoryMessageOutput> GetHistoryMessageData(int id)
        {
            // Message history page; the reply's list object is handed straight to the output.
            HistoryMessageOutput output = new HistoryMessageOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // A null reply returns no list and Result unset.
                HistoryMessageXmlOutput xmlOutput = await repository.GetHistoryMessageAsync();
                if (xmlOutput != null)
                {
                    output.MsgHisDataList = xmlOutput.MsgHisDataList;
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Export Device History Message Data to csv file.
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns></returns>
        public BaseAPIOutput ExportHistoryMessage(int id)
        {
            // Writes the message history to export/<device name>/HistoryMessage_<yyyyMMdd>.csv,
            // replacing any export made earlier the same day.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string folderPath = this.getExportDirPath(WebAccess.ProjName, WebAccess.NodeName);
                folderPath = Path.Combine(folderPath, device.Name);
                // Created before the request, so the folder exists even when no file is written.
                if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // Synchronous history request, the same data GetHistoryMessageData fetches
                // asynchronously.
                HistoryMessageXmlOutput xmlOutput = repository.GetHistoryMessage();
                if (xmlOutput != null)
                {
                    string fileName = Path.Combine(folderPath, $"HistoryMessage_{DateTime.Now:yyyyMMdd}.csv");
                    StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
                    string strColumns = "MsgCode,MsgDate,MsgText";
                    sw.WriteLine(strColumns);
                    for (int i = 0; i < xmlOutput.MsgHisDataList.Count; i++)
                    {
                        var item = xmlOutput.MsgHisDataList[i];
                        // One line per message in reply order: code, date and text, joined by
                        // commas without quoting.
                        string strRow = $"{item.MsgCode},{item.MsgDate},{item.MsgText}";
                        sw.WriteLine(strRow);
                    }
                    sw.Close();

                    // Only a written file counts as success; a null reply leaves Result unset.
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get NC List From File/Memory/FTP
        /// </summary>
        /// <param name="source"></param>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public BaseAPIOutput GetNcListData(string source, int id, GetNcListInput input)
        {
            // Lists NC programs from one of three sources chosen by the source string: "local"
            // reads the device's program folder on disk, while "memory" and "ftp" ask the gateway.
            // The output object is replaced by a source-specific type that carries NcList.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // Starts as 99 and stays there when source matches none of the three strings or a
                // gateway reply is null, which sends the call to the failure branch with that
                // code.
                int intErrCode = 99;

                // For local listing, a caller-given path is used as given; otherwise the path is
                // pgm/<device name> under the node path.
                if (source == "local")
                {
                    string path = string.Empty;
                    if (!string.IsNullOrEmpty(input.Path))
                    {
                        path = input.Path;
                    }
                    else
                    {
                        string nodePath = this.getProgramDirPath(WebAccess.ProjName, WebAccess.NodeName);
                        path = Path.Combine(nodePath, device.Name);
                    }

                    // Runs before the folder is created, so a path that resolves outside
                    // pgm/<device name> throws UnauthorizedAccessException and nothing is created;
                    // the catch turns it into a failure with the exception message.
                    this.checkInProgramDir(device, path);
                    // The device's program folder is created on first use, so a new device lists
                    // as empty instead of failing.
                    if (!Directory.Exists(path)) Directory.CreateDirectory(path);

                    LocalNcListOutput localNcListOutput = new LocalNcListOutput();
                    DirectoryInfo directoryInfo = new DirectoryInfo(path);
                    // Only files directly in the folder are listed; subfolders and their contents
                    // are not.
                    foreach (var fileInfo in directoryInfo.GetFiles())
                    {
                        LocalFileData data = new LocalFileData();
                        data.NcName = fileInfo.Name;
                        data.Size = fileInfo.Length;
                        // The timestamp uses the default ToString, so its format follows the
                        // current culture of the running process.
                        data.LastWriteTime = fileInfo.LastWriteTime.ToString();
                        localNcListOutput.NcList.Add(data);
                    }
                    // The output variable now holds the derived list object, so the status fields
                    // set below land on that object.
                    output = localNcListOutput;
                    // Local listing has no error code of its own; reaching this point without an
                    // exception counts as success.
                    intErrCode = 0;
                }
                else if (source == "memory")
                {
                    // Memory listing reports the gateway's error code; a null reply keeps the 99
                    // sentinel.
                    MemoryNcListOutput memoryNcListOutput = new MemoryNcListOutput();

                    var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                    // An empty or null caller path is sent as an empty string, and the gateway
                    // decides what an empty path lists.
                    var path = !string.IsNullOrEmpty(input.Path) ? input.Path : string.Empty;
                    var xmlOutput = repository.GetMemoryNcList(path);
                    if (xmlOutput != null)
                    {
                        memoryNcListOutput.NcList = xmlOutput.NcList;
                        intErrCode = xmlOutput.ErrCode;
                    }

                    output = memoryNcListOutput;
                }
                else if (source == "ftp")
                {
                    // FTP listing follows the same rules as memory listing, through a different
                    // repository call.
                    FtpNcListOutput ftpNcListOutput = new FtpNcListOutput();

                    var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                    var path = !string.IsNullOrEmpty(input.Path) ? input.Path : string.Empty;
                    var xmlOutput = repository.GetFtpNcList(path);
                    if (xmlOutput != null)
                    {
                        ftpNcListOutput.NcList = xmlOutput.NcList;
                        intErrCode = xmlOutput.ErrCode;
                    }

                    output = ftpNcListOutput;
                }

                // Zero from the local branch or from the gateway means success; any other code is
                // returned in ErrorCode along with its message from ErrorCodeUtil.
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.ErrorCode = intErrCode;
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Download NC File From Memory/FTP
        /// </summary>
        /// <param name="source"></param>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public BaseAPIOutput DownloadNcFile(string source, int id, DownloadNcInput input)
        {
            // Copies a program from controller memory or FTP into pgm/<device name> on disk. The
            // local folder is fixed; only the remote path comes from the caller.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string nodePath = this.getProgramDirPath(WebAccess.ProjName, WebAccess.NodeName);
                string localDir = Path.Combine(nodePath, device.Name);

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // Stays 99 if source is neither "memory" nor "ftp", so an unknown source reports a
                // failure instead of doing nothing silently.
                var intErrCode = 99;
                if (source == "memory")
                {
                    var path = !string.IsNullOrEmpty(input.Path) ? input.Path : string.Empty;
                    // Arguments are file name, remote path, local folder and source type;
                    // ProgramSource.HMI selects controller memory.
                    intErrCode = repository.DownloadNc(input.FileName, path, localDir, ProgramSource.HMI);
                }
                else if (source == "ftp")
                {
                    var path = !string.IsNullOrEmpty(input.Path) ? input.Path : string.Empty;
                    // Same download through the FTP source type.
                    intErrCode = repository.DownloadNc(input.FileName, path, localDir, ProgramSource.FTP);
                }

                // The repository's integer result is the only success signal; non-zero codes are
                // returned with their looked-up message.
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.ErrorCode = intErrCode;
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Delete NC File From File/Memory/FTP
        /// </summary>
        /// <param name="source"></param>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public BaseAPIOutput DeleteNcFile(string source, int id, DeleteNcInput input)
        {
            // Deletes a program from disk, memory or FTP. Any source other than "local" goes to
            // the repository branch, where only "memory" and "ftp" trigger a call.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // Stays 99 when the remote branch matches neither source string.
                var intErrCode = 99;

                // For local deletion the folder is the caller's path or pgm/<device name>, and the
                // file name is appended before the check.
                if (source == "local")
                {
                    string path = string.Empty;
                    if (!string.IsNullOrEmpty(input.Path))
                    {
                        path = input.Path;
                    }
                    else
                    {
                        string nodePath = this.getProgramDirPath(WebAccess.ProjName, WebAccess.NodeName);
                        path = Path.Combine(nodePath, device.Name);
                    }
                    string localFileName = Path.Combine(path, input.FileName);
                    // The full file path is checked, not just the folder, so a file name
                    // containing ".." that leaves pgm/<device name> throws before any deletion.
                    this.checkInProgramDir(device, localFileName);
                    // File.Delete does not throw for a missing file, so deleting a name that is
                    // not there still reports success.
                    File.Delete(localFileName);

                    intErrCode = 0;
                }
                else
                {
                    var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                    if (source == "memory")
                    {
                        var path = !string.IsNullOrEmpty(input.Path) ? input.Path : string.Empty;
                        // Remote deletion passes the file name, remote path and source type, and
                        // returns the gateway's code.
                        intErrCode = repository.DeleteNc(input.FileName, path, ProgramSource.HMI);
                    }
                    else if (source == "ftp")
                    {
                        var path = !string.IsNullOrEmpty(input.Path) ? input.Path : string.Empty;
                        intErrCode = repository.DeleteNc(input.FileName, path, ProgramSource.FTP);
                    }
                }

                // Zero means success; other codes fill ErrorCode and the looked-up message.
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.ErrorCode = intErrCode;
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Upload NC File To Memory/FTP
        /// </summary>
        /// <param name="dest"></param>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public BaseAPIOutput UploadNcFile(string dest, int id, UploadNcInput input)
        {
            // Sends a program from pgm/<device name> on disk to controller memory or FTP. The
            // local folder is fixed, and only the remote destination path comes from the caller.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string nodePath = this.getProgramDirPath(WebAccess.ProjName, WebAccess.NodeName);
                string localDir = Path.Combine(nodePath, device.Name);

                // Stays 99 for a destination other than "memory" or "ftp".
                var intErrCode = 99;
                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                if (dest == "memory")
                {
                    var path = !string.IsNullOrEmpty(input.Path) ? input.Path : string.Empty;
                    // The argument order is the reverse of DownloadNc: the local folder comes
                    // before the remote path.
                    intErrCode = repository.UploadNc(input.FileName, localDir, path, ProgramSource.HMI);
                }
                else if (dest == "ftp")
                {
                    var path = !string.IsNullOrEmpty(input.Path) ? input.Path : string.Empty;
                    intErrCode = repository.UploadNc(input.FileName, localDir, path, ProgramSource.FTP);
                }

                // Success and error codes are handled as in the download method.
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.ErrorCode = intErrCode;
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get NC File Content From File/Memory/FTP
        /// </summary>
        /// <param name="source"></param>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public String GetNcContentData(string source, int id, GetNcContentInput input)
        {
            // Returns a program's text from disk, memory or FTP. Failures are only logged and come
            // back as an empty string, the same value an unknown device Id returns.
            string content = string.Empty;
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return content;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // Starts as Disk with an empty path; a source string matching none of the branches
                // keeps these values, and the directory check below is not reached.
                var sourceType = ProgramSource.Disk;
                var path = string.Empty;
                if (source == "local")
                {
                    sourceType = ProgramSource.Disk;
                    if (!string.IsNullOrEmpty(input.Path))
                    {
                        path = input.Path;
                    }
                    else
                    {
                        string nodePath = this.getProgramDirPath(WebAccess.ProjName, WebAccess.NodeName);
                        path = Path.Combine(nodePath, device.Name);
                    }
                    // The target file is checked against pgm/<device name> before reading; an
                    // outside path throws and the method returns an empty string.
                    this.checkInProgramDir(device, Path.Combine(path, input.FileName));
                }
                else if (source == "memory")
                {
                    sourceType = ProgramSource.HMI;
                    // A remote path is used as given, or sent as an empty string.
                    path = !string.IsNullOrEmpty(input.Path) ? input.Path : string.Empty;
                }
                else if (source == "ftp")
                {
                    sourceType = ProgramSource.FTP;
                    path = !string.IsNullOrEmpty(input.Path) ? input.Path : string.Empty;
                }

                // All three sources go through one repository call, which is told where to read by
                // the source type.
                content = repository.GetNcContent(input.FileName, path, sourceType);
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
            }
            return content;
        }

        /// <summary>
        /// Update NC File Content File To File
        /// </summary>
        /// <param name="source"></param>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public BaseAPIOutput UpdateNcContentData(string source, int id, UpdateNcContentInput input)
        {
            // Saves edited program text. Only the "local" source writes anything; any other source
            // returns the output untouched.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // The folder is resolved before the source check, from the caller's path or
                // pgm/<device name>.
                var path = string.Empty;
                if (!string.IsNullOrEmpty(input.Path))
                {
                    path = input.Path;
                }
                else
                {
                    string nodePath = this.getProgramDirPath(WebAccess.ProjName, WebAccess.NodeName);
                    path = Path.Combine(nodePath, device.Name);
                }

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                if (source == "local")
                {
                    // The edited file's full path is checked against the device's program folder
                    // before anything is written.
                    this.checkInProgramDir(device, Path.Combine(path, input.FileName));
                    // The repository writes the content to disk; a false return leaves Result
                    // unset with no message.
                    var success = repository.UpdateNcContent(input.FileName, path, input.Content, ProgramSource.Disk);
                    if (success)
                    {
                        output.Result = true;
                        output.SysMsg = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Spindle Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>SpindleDataOutput</returns>
        public async Task<SpindleDataOutput> GetSpindleData(int id)
        {
            // Spindle page from four independent queries: load, actual feed and speed, F and S
            // codes, and spindle temperatures.
            SpindleDataOutput output = new SpindleDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // Each reply is optional; a null one leaves its fields at their defaults.
                SpindleLoadXmlOutput spinLoadOutput = await repository.GetSpindleLoadAsync();
                if (spinLoadOutput != null)
                {
                    output.SpindleLoad = spinLoadOutput.Load;
                }

                FeedSpindleXmlOutput feedSpindleOutput = await repository.GetFeedSpindleAsync();
                if (feedSpindleOutput != null)
                {
                    output.ActFeed = feedSpindleOutput.ActFeed;
                    output.ActSpindle = feedSpindleOutput.ActSpindle;
                }

                OtherCodeXmlOutput otherCodeOutput = await repository.GetOtherCodeAsync();
                if (otherCodeOutput != null)
                {
                    // F and S codes are cast to double for this page, while other pages copy them
                    // as returned.
                    output.FCode = (double)otherCodeOutput.FCode;
                    output.SCode = (double)otherCodeOutput.SCode;
                }

                SpindleTempXmlOutput spinTempOutput = await repository.GetSpindleTempAsync();
                if (spinTempOutput != null)
                {
                    // Only the first two spindle temperatures from the reply are copied.
                    output.Spindle1Temp = spinTempOutput.Temperature.Spindle1Temp;
                    output.Spindle2Temp = spinTempOutput.Temperature.Spindle2Temp;
                }

                // Success does not depend on any reply being non-null.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Servo Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>ServoDataOutput</returns>
        public async Task<ServoDataOutput> GetServoData(int id)
        {
            // Servo page: axis names plus per-axis speed, load and temperature, each filled from
            // its own query.
            ServoDataOutput output = new ServoDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // VELVITRA controllers take axis names from the Heid-style information query;
                // every other manufacturer uses the standard one.
                if (device.Manufacturer == "VELVITRA")
                {
                    // VELVITRA
                    InformationHeidXmlOutput infoOutput = await repository.GetInformationHeidAsync();
                    if (infoOutput != null)
                    {
                        // Named ServerName in the output but filled with axis names, one per
                        // information entry.
                        output.ServerName = new string[infoOutput.InfoDataList.Count];
                        for (int i = 0; i < infoOutput.InfoDataList.Count; i++)
                        {
                            output.ServerName[i] = infoOutput.InfoDataList[i].AxisName;
                        }
                    }
                }
                else
                {
                    InformationXmlOutput infoOutput = await repository.GetInformationAsync();
                    if (infoOutput != null)
                    {
                        output.ServerName = new string[infoOutput.InfoDataList.Count];
                        for (int i = 0; i < infoOutput.InfoDataList.Count; i++)
                        {
                            output.ServerName[i] = infoOutput.InfoDataList[i].AxisName;
                        }
                    }
                }

                ServoSpeedXmlOutput speedOutput = await repository.GetServoSpeedAsync();
                if (speedOutput != null)
                {
                    // Each array is sized to its own reply list, so speed, load and temperature
                    // arrays can differ in length from the names.
                    output.ServoSpeed = new int[speedOutput.ServoSpeedList.Count];
                    for (int i = 0; i < speedOutput.ServoSpeedList.Count; i++)
                    {
                        output.ServoSpeed[i] = speedOutput.ServoSpeedList[i].Speed;
                    }
                }

                ServoLoadXmlOutput servLoadOutput = await repository.GetServoLoadAsync();
                if (servLoadOutput != null)
                {
                    output.ServoLoad = new int[servLoadOutput.ServoLoadList.Count];
                    for (int i = 0; i < servLoadOutput.ServoLoadList.Count; i++)
                    {
                        output.ServoLoad[i] = servLoadOutput.ServoLoadList[i].Load;
                    }
                }

                ServoTempXmlOutput servTempOutput = await repository.GetServoTempAsync();
                if (servTempOutput != null)
                {
                    // Temperatures are kept as doubles, while speed and load are ints.
                    output.ServoTemp = new double[servTempOutput.ServoTempList.Count];
                    for (int i = 0; i < servTempOutput.ServoTempList.Count; i++)
                    {
                        output.ServoTemp[i] = servTempOutput.ServoTempList[i].AxisTemp;
                    }
                }

                // Reported as a success even when every reply was null.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Tool Offset Page Data (ZENRONEX)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>OffsetDataOutput</returns>
        public async Task<OffsetDataOutput> GetToolOffsetData(int id)
        {
            // Tool offset page; titles and rows both come from getOffsetDataAsync.
            OffsetDataOutput output = new OffsetDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // Replaces the output object with the helper's result, so only fields the helper
                // filled are present before the status fields are set.
                output = await this.getOffsetDataAsync(device);

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Set Tool Offset (ZENRONEX)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public SetOffsetOutput SetToolOffsetData(int id, SetOffsetInput input)
        {
            // Writes one offset number's columns to the controller.
            SetOffsetOutput output = new SetOffsetOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                var xmlInput = new SetOffsetSingleXmlInput();

                // OfNumber picks which offset row is written.
                xmlInput.Para.OfNumber = input.OfNumber;
                // Values are keyed by column position starting at 1: Data {1.0, 2.5} becomes C1 =
                // 1.0 and C2 = 2.5. A null Data array throws here and is reported through the
                // catch.
                for (int i = 0; i < input.Data.Length; i++) xmlInput.Para.Offset.Add(string.Format("C{0}", i + 1), input.Data[i]);

                // The repository's integer code is the only success signal.
                int intErrCode = repository.SetOffsetData(xmlInput);
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    // On failure only the message is set; ErrorCode is not filled here, unlike the
                    // maintenance methods.
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }


        /// <summary>
        /// Export Device Tool Offset Data to csv file.
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>BaseAPIOutput</returns>
        public async Task<BaseAPIOutput> ExportToolOffset(int id)
        {
            // Exports the same titles and rows the offset page shows to export/<device
            // name>/Offset_<yyyyMMdd>.csv.
            BaseAPIOutput output = new BaseAPIOutput();
            try 
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string folderPath = this.getExportDirPath(WebAccess.ProjName, WebAccess.NodeName);
                folderPath = Path.Combine(folderPath, device.Name);
                if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

                // Any exception from the helper's queries propagates here and is reported through
                // this method's catch.
                OffsetDataOutput offsetDataOutput = await this.getOffsetDataAsync(device);

                string fileName = Path.Combine(folderPath, $"Offset_{DateTime.Now:yyyyMMdd}.csv");
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
                // The header is the title list joined by commas. If the helper had no title reply,
                // Title keeps the output's default; a null default makes string.Join throw and the
                // export is reported as failed.
                string strColumns = string.Join(",", offsetDataOutput.Title);
                sw.WriteLine(strColumns);
                for (int i = 0; i < offsetDataOutput.OffsetData.Length; i++)
                {
                    // Each row's values are joined in the order the helper extracted them from the
                    // row dictionary.
                    var strRow = string.Join(",", offsetDataOutput.OffsetData[i]);
                    sw.WriteLine(strRow);
                }
                sw.Close();

                // Success is reported once the file has been written and closed.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Work Coordinate Page Data (ZENRONEX)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>WorkCoordDataOutput</returns>
        public async Task<WorkCoordDataOutput> GetWorkCoordData(int id)
        {
            // Work coordinate page; titles, coordinate names and rows come from
            // getWorkCoordDataAsync.
            WorkCoordDataOutput output = new WorkCoordDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // Replaces the output with the helper's result before the status fields are set.
                output = await this.getWorkCoordDataAsync(device);

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Set Work Coordinate
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public SetWorkCoordSingleOutput SetWorkCoordData(int id, SetWorkCoordSingleInput input)
        {
            // Writes one work coordinate system's per-axis values.
            SetWorkCoordSingleOutput output = new SetWorkCoordSingleOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                var xmlInput = new SetWorkCoordSingleXmlInput();

                // CoordName selects which coordinate system receives the values.
                xmlInput.Para.CoordName = input.CoordName;
                // Values are keyed by axis position starting at 1: WorkData {0.5, -3.0} becomes
                // Axis1 = 0.5 and Axis2 = -3.0.
                for (int i = 0; i < input.WorkData.Length; i++) xmlInput.Para.WorkData.Add(string.Format("Axis{0}", i + 1), input.WorkData[i]);

                // Zero means success; any other code is turned into a message, and ErrorCode is
                // left unset.
                int intErrCode = repository.SetWorkCoordData(xmlInput);
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }


        /// <summary>
        /// Export Device Work Coordinate Data to csv file.
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>BaseAPIOutput</returns>
        public async Task<BaseAPIOutput> ExportWorkCoord(int id)
        {
            // Exports the work coordinate titles and rows to export/<device
            // name>/WorkCoord_<yyyyMMdd>.csv.
            BaseAPIOutput output = new BaseAPIOutput();
            try 
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string folderPath = this.getExportDirPath(WebAccess.ProjName, WebAccess.NodeName);
                folderPath = Path.Combine(folderPath, device.Name);
                if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

                // The header row holds axis names taken from the position query, as the helper
                // builds them.
                WorkCoordDataOutput workCoordDataOutput = await this.getWorkCoordDataAsync(device);

                string fileName = Path.Combine(folderPath, $"WorkCoord_{DateTime.Now:yyyyMMdd}.csv");
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
                // A null Title or WorkCoord makes the join or the loop throw, which reports the
                // export as failed.
                string strColumns = string.Join(",", workCoordDataOutput.Title);
                sw.WriteLine(strColumns);
                for (int i = 0; i < workCoordDataOutput.WorkCoord.Length; i++)
                {
                    // One line per coordinate system, with values in the order taken from its
                    // dictionary.
                    var strRow = string.Join(",", workCoordDataOutput.WorkCoord[i]);
                    sw.WriteLine(strRow);
                }
                sw.Close();

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Macro Page Data (ZENRONEX)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>MacroDataOutput</returns>
        public MacroDataOutput GetMacroData(int id)
        {
            // Macro page: parallel arrays of macro numbers and values from one synchronous query.
            MacroDataOutput output = new MacroDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // Synchronous request; a null reply leaves both arrays at their defaults but still
                // reports success below.
                MacroAllXmlOutput xmlOutput = repository.GetMacroData();
                if (xmlOutput != null)
                {
                    output.MacroNumber = new int[xmlOutput.MacroList.Count];
                    // Index i in MacroNumber and MacroData describes the same macro variable.
                    output.MacroData = new double[xmlOutput.MacroList.Count];
                    for (int i = 0; i < xmlOutput.MacroList.Count; i++)
                    {
                        output.MacroNumber[i] = xmlOutput.MacroList[i].MacroNumber;
                        output.MacroData[i] = xmlOutput.MacroList[i].MacroData;
                    }
                }

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Set Macro
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public SetMacroOutput SetMacroData(int id, SetMacroInput input)
        {
            // Writes a single macro variable.
            SetMacroOutput output = new SetMacroOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                var xmlInput = new SetMacroSingleXmlInput();

                // Only one number and value pair is sent per call.
                xmlInput.Para.Macro.MacroNumber = input.MacroNumber;
                xmlInput.Para.Macro.MacroData = input.MacroData;

                // Zero means success; otherwise only the looked-up message is set.
                int intErrCode = repository.SetMacroData(xmlInput);
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Export Device Macro Data to csv file.
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>BaseAPIOutput</returns>
        public BaseAPIOutput ExportMacro(int id)
        {
            // Exports macro numbers and values to export/<device name>/Macro_<yyyyMMdd>.csv.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string folderPath = this.getExportDirPath(WebAccess.ProjName, WebAccess.NodeName);
                folderPath = Path.Combine(folderPath, device.Name);
                if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // Read synchronously, the same way as the macro page.
                MacroAllXmlOutput xmlOutput = repository.GetMacroData();
                if (xmlOutput != null)
                {
                    string fileName = Path.Combine(folderPath, $"Macro_{DateTime.Now:yyyyMMdd}.csv");
                    StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
                    string strColumns = "NO.,Value";
                    sw.WriteLine(strColumns);
                    for (int i = 0; i < xmlOutput.MacroList.Count; i++)
                    {
                        var item = xmlOutput.MacroList[i];
                        // One line per macro, number then value, using the default formatting of
                        // each value.
                        string strRow = $"{item.MacroNumber},{item.MacroData}";
                        sw.WriteLine(strRow);
                    }
                    sw.Close();
                }

                // Reported as success even when the reply was null and no file was written.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Tool Page Data (Mitsubishi)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>ToolDataOutput</returns>
        public async Task<ToolDataOutput> GetToolData(int id)
        {
            // Tool page; titles and rows come from getToolDataAsync.
            ToolDataOutput output = new ToolDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // The helper's result replaces the output object before Result and SysMsg are set.
                output = await this.getToolDataAsync(device);

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Set Tool Data
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public SetToolDataOutput SetToolData(int id, SetToolDataInput input)
        {
            // Writes one tool's row to the controller.
            SetToolDataOutput output = new SetToolDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                var xmlInput = new SetToolDataXmlInput();

                // Values are keyed C1, C2 and so on by position; a null ToolData array throws here
                // and is reported as a failure.
                for (int i = 0; i < input.ToolData.Length; i++) xmlInput.Para.ToolData.Add(string.Format("C{0}", i + 1), input.ToolData[i]);

                // Zero means success; other codes give only a message.
                int intErrCode = repository.SetToolData(xmlInput);
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Export Device Tool Data to csv file.
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>BaseAPIOutput</returns>
        public async Task<BaseAPIOutput> ExportTool(int id)
        {
            // Exports tool titles and rows to export/<device name>/Tool_<yyyyMMdd>.csv.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string folderPath = this.getExportDirPath(WebAccess.ProjName, WebAccess.NodeName);
                folderPath = Path.Combine(folderPath, device.Name);
                if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

                // Helper exceptions propagate to this method's catch.
                ToolDataOutput toolDataOutput = await this.getToolDataAsync(device);

                string fileName = Path.Combine(folderPath, $"Tool_{DateTime.Now:yyyyMMdd}.csv");
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
                // A null title array makes string.Join throw, so the export is reported as failed
                // rather than written without a header.
                string strColumns = string.Join(",", toolDataOutput.Title);
                sw.WriteLine(strColumns);
                for (int i = 0; i < toolDataOutput.ToolData.Length; i++)
                {
                    // Row values are joined as the helper collected them.
                    var strRow = string.Join(",", toolDataOutput.ToolData[i]);
                    sw.WriteLine(strRow);
                }
                sw.Close();

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Tool Data Page Data (Siemens)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>ToolDataSiemensOutput</returns>
        public async Task<ToolDataSiemensOutput> GetToolDataSiemens(int id)
        {
            // Tool list for the GetToolDataSiemens page; the reply's list object is passed through
            // unchanged.
            ToolDataSiemensOutput output = new ToolDataSiemensOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // A null reply leaves the list unset and Result unset.
                ToolDataSiemensXmlOutput xmlOutput = await repository.GetToolDataSiemensAsync();
                if (xmlOutput != null)
                {
                    output.ToolDataList = xmlOutput.ToolDataList;
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Tool Edge Parameter Page Data (Siemens)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <param name="no">No.</param>
        /// <returns>ToolEdgeParameterSiemensOutput</returns>
        public async Task<ToolEdgeParameterSiemensOutput> GetToolEdgeParameterSiemens(int id, string no)
        {
            // Edge parameters for one tool number, converted from the reply types into the output
            // types edge by edge.
            ToolEdgeParameterSiemensOutput output = new ToolEdgeParameterSiemensOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // The tool number string is sent as the caller gave it.
                ToolEdgeParameterSiemensXmlOutput xmlOutput = await repository.GetToolEdgeParameterSiemensAsync(no);
                if (xmlOutput != null)
                {
                    if (xmlOutput.ErrCode != 0) output.Result = false;

                    // Every edge is copied in reply order, with its parameter number and value
                    // pairs in the order they were received.
                    foreach (ToolEdgeParameterSiemensXmlOutput.EdgeData data in xmlOutput.EdgeDataList)
                    {
                        ToolEdgeParameterSiemensOutput.EdgeData edgeData = new ToolEdgeParameterSiemensOutput.EdgeData();
                        edgeData.EdgeNo = data.EdgeNo;

                        foreach (ToolEdgeParameterSiemensXmlOutput.ParamData param in data.ParameterList)
                        {
                            ToolEdgeParameterSiemensOutput.ParamData paramData = new ToolEdgeParameterSiemensOutput.ParamData() { ParamNo = param.ParamNo, ParamValue = param.ParamValue };
                            edgeData.ParameterList.Add(paramData);
                        }
                        output.EdgeDataList.Add(edgeData);
                    }
                    // Any non-null reply ends as a success at this point, whatever error code the
                    // reply carried.
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Export Device Tool Edge Parameter Data to csv file (Siemens)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <param name="tool">Tool No.</param>
        /// <param name="edge">Edge No.</param>
        /// <returns></returns>
        public async Task<BaseAPIOutput> ExportToolEdgeParameterSiemens(int id, string tool, string edge)
        {
            // Exports one edge's parameters to export/<device
            // name>/ToolEdgeParameter_<yyyyMMdd>.csv. The file name does not include the tool or
            // edge number, so exporting another edge the same day replaces the file.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string folderPath = this.getExportDirPath(WebAccess.ProjName, WebAccess.NodeName);
                folderPath = Path.Combine(folderPath, device.Name);
                if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                ToolEdgeParameterSiemensXmlOutput xmlOutput = await repository.GetToolEdgeParameterSiemensAsync(tool);
                if (xmlOutput != null)
                {
                    // The edge is found by an exact string match on EdgeNo; the first match is
                    // used.
                    ToolEdgeParameterSiemensXmlOutput.EdgeData edgeData = xmlOutput.EdgeDataList.Find(x => x.EdgeNo == edge);
                    if (edgeData == null)
                    {
                        // A missing edge returns failure with no message, after the export folder
                        // has already been created.
                        output.Result = false;
                        return output;
                    }

                    string fileName = Path.Combine(folderPath, $"ToolEdgeParameter_{DateTime.Now:yyyyMMdd}.csv");
                    StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
                    string strColumns = string.Join(",", new string[] { "ParameterNo", "ParameterValue" });
                    sw.WriteLine(strColumns);
                    for (int i = 0; i < edgeData.ParameterList.Count; i++)
                    {
                        var item = edgeData.ParameterList[i];
                        // One line per parameter: number, then value.
                        string strRow = string.Join(",", new string[] {item.ParamNo, item.ParamValue });
                        sw.WriteLine(strRow);
                    }
                    sw.Close();

                    // A null reply from the gateway leaves Result unset, since this line is only
                    // reached when a file was written.
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Pocket Page Data (Yasnac)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>PocketDataOutput</returns>
        public async Task<PocketDataOutput> GetPocketData(int id)
        {
            // Pocket page; titles and rows come from getPocketDataAsync.
            PocketDataOutput output = new PocketDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // Replaces the output with the helper's result.
                output = await this.getPocketDataAsync(device);

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Set Pocket Data
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public SetPocketDataOutput SetToolData(int id, SetPocketDataInput input)
        {
            // Overload of SetToolData chosen by its SetPocketDataInput argument; it writes pocket
            // columns, not tool columns.
            SetPocketDataOutput output = new SetPocketDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                var xmlInput = new SetPocketDataXmlInput();

                // Pocket values are keyed C1, C2 and so on by position.
                for (int i = 0; i < input.PocketData.Length; i++) xmlInput.Para.PocketData.Add(string.Format("C{0}", i + 1), input.PocketData[i]);

                // Zero means success; other codes give only a message.
                int intErrCode = repository.SetPocketData(xmlInput);
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Export Device Pocket Data to csv file.
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>BaseAPIOutput</returns>
        public async Task<BaseAPIOutput> ExportPocket(int id)
        {
            // Exports pocket titles and rows to export/<device name>/Pocket_<yyyyMMdd>.csv.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string folderPath = this.getExportDirPath(WebAccess.ProjName, WebAccess.NodeName);
                folderPath = Path.Combine(folderPath, device.Name);
                if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

                // Exceptions from the helper reach this method's catch.
                PocketDataOutput pocketDataOutput = await this.getPocketDataAsync(device);

                string fileName = Path.Combine(folderPath, $"Pocket_{DateTime.Now:yyyyMMdd}.csv");
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
                // A null title array from the helper makes the join throw and the export fail.
                string strColumns = string.Join(",", pocketDataOutput.Title);
                sw.WriteLine(strColumns);
                for (int i = 0; i < pocketDataOutput.PocketData.Length; i++)
                {
                    var strRow = string.Join(",", pocketDataOutput.PocketData[i]);
                    sw.WriteLine(strRow);
                }
                sw.Close();

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Preset Page Data
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <param name="name">Preset Name</param>
        /// <returns>PresetDataOutput</returns>
        public async Task<PresetDataOutput> GetPresetData(int id, string name)
        {
            // Preset page for the preset group named by name; titles and rows come from
            // getPresetDataAsync.
            PresetDataOutput output = new PresetDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                // The same name is used for both the title query and the data query inside the
                // helper.
                output = await this.getPresetDataAsync(device, name);

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Set Preset Data
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public SetPresetDataOutput SetPresetData(int id, SetPresetDataInput input)
        {
            // Writes one preset's columns.
            SetPresetDataOutput output = new SetPresetDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                var xmlInput = new SetPresetDataXmlInput();

                // PresetName picks which preset is written.
                xmlInput.Para.PresetName = input.PresetName;
                // Values are keyed C1, C2 and so on by position.
                for (int i = 0; i < input.PresetData.Length; i++) xmlInput.Para.PresetData.Add(string.Format("C{0}", i + 1), input.PresetData[i]);

                // Zero means success; otherwise only the message is set.
                int intErrCode = repository.SetPresetData(xmlInput);
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Export Device Preset Data to csv file.
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <param name="name">Preset Name</param>
        /// <returns>BaseAPIOutput</returns>
        public async Task<BaseAPIOutput> ExportPreset(int id, string name)
        {
            // Exports one named preset's titles and rows to export/<device
            // name>/Preset_<yyyyMMdd>.csv; the name is not in the file name, so another preset
            // exported the same day replaces it.
            BaseAPIOutput output = new BaseAPIOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                string folderPath = this.getExportDirPath(WebAccess.ProjName, WebAccess.NodeName);
                folderPath = Path.Combine(folderPath, device.Name);
                if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

                // The name passes straight through to both helper queries.
                PresetDataOutput presetDataOutput = await this.getPresetDataAsync(device, name);

                string fileName = Path.Combine(folderPath, $"Preset_{DateTime.Now:yyyyMMdd}.csv");
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);
                // The header is built from the title query; a null title array fails the export.
                string strColumns = string.Join(",", presetDataOutput.Title);
                sw.WriteLine(strColumns);
                for (int i = 0; i < presetDataOutput.PresetData.Length; i++)
                {
                    var strRow = string.Join(",", presetDataOutput.PresetData[i]);
                    sw.WriteLine(strRow);
                }
                sw.Close();

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Maintenance Page Data (ZENRONEX)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>MaintDataOutput</returns>
        public async Task<MaintDataOutput> GetMaintData(int id)
        {
            // Preventive maintenance page: column titles plus the maintenance item list.
            MaintDataOutput output = new MaintDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Titles come from the reply's NameList, in reply order.
                MaintTitleXmlOutput titleOutput = await repository.GetMaintTitleAsync();
                if (titleOutput != null)
                {
                    output.Title = new string[titleOutput.Title.NameList.Count];
                    for (int i = 0; i < titleOutput.Title.NameList.Count; i++)
                    {
                        output.Title[i] = titleOutput.Title.NameList[i];
                    }
                }

                // The item list object is passed through as returned.
                MaintAllXmlOutput dataOutput = await repository.GetMaintDataAsync();
                if (dataOutput != null)
                {
                    output.MaintDataList = dataOutput.MaintDataList;
                }

                // Success is reported even if both replies were null.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Add Single Preventive Maintenance (ZENRONEX)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public AddMaintSingleOutput AddMaintData(int id, AddMaintSingleInput input)
        {
            // Adds one maintenance item built field by field from the input.
            AddMaintSingleOutput output = new AddMaintSingleOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Every input field is copied across; no values are checked here, so validation is
                // left to the gateway.
                var xmlInput = new AddMaintSingleXmlInput();
                xmlInput.Para.ItemName = input.ItemName;
                xmlInput.Para.UseTime = input.UseTime;
                xmlInput.Para.LifeTime = input.LifeTime;
                xmlInput.Para.PlcNode = input.PlcNode;
                xmlInput.Para.Spec = input.Spec;
                xmlInput.Para.Supplier = input.Supplier;
                xmlInput.Para.Contact = input.Contact;
                xmlInput.Para.Telephone = input.Telephone;

                // On failure this method also returns the numeric code in ErrorCode, along with
                // its message.
                int intErrCode = repository.AddMaintData(xmlInput);
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.Result = false;
                    output.ErrorCode = intErrCode;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }
 
        /// <summary>
        /// Set Single Preventive Maintenance (ZENRONEX)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public SetMaintOutput SetMaintData(int id, SetMaintInput input)
        {
            // Updates a maintenance item in two steps that must run in this order: the item update
            // first, then its use time under the new ItemName. If the first step fails the second
            // is skipped; if the second fails, the first step's change stays applied.
            SetMaintOutput output = new SetMaintOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                var xmlInput = new SetMaintSingleXmlInput();

                // OriginalItemName identifies the stored item, and ItemName carries the possibly
                // changed name.
                xmlInput.Para.OriginalItemName = input.OriginalItemName;
                xmlInput.Para.ItemName = input.ItemName;
                xmlInput.Para.UseTime = input.UseTime;
                xmlInput.Para.LifeTime = input.LifeTime;
                xmlInput.Para.PlcNode = input.PlcNode;
                xmlInput.Para.Spec = input.Spec;
                xmlInput.Para.Supplier = input.Supplier;
                xmlInput.Para.Contact = input.Contact;
                xmlInput.Para.Telephone = input.Telephone;

                int intErrCode = 0;
                // First step; a non-zero code returns immediately with ErrorCode and message set.
                intErrCode = repository.SetMaintData(xmlInput);
                if (intErrCode != 0)
                {
                    output.Result = false;
                    output.ErrorCode = intErrCode;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                    return output;
                }


                // The use-time update is keyed by the new ItemName, so it targets the item as the
                // first step left it.
                var useTimeXmlInput = new SetMaintSingleUseTimeXmlInput();
                useTimeXmlInput.Para.ItemName = input.ItemName;
                useTimeXmlInput.Para.UseTime = input.UseTime;

                // Second step; a failure here is reported the same way, and nothing from the first
                // step is undone.
                intErrCode = repository.SetMaintUseTime(useTimeXmlInput);
                if (intErrCode != 0)
                {
                    output.Result = false;
                    output.ErrorCode = intErrCode;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                    return output;
                }

                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Delete Single Preventive Maintenance (ZENRONEX)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        public DelMaintSingleOutput DelMaintData(int id, DelMaintSingleInput input)
        {
            // Removes one maintenance item by name.
            DelMaintSingleOutput output = new DelMaintSingleOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                var xmlInput = new DelMaintSingleXmlInput();

                // The item is identified only by its name.
                xmlInput.Para.ItemName = input.ItemName;

                // Zero means success; other codes return ErrorCode and its message.
                int intErrCode = repository.DelMaintData(xmlInput);
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.Result = false;
                    output.ErrorCode = intErrCode;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get Tool (ZENRONEX)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>ToolManageDataOutput</returns>
        public async Task<ToolManageDataOutput> GetToolsData(int id)
        {
            // Tool management page: column titles from an asynchronous query, then the tool list
            // from a synchronous one.
            ToolManageDataOutput output = new ToolManageDataOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Titles come from NameList in reply order.
                ToolManageTitleXmlOutput titleOutput = await repository.GetToolsTitleAsync();
                if (titleOutput != null)
                {
                    output.Title = new string[titleOutput.Title.NameList.Count];
                    for (int i = 0; i < titleOutput.Title.NameList.Count; i++)
                        output.Title[i] = titleOutput.Title.NameList[i];
                }

                // A synchronous call, unlike the title query above; the list object is passed
                // through as returned.
                ToolManageAllXmlOutput dataOutput = repository.GetToolsData();
                if (dataOutput != null)
                {
                    output.ToolDataList = dataOutput.ToolDataList;
                }

                // Reported as a success even when both replies were null.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Add Single Tool (ZENRONEX)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public AddToolSingleOutput AddToolData(int id, AddToolSingleInput input)
        {
            // Adds one managed tool built field by field from the input.
            AddToolSingleOutput output = new AddToolSingleOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Every input field is copied across unchanged; nothing is checked here.
                var xmlInput = new AddToolManageSingleXmlInput();
                xmlInput.Para.ToolNo = input.ToolNo;
                xmlInput.Para.ToolType = input.ToolType;
                xmlInput.Para.CycleTime = input.CycleTime;
                xmlInput.Para.LifeTime = input.LifeTime;
                xmlInput.Para.PartCount = input.PartCount;
                xmlInput.Para.LifePartCount = input.LifePartCount;
                xmlInput.Para.FeedRate = input.FeedRate;
                xmlInput.Para.SpindleSpeed = input.SpindleSpeed;
                xmlInput.Para.WorkMaterial = input.WorkMaterial;
                xmlInput.Para.ToolMaterial = input.ToolMaterial;
                xmlInput.Para.Diameter = input.Diameter;
                xmlInput.Para.ToolLength = input.ToolLength;
                xmlInput.Para.Supplier = input.Supplier;
                xmlInput.Para.Contact = input.Contact;
                xmlInput.Para.Telephone = input.Telephone;

                // Zero means success; on failure only the message is set.
                int intErrCode = repository.AddToolData(xmlInput);
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }
 
        /// <summary>
        /// Set Single Tool (ZENRONEX)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public SetToolManageOutput SetToolData(int id, SetToolManageInput input)
        {
            // Overload of SetToolData for managed tools. It runs three writes in order: the tool
            // record, then its cycle time, then its part count, with the last two keyed by the new
            // ToolNo. It stops at the first non-zero code, and earlier writes stay applied.
            SetToolManageOutput output = new SetToolManageOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                var xmlInput = new SetToolManageSingleXmlInput();

                // OriginalToolNo identifies the stored tool, and ToolNo may rename it.
                xmlInput.Para.OriginalToolNo = input.OriginalToolNo;
                xmlInput.Para.ToolNo = input.ToolNo;
                xmlInput.Para.ToolType = input.ToolType;
                xmlInput.Para.CycleTime = input.CycleTime;
                xmlInput.Para.LifeTime = input.LifeTime;
                xmlInput.Para.PartCount = input.PartCount;
                xmlInput.Para.LifePartCount = input.LifePartCount;
                xmlInput.Para.FeedRate = input.FeedRate;
                xmlInput.Para.SpindleSpeed = input.SpindleSpeed;
                xmlInput.Para.WorkMaterial = input.WorkMaterial;
                xmlInput.Para.ToolMaterial = input.ToolMaterial;
                xmlInput.Para.Diameter = input.Diameter;
                xmlInput.Para.ToolLength = input.ToolLength;
                xmlInput.Para.Supplier = input.Supplier;
                xmlInput.Para.Contact = input.Contact;
                xmlInput.Para.Telephone = input.Telephone;
     
                int intErrCode = 0;
                // First write; a failure returns before the cycle time and part count are touched.
                intErrCode = repository.SetToolManageData(xmlInput);
                if (intErrCode != 0)
                {
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                    return output;
                }


                // The cycle time is written under the new tool number, so it relies on the record
                // write above having gone through.
                var cycleTimeXmlInput = new SetToolSingleCycleTimeXmlInput();
                cycleTimeXmlInput.Para.ToolNo = input.ToolNo;
                cycleTimeXmlInput.Para.CycleTime = input.CycleTime;

                intErrCode = repository.SetToolCycleTime(cycleTimeXmlInput);
                if (intErrCode != 0)
                {
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                    return output;
                }

                // The part count is written last, also under the new tool number.
                var partCountXmlInput = new SetToolSinglePartCountXmlInput();
                partCountXmlInput.Para.ToolNo = input.ToolNo; 
                partCountXmlInput.Para.PartCount = input.PartCount;

                intErrCode = repository.SetToolPartCount(partCountXmlInput);
                if (intErrCode != 0)
                {
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                    return output;
                }

                // Reached only when all three writes returned zero.
                output.Result = true;
                output.SysMsg = "Success";
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Delete Single Tool (ZENRONEX)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="input"></param>
        public DelToolSingleOutput DelToolData(int id, DelToolSingleInput input)
        {
            // Removes one managed tool by number.
            DelToolSingleOutput output = new DelToolSingleOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                var xmlInput = new DelToolSingleXmlInput();

                // The tool is identified only by its number.
                xmlInput.Para.ToolNo = input.ToolNo;

                // Zero means success; otherwise only the message is set.
                int intErrCode = repository.DelToolData(xmlInput);
                if (intErrCode == 0)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
                else
                {
                    output.Result = false;
                    output.SysMsg = ErrorCodeUtil.GetMessage(intErrCode);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get PLC Version Page Data (Mitsubishi)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <returns>PlcVerOutput</returns>
        public async Task<PlcVerOutput> GetPLCVersion(int id)
        {
            // PLC version page: version, date and designer fields from one query.
            PlcVerOutput output = new PlcVerOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // A null reply leaves the fields at their defaults and Result unset.
                PlcVerXmlOutput xmlOutput = await repository.GetPlcVersionAsync();
                if (xmlOutput != null)
                {
                    output.Version = xmlOutput.Version;
                    output.Date = xmlOutput.Date;
                    output.Designed = xmlOutput.Designed;
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get PLC Address Page Data (Mitsubishi)
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <param name="addr">PLC Address</param>
        /// <returns>PlcAddrOutput</returns>
        public async Task<PlcAddrOutput> GetPLCAddress(int id, string addr)
        {
            // Lists PLC addresses for the addr string the caller gives; the reply's list object is
            // passed through.
            PlcAddrOutput output = new PlcAddrOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);
                // The address string is sent unchanged.
                PlcAddrXmlOutput xmlOutput = await repository.GetPlcAddressAsync(addr);
                if (xmlOutput != null)
                {
                    output.PlcAddrList = xmlOutput.PlcAddrList;

                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Get PLC Status Page Data (Mitsubishi) 
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <param name="addr">PLC Address</param>
        /// <param name="start">Start Number</param>
        /// <param name="end">End Number</param>
        /// <returns>PlcStatusOutput</returns>
        public async Task<PlcStatusOutput> GetPLCStatus(int id, string addr, int start, int end)
        {
            // Reads a run of PLC entries of one address type, from start up to end inclusive.
            PlcStatusOutput output = new PlcStatusOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                var paramList = new List<PlcStatusParameter>();

                // With end greater than 0 the count is end minus start plus one, and otherwise
                // only start is read. For example, start 10 and end 13 give four entries, 10 to
                // 13, while end 0 gives the single entry start. When end is positive but below
                // start the count is zero or negative, and an empty list is sent.
                var count = 1;
                if (end > 0) count = end - start + 1;

                for (int i = 0; i < count; i++)
                {
                    var param = new PlcStatusParameter();
                    param.Addr = addr;
                    // Entries are numbered consecutively from start; every entry shares the same
                    // address type.
                    param.PlcNumber = start + i;

                    paramList.Add(param);
                }

                // All entries go to the gateway in one request.
                PlcStatusXmlOutput xmlOutput = await repository.GetPlcStatusAsync(paramList);
                if (xmlOutput != null)
                {
                    output.StatusList = xmlOutput.PlcStatusList;
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }

        /// <summary>
        /// Set PLC Status 
        /// </summary>
        /// <param name="id">Device Id</param>
        /// <param name="input">Setting parameter list.</param>
        /// <returns>SetPlcStatusOutput</returns>
        public async Task<SetPlcStatusOutput> SetPLCStatus(int id, SetPlcStatusInput input)
        {
            // Writes PLC entries exactly as the caller lists them.
            SetPlcStatusOutput output = new SetPlcStatusOutput();
            try
            {
                List<MelraTixDevice> deviceList = this.WebAccess.DeviceList.OfType<MelraTixDevice>().ToList();
                MelraTixDevice device = deviceList.Find(x => x.Id == id);
                if (device == null) return output;

                var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

                // Success means the gateway returned a reply; the reply's contents are not
                // checked.
                SetPlcStatusXmlOutput xmlOutput = await repository.SetPlcStatusAsync(input.PlcStatusList);
                if (xmlOutput != null)
                {
                    output.Result = true;
                    output.SysMsg = "Success";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            return output;
        }
        #endregion API

        #region Private Method

        /// <summary>
        /// Rebuilds the device info of every MelraTix device saved for the named project and node,
        /// from text fields written by insertDeviceData. Device DeviceText1 holds "gateway
        /// IP:plug-in port" and DeviceText2 "connKey/writeKey", while DeviceA DeviceText1 holds
        /// "gateway IP:gateway port" and DeviceText2 "machine IP:machine port". Every entry is
        /// marked IsExist so that the import keeps its device row.
        /// </summary>
        private List<MelraTixDeviceInfo> getExistDeviceList(string projName, string nodeName)
        {
            var deviceList = new List<MelraTixDeviceInfo>();

            // 取出專案中所有 MelraTix Device Data
            var deviceVoList = new List<DeviceVo>();
            // Looks up devices by project and node names and by driver type, so devices of other
            // drivers on the node are not returned.
            this.bwCfgDao.GetDeviceDataListByName(projName, nodeName, CncType.MelraTix.ToString(), ref deviceVoList);

            // Declared outside the loop and overwritten for each device, so no value carries over
            // between devices.
            var sourceIpv4 = string.Empty;
            var sourcePort = 0;
            foreach (var deviceVo in deviceVoList)
            {
                DeviceAVo deviceAVo = new DeviceAVo();
                // The return value is ignored; with no DeviceA record the object keeps its initial
                // field values, and the Trim calls below depend on what those values are.
                this.bwCfgDao.GetDeviceAData(deviceVo.DeviceIdbw, ref deviceAVo);

                // Both device-row fields are trimmed before splitting, so stray spaces around the
                // stored text do not end up in the IP or the keys.
                var sourceArr = deviceVo.DeviceText1.Trim().Split(':');
                var pSourceArr = deviceVo.DeviceText2.ToString().Trim().Split('/');
                var dSourceArr = deviceAVo.DeviceText1.Trim().Split(':');
                var mSourceArr = deviceAVo.DeviceText2.Trim().Split(':');

                // 忽略 Device Data 資料存的是不完整的
                if (sourceArr.Length < 2 || pSourceArr.Length < 2) continue;

                // Only the port part of the device row is used, as PlugInPort; for "A:7001" the
                // plug-in port is 7001.
                sourceIpv4 = sourceArr[0];
                sourcePort = Parser.ParseInt(sourceArr[1]);
                var deviceInfo = new MelraTixDeviceInfo();
                // The gateway address is filled only when the text splits into exactly two parts;
                // any other shape leaves MelraTixIP and MelraTixPort at their defaults.
                if (dSourceArr.Length == 2)
                {
                    deviceInfo.MelraTixIP = dSourceArr[0];
                    deviceInfo.MelraTixPort = Parser.ParseInt(dSourceArr[1]);
                }
                deviceInfo.ConnKey = pSourceArr[0];
                deviceInfo.WriteKey = pSourceArr[1];
                deviceInfo.DeviceName = deviceVo.DeviceName;
                // DeviceText3 is the original machine name saved at import; GetDeviceOverview
                // matches live machines on it.
                deviceInfo.OriDeviceName = deviceAVo.DeviceText3;
                // The machine address is filled only for an exact two-part split, like the gateway
                // address.
                if (mSourceArr.Length == 2)
                {
                    deviceInfo.DeviceIP = mSourceArr[0];
                    deviceInfo.DevicePort = Parser.ParseInt(mSourceArr[1]);
                }
                deviceInfo.Manufacturer = deviceAVo.DeviceText4;
                deviceInfo.PlugInPort = sourcePort;
                // Marks the entry as already saved; Discovery's Union prefers it, and
                // addDeviceData keeps its device row.
                deviceInfo.IsExist = true;

                deviceList.Add(deviceInfo);
            }

            return deviceList;
        }

        /// <summary>
        /// Asks each gateway in the list for the machines connected to it and returns one info
        /// entry per machine, marked IsExist false. Failures are not caught here: an unparseable IP
        /// or an unreachable gateway throws out of this method and aborts the caller's discovery.
        /// </summary>
        private List<MelraTixDeviceInfo> getOnlineDeviceList(List<MelraTixInfo> melraTixInfoList)
        {
            var deviceList = new List<MelraTixDeviceInfo>();

            // Gateways are queried one after another, so total time grows with each slow or
            // unreachable gateway.
            foreach (var melraTixInfo in melraTixInfoList)
            {
                // 指定EQS IP
                var mascotIp = IPAddress.Parse(melraTixInfo.MelraTixIP);

                // 指定EQS Port
                var mascotPort = melraTixInfo.MelraTixPort;

                // The endpoint is used only for the TCP probe below; the repository opens its own
                // communication from the IP and port.
                var endPoint = new IPEndPoint(mascotIp, mascotPort);

                using (TcpClient tcp = new TcpClient())
                {
                    // Connect throws when nothing answers, so the Connected check below only
                    // matters when Connect returns without an exception.
                    tcp.Connect(endPoint);
                    if (tcp.Connected)
                    {
                        WebAccessCNC.Models.SKYConnIpPortXmlInput connIpPortXmlInput = new WebAccessCNC.Models.SKYConnIpPortXmlInput();
                        WebAccessCNC.Models.SKYConnIpPortXmlOutput connIpPortXmlOutput = new WebAccessCNC.Models.SKYConnIpPortXmlOutput();

                        WebAccessCNC.Services.Repository.MelraTixRepository melraTixRepository = new WebAccessCNC.Services.Repository.MelraTixRepository(melraTixInfo.MelraTixIP, melraTixInfo.MelraTixPort, melraTixInfo.ConnKey, melraTixInfo.WriteKey);
                        // The machine list request goes through the generic DoService call with a
                        // new, empty request object; the placeholder output created above is
                        // replaced by the reply.
                        connIpPortXmlOutput = melraTixRepository.DoService<WebAccessCNC.Models.SKYConnIpPortXmlOutput>(connIpPortXmlInput);
                        // A null reply adds nothing for this gateway and does not stop the loop.
                        if (connIpPortXmlOutput != null)
                        {
                            for (int i = 0; i < connIpPortXmlOutput.DeviceList.Count; i++)
                            {
                                var deviceInfo = new MelraTixDeviceInfo();
                                // Every machine inherits the gateway's address and keys, so later
                                // requests for it go through the same gateway.
                                deviceInfo.MelraTixIP = melraTixInfo.MelraTixIP;
                                deviceInfo.MelraTixPort = melraTixInfo.MelraTixPort;
                                deviceInfo.ConnKey = melraTixInfo.ConnKey;
                                deviceInfo.WriteKey = melraTixInfo.WriteKey;
                                // DeviceName and OriDeviceName both start as the machine name;
                                // OriDeviceName is stored as DeviceA.DeviceText3 and later used to
                                // match live machines.
                                deviceInfo.DeviceName = connIpPortXmlOutput.DeviceList[i].MachineName;
                                deviceInfo.OriDeviceName = connIpPortXmlOutput.DeviceList[i].MachineName;
                                deviceInfo.DeviceIP = connIpPortXmlOutput.DeviceList[i].IP;
                                deviceInfo.DevicePort = connIpPortXmlOutput.DeviceList[i].Port;
                                deviceInfo.Manufacturer = connIpPortXmlOutput.DeviceList[i].Manufacturer;
                                // PlugInPort is the gateway-side port for this machine;
                                // insertDeviceData stores it in the device row's address text.
                                deviceInfo.PlugInPort = connIpPortXmlOutput.DeviceList[i].PlugInPort;
                                // Marks the entry as newly found, so an import replaces any device
                                // row that has the same name on the comport.
                                deviceInfo.IsExist = false;
                                deviceList.Add(deviceInfo);
                            }
                        }
                    }
                    // Closes the probe connection; disposal at the end of the using block runs as
                    // well.
                    tcp.Close();
                }
            }

            return deviceList;
        }

        /// <summary>
        /// Inserts or reuses a TCP/IP comport for each gateway and then adds each device under it.
        /// Devices whose gateway IP matches a saved device reuse that device's comport; the others
        /// get a new comport whenever the gateway IP and port change from the previous device in
        /// sorted order.
        /// </summary>
        private void addComportData(int projId, int nodeId, List<MelraTixDeviceInfo> deviceInfoList)
        {
            this.logger.Info("[ImportDB] Insert Comport Start.");

            var comportNum = 0;
            var comportId = 0;
            List<DeviceVo> deviceVoList = new List<DeviceVo>();
            // Saved MelraTix devices of this project and node, used to find comports that already
            // serve a gateway.
            this.bwCfgDao.GetDeviceDataList(projId, nodeId, CncType.MelraTix.ToString(), ref deviceVoList);
            // Sorts the caller's list in place, which changes its order for the caller too. A new
            // comport is created only when the gateway key differs from the previous device's, so
            // devices of one gateway share a comport only when the comparer places them next to
            // each other.
            deviceInfoList.Sort(new MelraTixDeviceInfoComparer());
            var sourceIpecode = string.Empty;
            foreach (MelraTixDeviceInfo devInfo in deviceInfoList)
            {
                // 查詢 Device Data 是否已存在
                var deviceVo = deviceVoList.Find(item => item.DeviceText1.Trim().Split(':')[0] == devInfo.MelraTixIP);
                if (deviceVo != null)
                {
                    comportNum = deviceVo.ComportNbr;
                    comportId = deviceVo.ComportIdbw;
                }
                else
                {
                    // The gateway key is IP and gateway port; for example, gateway A on port 5000
                    // gives "A:5000". Devices with the same key in a row share the comport created
                    // for the first of them.
                    string newSourceIpecode = string.Format("{0}:{1}", devInfo.MelraTixIP, devInfo.MelraTixPort);
                    if (sourceIpecode != newSourceIpecode)
                    {
                        // Asks for a free comport number on this node before inserting.
                        comportNum = this.getValidCompotNum(nodeId);
                        ComportVo comportVo = new ComportVo();
                        comportVo.ProjIdbw = projId;
                        comportVo.ProjNodeIdbw = nodeId;
                        // A new comport is TCP/IP, described by the gateway IP, with a fixed
                        // timeout and a fixed PortData2 value.
                        comportVo.InterfaceName = "TCPIP";
                        comportVo.ComportNbr = comportNum;
                        comportVo.Description = devInfo.MelraTixIP;
                        comportVo.TimeOut = 10000;
                        comportVo.PortData2 = 1;
                        this.bwCfgDao.InsertComport(comportVo);

                        // Read back after the insert because the database assigns ComportIdbw; the
                        // number is the key for finding the row again.
                        this.bwCfgDao.GetComportData(nodeId, comportNum, ref comportVo);
                        comportId = comportVo.ComportIdbw;
                        // Remembered so that the next device with the same gateway key reuses this
                        // comport without another insert.
                        sourceIpecode = newSourceIpecode;
                    }
                }
                // comportNum starts at 0 and keeps its last value across iterations; a device is
                // added only while it is positive.
                if (comportNum > 0)
                {
                    this.addDeviceData(projId, nodeId, comportId, comportNum, devInfo);
                }
            }
            this.logger.Info("[ImportDB] Insert Comport End.");
        }

        /// <summary>
        /// Makes sure the device row exists under the comport and then rebuilds its blocks and
        /// tags. For a device already stored under this comport and name, old block configuration
        /// and tags are deleted first; the device row itself is replaced only when the info came
        /// from discovery, not from the saved list.
        /// </summary>
        private void addDeviceData(int projId, int nodeId, int comportId, int comportNum, MelraTixDeviceInfo info)
        {
            this.logger.Info("[ImportDB] Insert Device Start.");

            DeviceVo deviceVo = new DeviceVo();
            // The device is matched by comport id and device name, so one name under two comports
            // counts as two separate devices.
            bool isExist = this.bwCfgDao.GetDeviceData(comportId, info.DeviceName, ref deviceVo);
            if (!isExist)
            {
                this.insertDeviceData(projId, nodeId, comportId, comportNum, info, ref deviceVo);
            }
            else
            {
                // Block configuration is read first because the tag deletions below need each
                // block's tag name and block type name.
                List<BlockCfgVo> blockCfgVoList = new List<BlockCfgVo>();
                this.bwCfgDao.GetBlockCfgData(nodeId, deviceVo.DeviceIdbw, ref blockCfgVoList);
                for (int i = 0; i < blockCfgVoList.Count; i++)
                {
                    BlockCfgVo blockCfgVo = blockCfgVoList[i];
                    // Deletes block configuration and the tags and parameter rows tied to each
                    // block, so the blocks and tags added below do not pile up on top of old ones.
                    this.bwCfgDao.DeleteBlockCfg(nodeId, deviceVo.DeviceIdbw);
                    this.bwCfgDao.DeleteTagByTagName(nodeId, deviceVo.DeviceIdbw, blockCfgVo.TagName);
                    this.bwCfgDao.DeleteTAnalogByParaName(nodeId, deviceVo.DeviceIdbw, blockCfgVo.BlockTypeName);
                    this.bwCfgDao.DeleteTDiscreteByParaName(nodeId, deviceVo.DeviceIdbw, blockCfgVo.BlockTypeName);
                    this.bwCfgDao.DeleteTTextByParaName(nodeId, deviceVo.DeviceIdbw, blockCfgVo.BlockTypeName);
                }

                // Saved devices keep their device and DeviceA rows. Newly discovered ones that
                // share a name with a stored row are deleted and inserted again, which takes in
                // the discovered addresses.
                if (!info.IsExist)
                {
                    this.bwCfgDao.DeleteDevice(deviceVo.ProjNodeIdbw, deviceVo.DeviceIdbw);
                    this.bwCfgDao.DeleteDeviceA(deviceVo.DeviceIdbw);
                    this.insertDeviceData(projId, nodeId, comportId, comportNum, info, ref deviceVo);
                }
            }

            // Blocks and tags are added only when the device row has a positive id, which means
            // the insert or lookup found a row.
            if (deviceVo.DeviceIdbw > 0)
            {
                string driverTypeForTag = string.Empty;
                // The manufacturer string selects the block type name used to pick block and tag
                // templates. Two manufacturer strings share one block type name, and a
                // manufacturer that matches no case leaves the name empty.
                switch (info.Manufacturer)
                {
                    case "ZENRONEX":
                        driverTypeForTag = "ZENRONEX";
                        break;
                    case "VELVITRA":
                        driverTypeForTag = "HEID";
                        break;
                    case "MITSUBISHI":
                        driverTypeForTag = "MIT";
                        break;
                    case "MITSUBISHI-EZ":
                        driverTypeForTag = "MIT";
                        break;
                    case "SIEMENS-OPC":
                        driverTypeForTag = "SIEMENS";
                        break;
                }

                // Blocks are added before tags, with the same block type name and device name.
                this.addBlocksData(projId, nodeId, comportId, deviceVo.DeviceIdbw, deviceVo.DeviceName, driverTypeForTag);
                this.addTagsData(nodeId, comportId, deviceVo.DeviceIdbw, driverTypeForTag, deviceVo.DeviceName);
            }

            this.logger.Info("[ImportDB] Insert Device End.");
        }

        private void addTagsData(int nodeId, int comportId, int deviceId, string blockTypeName, string equipName)
        {
            this.logger.Info("[ImportDB] Insert Tags Start.");

            // The driver type is the same for all three template lookups; only the block type name
            // differs between devices.
            var driverType = CncType.MelraTix.ToString();

            // Insert Analog Tag Data 
            List<AnalogVo> analogVoList = new List<AnalogVo>();
            bwCfgDao.GetParaAnalog(driverType, blockTypeName, ref analogVoList);
            foreach (var item in analogVoList)
            {
                TAnalogVo vo = new TAnalogVo();
                vo.ProjNodeIdbw = nodeId;
                // Tag names combine the device name and the parameter name, so the same parameter
                // on two devices yields two distinct tags.
                vo.TagName = string.Format("{0}:{1}", equipName, item.ParaName);
                vo.Description = item.Description;
                vo.ScanType = item.ScanType;
                // ParaName on the tag stores the block type name, which is what the block deletion
                // path in addDeviceData matches on.
                vo.ParaName = blockTypeName;
                vo.DeviceIdbw = deviceId;
                vo.Address = item.Address;
                vo.ConversionCode = item.ConversionCode;
                vo.StartBit = item.StartBit;
                vo.Length = item.Length;
                vo.SignalReverse = item.SignalReverse;
                vo.ScalingType = item.ScalingType;
                vo.ScalingFactor1 = item.ScalingFactor1;
                vo.ScalingFactor2 = item.ScalingFactor2;
                // Data logging is turned on only for analog parameters whose names start with
                // "SerLd" or equal "SpinLoad"; every other analog tag is created with logging off.
                vo.Datalog = item.ParaName.StartsWith("SerLd") || item.ParaName == "SpinLoad" ? true : false;
                vo.DataLogDB = 0;
                vo.ChangeLog = false;
                vo.ReadOnly = item.ReadOnly;
                vo.KeepPrevVal = false;
                vo.Value = item.Value;
                vo.SecurityArea = 0;
                vo.SecurityLevel = 0;
                // Span and output limits are stored as text in the template and parsed to doubles
                // through Parser.ParseDouble.
                vo.SpanHigh = Parser.ParseDouble(item.SpanHigh);
                vo.SpanLow = Parser.ParseDouble(item.SpanLow);
                vo.OutputHigh = Parser.ParseDouble(item.OutputHigh);
                vo.OutputLow = Parser.ParseDouble(item.OutputLow);
                vo.EngUnit = item.EngUnit;
                vo.IntDspFmt = item.IntDspFmt;
                vo.FraDspFmt = item.FraDspFmt;
                vo.ReservedInt1 = item.ReservedInt1;
                vo.ReservedInt2 = item.ReservedInt2;
                vo.ReservedText1 = item.ReservedText1;
                vo.ReservedText2 = item.ReservedText2;
                vo.ArrayItemNumber = item.ArrayItemNumber;
                // Each tag is inserted on its own; an exception stops the remaining tags and
                // propagates up to ImportDB's catch.
                bwCfgDao.InsertTAnalog(vo);
            }

            // Insert Discrete Tag Data 
            List<DiscreteVo> discreteVoList = new List<DiscreteVo>();
            bwCfgDao.GetParaDiscrete(driverType, blockTypeName, ref discreteVoList);
            foreach (var item in discreteVoList)
            {
                TDiscreteVo vo = new TDiscreteVo();
                vo.ProjNodeIdbw = nodeId;
                // Discrete tags use the same naming rule as analog tags.
                vo.TagName = string.Format("{0}:{1}", equipName, item.ParaName);
                vo.Description = item.Description;
                vo.ScanType = item.ScanType;
                vo.ParaName = blockTypeName;
                vo.DeviceIdbw = deviceId;
                vo.Address = item.Address;
                vo.ConversionCode = item.ConversionCode;
                vo.StartBit = item.StartBit;
                vo.Length = item.Length;
                vo.SignalReverse = item.SignalReverse;
                // Only the IsAlarm and IsMsg discrete parameters are logged.
                vo.Datalog = item.ParaName == "IsAlarm" || item.ParaName == "IsMsg" ? true : false;
                vo.DataLogDB = 0;
                vo.ChangeLog = false;
                vo.ReadOnly = item.ReadOnly;
                vo.KeepPrevVal = false;
                // The template value is converted to int; a value that cannot be converted throws
                // and aborts the rest of the import.
                vo.Value = Convert.ToInt32(item.Value);
                vo.SecurityArea = 0;
                vo.SecurityLevel = 0;
                // All eight state labels are copied from the template as they are.
                vo.State_0 = item.State_0;
                vo.State_1 = item.State_1;
                vo.State_2 = item.State_2;
                vo.State_3 = item.State_3;
                vo.State_4 = item.State_4;
                vo.State_5 = item.State_5;
                vo.State_6 = item.State_6;
                vo.State_7 = item.State_7;
                vo.ReservedInt1 = item.ReservedInt1;
                vo.ReservedInt2 = item.ReservedInt2;
                vo.ReservedText1 = item.ReservedText1;
                vo.ReservedText2 = item.ReservedText2;
                vo.ArrayItemNumber = item.ArrayItemNumber;
                bwCfgDao.InsertTDiscrete(vo);
            }

            // Insert Text Tag Data 
            List<TextVo> textVoList = new List<TextVo>();
            bwCfgDao.GetParaText(driverType, blockTypeName, ref textVoList);
            foreach (var item in textVoList)
            {
                TTextVo vo = new TTextVo();
                vo.ProjNodeIdbw = nodeId;
                // Text tags use the same naming rule; they have no logging flag and carry a text
                // length instead.
                vo.TagName = string.Format("{0}:{1}", equipName, item.ParaName);
                vo.Description = item.Description;
                vo.ScanType = item.ScanType;
                vo.ParaName = blockTypeName;
                vo.DeviceIdbw = deviceId;
                vo.Address = item.Address;
                vo.ConversionCode = item.ConversionCode;
                vo.TextLen = item.TextLen;
                vo.ChangeLog = false;
                vo.ReadOnly = item.ReadOnly;
                vo.KeepPrevVal = false;
                vo.Value = item.Value;
                vo.SecurityArea = 0;
                vo.SecurityLevel = 0;
                vo.ReservedInt1 = item.ReservedInt1;
                vo.ReservedInt2 = item.ReservedInt2;
                vo.ReservedText1 = item.ReservedText1;
                vo.ReservedText2 = item.ReservedText2;
                vo.ArrayItemNumber = item.ArrayItemNumber;
                // Inserted one by one, like the other tag kinds.
                bwCfgDao.InsertTText(vo);
            }

            this.logger.Info("[ImportDB] Insert Tags End.");
        }

        /// <summary>
        /// Writes a device row and its DeviceA row, and fills deviceVo with the stored row so the
        /// caller can use its id. The two rows carry the address text that getExistDeviceList and
        /// GetDeviceOverview parse later.
        /// </summary>
        private void insertDeviceData(int projId, int nodeId, int comportId, int comportNum, MelraTixDeviceInfo info, ref DeviceVo deviceVo)
        {
            // A unit number is taken from the comport before the row is built; both rows get the
            // same value.
            var unitNum = this.getUnitNumber(projId, nodeId, comportId, comportNum);

            deviceVo.ProjIdbw = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw = comportId;
            deviceVo.DeviceName = info.DeviceName;
            deviceVo.ComportNbr = comportNum;
            deviceVo.Description = info.DeviceName;
            deviceVo.UnitNumber = unitNum;
            deviceVo.DeviceType = CncType.MelraTix.ToString();
            // Holds the gateway IP with the machine's plug-in port, for example "A:7001";
            // GetDeviceOverview splits this text to get the address that page requests are sent
            // to.
            deviceVo.DeviceText1 = string.Format("{0}:{1}", info.MelraTixIP, info.PlugInPort);
            // The keys are joined with '/' and split on the same character when read back.
            deviceVo.DeviceText2 = string.Format("{0}/{1}", info.ConnKey, info.WriteKey);
            this.bwCfgDao.InsertDevice(deviceVo);

            // Read back by comport and name to get the id the database assigned; the ref object is
            // overwritten with the stored row.
            this.bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);
            // The DeviceA row is written only when the read-back found the device.
            if (deviceVo.DeviceIdbw > 0)
            {
                DeviceAVo deviceAVo = new DeviceAVo();
                deviceAVo.ProjNodeIdbw = nodeId;
                deviceAVo.ComportIdbw = comportId;
                deviceAVo.DeviceIdbw = deviceVo.DeviceIdbw;
                deviceAVo.ComportNbr = comportNum;
                deviceAVo.UnitNumber = unitNum;
                // DeviceA keeps the gateway's own IP and port, used by getExistDeviceList as
                // MelraTixIP and MelraTixPort.
                deviceAVo.DeviceText1 = string.Format("{0}:{1}", info.MelraTixIP, info.MelraTixPort);
                // The machine's own IP and port, stored so that a later discovery can rebuild
                // DeviceIP and DevicePort.
                deviceAVo.DeviceText2 = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
                // The original machine name, used later to match live machines even after the
                // device row's name changes.
                deviceAVo.DeviceText3 = info.OriDeviceName;
                deviceAVo.DeviceText4 = info.Manufacturer;
                this.bwCfgDao.InsertDeviceA(deviceAVo);
            }
        }

        /// <summary>
        /// Builds the offset table: column titles from one query and rows from another. There is no
        /// try block, so request failures propagate to the calling page or export method.
        /// </summary>
        private async Task<OffsetDataOutput> getOffsetDataAsync(MelraTixDevice device)
        {
            OffsetDataOutput output = new OffsetDataOutput();

            var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

            OffsetTitleXmlOutput titleOutput = await repository.GetOffsetTitleAsync();
            if (titleOutput != null)
            {
                // Titles are sized and filled from the title reply; a null reply leaves Title at
                // the output's default.
                output.Title = new string[titleOutput.TitleList.Count];
                for (int i = 0; i < titleOutput.TitleList.Count; i++)
                {
                    output.Title[i] = titleOutput.TitleList[i].Title;
                }
            }

            OffsetAllXmlOutput offsetOutput = await repository.GetOffsetDataAsync();
            if (offsetOutput != null)
            {
                // One row per offset entry; each row's values come from its dictionary in that
                // dictionary's value enumeration order.
                output.OffsetData = new double[offsetOutput.OffsetDataList.Count][];
                for (int i = 0; i < offsetOutput.OffsetDataList.Count; i++)
                {
                    Dictionary<string, double> dict = offsetOutput.OffsetDataList[i];
                    output.OffsetData[i] = dict.Values.ToArray<double>();
                }
            }

            return output;
        }

        private async Task<WorkCoordDataOutput> getWorkCoordDataAsync(MelraTixDevice device)
        {
            // Builds the work coordinate table. Column titles are the axis names from the position
            // query, since no separate title query is made.
            WorkCoordDataOutput output = new WorkCoordDataOutput();

            var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

            PositionXmlOutput positionOutput = await repository.GetPositionAsync();
            if (positionOutput != null)
            {
                output.Title = new string[positionOutput.PosDataList.Count];
                for (int i = 0; i < positionOutput.PosDataList.Count; i++)
                {
                    output.Title[i] = positionOutput.PosDataList[i].AxisName;
                }
            }

            WorkCoordAllXmlOutput workCoordOutput = await repository.GetWorkCoordDataAsync();
            if (workCoordOutput != null)
            {
                // Coordinate system names come straight from the reply, one per row.
                output.CoordName = workCoordOutput.CoordNameList.ToArray();

                // Each row is one coordinate system's values taken from its dictionary.
                output.WorkCoord = new double[workCoordOutput.WorkDataList.Count][];
                for (int i = 0; i < workCoordOutput.WorkDataList.Count; i++)
                {
                    Dictionary<string, double> dict = workCoordOutput.WorkDataList[i];
                    output.WorkCoord[i] = dict.Values.ToArray<double>();
                }
            }

            return output;
        }

        private async Task<ToolDataOutput> getToolDataAsync(MelraTixDevice device)
        {
            // Builds the tool table from a title query and a data query; exceptions propagate to
            // the caller.
            ToolDataOutput output = new ToolDataOutput();

            var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

            ToolTitleXmlOutput titleOutput = await repository.GetToolTitleAsync();
            if (titleOutput != null)
            {
                output.Title = new string[titleOutput.TitleList.Count];
                for (int i = 0; i < titleOutput.TitleList.Count; i++)
                {
                    output.Title[i] = titleOutput.TitleList[i].Title;
                }
            }

            ToolDataXmlOutput toolOutput = await repository.GetToolDataAsync();
            if (toolOutput != null)
            {
                // Tool rows are kept as strings, unlike the numeric offset rows.
                output.ToolData = new string[toolOutput.ToolDataList.Count][];
                for (int i = 0; i < toolOutput.ToolDataList.Count; i++)
                {
                    Dictionary<string, string> dict = toolOutput.ToolDataList[i];
                    output.ToolData[i] = dict.Values.ToArray<string>();
                }
            }

            return output;
        }

        private async Task<PocketDataOutput> getPocketDataAsync(MelraTixDevice device)
        {
            // Builds the pocket table the same way as the tool table, through the pocket queries.
            PocketDataOutput output = new PocketDataOutput();

            var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

            PocketTitleXmlOutput titleOutput = await repository.GetPocketTitleAsync();
            if (titleOutput != null)
            {
                output.Title = new string[titleOutput.TitleList.Count];
                for (int i = 0; i < titleOutput.TitleList.Count; i++)
                {
                    output.Title[i] = titleOutput.TitleList[i].Title;
                }
            }

            PocketDataXmlOutput toolOutput = await repository.GetPocketDataAsync();
            if (toolOutput != null)
            {
                // One string row per pocket entry, with values in dictionary order.
                output.PocketData = new string[toolOutput.PocketDataList.Count][];
                for (int i = 0; i < toolOutput.PocketDataList.Count; i++)
                {
                    Dictionary<string, string> dict = toolOutput.PocketDataList[i];
                    output.PocketData[i] = dict.Values.ToArray<string>();
                }
            }

            return output;
        }


        private async Task<PresetDataOutput> getPresetDataAsync(MelraTixDevice device, string name)
        {
            // Builds one named preset's table; the same name selects the titles and the rows.
            PresetDataOutput output = new PresetDataOutput();

            var repository = new MelraTixRepository(device.IP, device.Port, device.ConnKey, device.WriteKey);

            PresetTitleXmlOutput titleOutput = await repository.GetPresetTitleAsync(name);
            if (titleOutput != null)
            {
                // Titles are copied from the reply's list into an array.
                output.Title = titleOutput.PresetTitle.ToArray<string>();
            }

            PresetDataXmlOutput presetOutput = await repository.GetPresetDataAsync(name);
            if (presetOutput != null)
            {
                // One string row per preset entry.
                output.PresetData = new string[presetOutput.PresetDataList.Count][];
                for (int i = 0; i < presetOutput.PresetDataList.Count; i++)
                {
                    Dictionary<string, string> dict = presetOutput.PresetDataList[i];
                    output.PresetData[i] = dict.Values.ToArray<string>();
                }
            }

            return output;
        }

        /// <summary>
        /// Exports for a project and node go under an "export" folder inside the node path; the
        /// callers add a folder per device name.
        /// </summary>
        private string getExportDirPath(string projName, string nodeName)
        {
            string nodePath = BaseServices.getScadaNodePath(projName, nodeName);
            return Path.Combine(nodePath, "export");
        }

        /// <summary>
        /// Programs for a project and node live under a "pgm" folder inside the node path; callers
        /// add a folder per device name.
        /// </summary>
        private string getProgramDirPath(string projName, string nodeName)
        {
            string nodePath = BaseServices.getScadaNodePath(projName, nodeName);
            return Path.Combine(nodePath, "pgm");
        }

        /// <summary>
        /// Throws UnauthorizedAccessException unless path resolves to the device's own program
        /// folder or something inside it. Both paths are made absolute and given a trailing
        /// separator before a case-insensitive prefix test. For example,
        /// ".../pgm/Lathe1/../Lathe2/a.nc" resolves to ".../pgm/Lathe2/a.nc/" and fails, and
        /// ".../pgm/Lathe10/x" fails because it does not start with ".../pgm/Lathe1/".
        /// </summary>
        private void checkInProgramDir(MelraTixDevice device, string path)
        {
            // The trailing separator on the root keeps a sibling folder whose name begins with the
            // device name from passing; TrimEnd first avoids a doubled separator.
            string root = Path.GetFullPath(Path.Combine(this.getProgramDirPath(WebAccess.ProjName, WebAccess.NodeName), device.Name)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // A relative path is resolved by GetFullPath against the process's current directory,
            // and ".." segments are resolved before the comparison.
            if (!(Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("The file is outside of the folder.");
        }


        #endregion
    }

}
