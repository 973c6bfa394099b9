/*
 * Configures the shared service base for "MitsuCNC" devices and plugs in two hooks: one turns
 * submitted info into a device-info object, the other writes that device to the configuration
 * database. Both constructors set identical values, so behavior does not depend on whether a
 * BwCfgDao is supplied. Insertion is a chain of calls: write the device row, read it back into the
 * same object, then add a second row keyed on its id.
 */
using DatabaseManager;
using WebAccessCNC.Models;
using static DatabaseManager.Constant;

namespace WebAccessCNC.Services
{
    public class MitsuCNCServices : BaseServices, Interface.IServices
    {
        public MitsuCNCServices()
        {
            BaseDeviceType = "MitsuCNC";
            BaseBlockName = "MitsuCNC";
            // The hooks are assigned as delegates, so the base class decides when they run.
            CustomCreateDeviceInfo = myCreateDeviceInfo;
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }
        public MitsuCNCServices(BwCfgDao bwCfgDao) : base(bwCfgDao)
        {
            BaseDeviceType = "MitsuCNC";
            BaseBlockName = "MitsuCNC";
            CustomCreateDeviceInfo = myCreateDeviceInfo;
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }

        private BaseDeviceInfo myCreateDeviceInfo(bool beConflict, BaseInfo info)
        {

            MitsuCNCDeviceInfo deviceInfo = new MitsuCNCDeviceInfo()
            {
                DeviceName = info.DeviceName,
                DeviceIP = info.IP,
                DevicePort = info.Port,
                IsExist = false,
                IsConflict = beConflict
            };
            // MachineType and ScanTime exist only on the subtype; a plain BaseInfo still yields a
            // result, just without them.
            MitsuCNCInfo mitsuCNCInfo = info as MitsuCNCInfo;
            if(mitsuCNCInfo!=null)
            {
                deviceInfo.MachineType = mitsuCNCInfo.MachineType;
                deviceInfo.ScanTime = mitsuCNCInfo.ScanTime;
            }
            else
            {
                logger.Error("cannot case BaseInfo to MitsuCNCInfo");
            }

            return deviceInfo;
        }

        private DatabaseManager.DeviceVo myInsertDeviceInfo(int projId, int nodeId, int comportId, int comportNum, BaseDeviceInfo info, DatabaseManager.DeviceVo deviceVo)
        {
            MitsuCNCDeviceInfo info2 = info as MitsuCNCDeviceInfo;

            // On a type mismatch nothing is written, and the caller gets deviceVo back unchanged.
            if(info2==null)
            {
                logger.Error("cannot case BaseDeviceInfo to MitsuCNCDeviceInfo");
                return deviceVo;
            }

            // Computed once so the device row and the DeviceA row share the same unit number.
            var UnitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);
            deviceVo.ProjIdbw = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw = comportId;
            deviceVo.DeviceName = info.DeviceName;
            deviceVo.ComportNbr = comportNum;
            deviceVo.Description = info.DeviceName;
            deviceVo.UnitNumber = UnitNumber;
            deviceVo.DeviceType = BaseDeviceType;
            deviceVo.DeviceData1 = info2.MachineType;
            deviceVo.DeviceData2 = info2.ScanTime;
            // Stored in "IP:port" form.
            deviceVo.DeviceText1 = $"{info.DeviceIP}:{info.DevicePort}";


            bwCfgDao.InsertDevice(deviceVo);

            // Reloads deviceVo by comport and name so that DeviceIdbw reflects the stored row.
            bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);

            // The DeviceA row is written only when a positive id came back, so no row points at a
            // missing device.
            if (deviceVo.DeviceIdbw > 0)
            {
                DeviceAVo deviceAVo = new DeviceAVo()
                {
                    ProjNodeIdbw = nodeId,
                    ComportIdbw = comportId,
                    DeviceIdbw = deviceVo.DeviceIdbw,
                    ComportNbr = comportNum,
                    UnitNumber = UnitNumber,
                    DeviceText1 = "",
                    DeviceText2 = "",
                    DeviceText3 = "",
                    DeviceText4 = ""

                };
                bwCfgDao.InsertDeviceA(deviceAVo);
            }


            return deviceVo;
        }
    }
}
