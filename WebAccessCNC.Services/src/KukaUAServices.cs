/*
 * Configures the shared BaseServices device flow for KukaUA devices by setting the device type and
 * block name and by plugging in two hooks. myCreateDeviceInfo turns a BaseInfo into a
 * KukaUADeviceInfo that carries the connection string, and myInsertDeviceInfo writes that object
 * through bwCfgDao as a device row plus a matching device_a row. The insert hook depends on the
 * create hook's output type, because it stops early unless it receives a KukaUADeviceInfo. The
 * IServices members come after these hooks.
 */
using DatabaseManager;
using System;
using WebAccessCNC.Models;

namespace WebAccessCNC.Services
{
    public class KukaUAServices : BaseServices, Interface.IServices
    {
        /// <summary>
        /// Both constructors set the same two names and hooks, so a change to one must be repeated
        /// in the other.
        /// </summary>
        public KukaUAServices() : base()
        {
            // The insert hook copies BaseDeviceType into deviceVo.DeviceType, so this string is
            // what gets stored as the device type of every inserted row.
            BaseDeviceType = "KukaUA";
            BaseBlockName = "KukaUA";
            // These are method-group delegates bound to this instance, so the hooks can use its
            // logger, bwCfgDao and BaseDeviceType.
            CustomCreateDeviceInfo = myCreateDeviceInfo;
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }
        /// <summary>
        /// Passes a BwCfgDao to the base constructor, while the other constructor calls base() with
        /// no arguments.
        /// </summary>
        public KukaUAServices(BwCfgDao bwCfgDao) : base(bwCfgDao)
        {
            BaseDeviceType = "KukaUA";
            BaseBlockName = "KukaUA";
            CustomCreateDeviceInfo = myCreateDeviceInfo;
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }

        /// <summary>
        /// Builds the per-device record. Name, IP and port are copied from info, IsExist always
        /// starts as false, and IsConflict is whatever the caller passes. A null info throws when
        /// the initializer reads info.DeviceName, before the type check runs.
        /// </summary>
        private BaseDeviceInfo myCreateDeviceInfo(bool beConflict, BaseInfo info)
        {
            KukaUADeviceInfo deviceInfo = new KukaUADeviceInfo
            {
                DeviceName = info.DeviceName,
                DeviceIP = info.IP,
                DevicePort = info.Port,
                IsExist = false,
                IsConflict = beConflict
            };
            // The as cast yields null instead of throwing when info is a BaseInfo of another kind,
            // which leads to the logged branch.
            KukaUAInfo kukaUAInfo = info as KukaUAInfo;
            if (kukaUAInfo != null)
            {
                // ConStr is copied only here. On the else path the returned object keeps ConStr at
                // its default, and the insert hook later writes that value into DeviceText2.
                deviceInfo.ConStr = kukaUAInfo.ConStr;
            }
            else
            {
                logger.Error("cannot case BaseInfo to KukaUAInfo");
            }
            // A device info object is returned on both paths, so a type mismatch only shows up in
            // the log.
            return deviceInfo;
        }

        /// <summary>
        /// Writes one device through bwCfgDao in three steps: insert the device row, read it back
        /// to learn its id, then insert the device_a row that points to that id. These steps must
        /// stay in this order because the device_a row needs DeviceIdbw from the read-back.
        /// </summary>
        private DeviceVo myInsertDeviceInfo(int projId, int nodeId, int comportId, int comportNum
            , BaseDeviceInfo info, DeviceVo deviceVo)
        {
            // The hook accepts only a KukaUADeviceInfo, which is the type myCreateDeviceInfo
            // produces.
            KukaUADeviceInfo deviceInfo = info as KukaUADeviceInfo;
            if (deviceInfo == null)
            {
                logger.Error("cannot case BaseDeviceInfo to KukaUADeviceInfo");
                // On a type mismatch nothing is written, and the caller gets deviceVo back
                // unchanged.
                return deviceVo;
            }
            // The unit number is computed once and reused for the device row and the device_a row,
            // so both rows carry the same value.
            int nUnitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);
            //add device
            deviceVo.ProjIdbw = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw = comportId;
            // The device name is also the key that GetDeviceData uses below to find the new row,
            // and it is copied into Description as well.
            deviceVo.DeviceName = info.DeviceName;
            deviceVo.ComportNbr = comportNum;
            deviceVo.Description = info.DeviceName;
            deviceVo.UnitNumber = nUnitNumber;
            // BaseDeviceType was set to "KukaUA" by the constructors.
            deviceVo.DeviceType = BaseDeviceType;
            deviceVo.DeviceData1 = 0;
            deviceVo.DeviceData2 = 0;
            deviceVo.DeviceData3 = 1;
            deviceVo.DeviceData4 = 0;
            deviceVo.DeviceText1 = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
            // Holds the connection string from myCreateDeviceInfo, which keeps its default if that
            // hook could not cast its input.
            deviceVo.DeviceText2 = deviceInfo.ConStr;
            // The id is not read from this insert call. It is fetched by the lookup that follows.
            bwCfgDao.InsertDevice(deviceVo);
            //get insert device_id
            bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);
            //add device_a
            if (deviceVo.DeviceIdbw > 0)
            {
                // The device_a row is created only when the lookup produced a positive id. It
                // copies node, comport, id, comport number and unit number, and all four text
                // fields are set to empty strings.
                DeviceAVo aVo = new DeviceAVo
                {
                    ProjNodeIdbw = nodeId,
                    ComportIdbw = comportId,
                    DeviceIdbw = deviceVo.DeviceIdbw,
                    ComportNbr = comportNum,
                    UnitNumber = nUnitNumber,
                    DeviceText1 = "",
                    DeviceText2 = "",
                    DeviceText3 = "",
                    DeviceText4 = ""
                };
                // If DeviceIdbw was zero or negative this insert is skipped, and deviceVo is still
                // returned with its device row written.
                bwCfgDao.InsertDeviceA(aVo);
            }
            // The returned deviceVo includes whatever GetDeviceData filled in through ref,
            // including DeviceIdbw.
            return deviceVo;
        }

        // 要求function
        public WebAccess WebAccess { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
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

    }
}
