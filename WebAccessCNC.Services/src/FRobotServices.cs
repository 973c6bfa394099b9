/*
 * Builds and stores FRobot devices on top of the shared base service. The creation routine turns
 * generic connection info into an FRobotDeviceInfo that carries three refresh settings. The insert
 * routine writes that object as a device row, reads the row back to learn its database id, and
 * then adds a matching DeviceA row.
 */
using DatabaseManager;

namespace WebAccessCNC.Services
{
    using Models;
    using Interface;
    using Newtonsoft.Json;

    public class FRobotServices : BaseServices, IServices
    {
        public FRobotServices() : base()
        {
            BaseDeviceType = "FRobot";
            BaseBlockName = "FRobot";

            // Both constructors hand the same two FRobot-specific routines to the base class, so
            // the creation and insertion steps are the same whichever constructor is used.
            CustomInsertDeviceInfo = myInsertDeviceInfo;
            CustomCreateDeviceInfo = myCreateDeviceInfo;
        }

        public FRobotServices(BwCfgDao bwCfgDao) : base(bwCfgDao)
        {
            BaseDeviceType = "FRobot";
            BaseBlockName = "FRobot";

            CustomInsertDeviceInfo = myInsertDeviceInfo;
            CustomCreateDeviceInfo = myCreateDeviceInfo;
        }

        private BaseDeviceInfo myCreateDeviceInfo(
            bool beConflict,
            BaseInfo info
        )
        {
            var output = new FRobotDeviceInfo
            {
                DeviceName = info.DeviceName,
                DeviceIP = info.IP,
                DevicePort = info.Port,

                IsExist = false,
                IsConflict = beConflict,
            };

            // Refresh settings are copied only when the input really is an FRobotInfo. Any other
            // BaseInfo still yields a device object, with an error logged and the refresh fields
            // left at their defaults.
            if (info is FRobotInfo frobotInfo)
            {
                output.IORefresh = frobotInfo.IORefresh;
                output.Table1Refresh = frobotInfo.Table1Refresh;
                output.Table2Refresh = frobotInfo.Table2Refresh;
            }
            else
            {
                logger.Error("cannot case baseinfo to frobotinfo");
            }

            return output;
        }

        private DeviceVo myInsertDeviceInfo(
            int projId,
            int nodeId,
            int comportId,
            int comportNum,
            BaseDeviceInfo info,
            DeviceVo deviceVo
        )
        {
            // Any object that is not an FRobotDeviceInfo is only logged: deviceVo is returned
            // untouched and nothing is written.
            if (!(info is FRobotDeviceInfo frobotInfo))
            {
                logger.Error("cannot case basedeviceinfo to frobotdeviceinfo");
            }
            else
            {
                var unitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);

                deviceVo.ProjIdbw = projId;
                deviceVo.ProjNodeIdbw = nodeId;
                deviceVo.ComportIdbw = comportId;
                deviceVo.DeviceName = info.DeviceName;

                deviceVo.ComportNbr = comportNum;

                deviceVo.Description = info.DeviceName;
                deviceVo.UnitNumber = unitNumber;
                deviceVo.DeviceType = BaseDeviceType;

                // The three refresh settings fill the generic data slots in this order: table 1,
                // table 2, then IO.
                deviceVo.DeviceData1 = frobotInfo.Table1Refresh;
                deviceVo.DeviceData2 = frobotInfo.Table2Refresh;
                deviceVo.DeviceData3 = frobotInfo.IORefresh;

                // The text slot holds the device IP followed by a fixed ":0"; the port from the
                // device info is not stored.
                deviceVo.DeviceText1 = $"{info.DeviceIP}:0";
                deviceVo.DeviceText2 = "";

                bwCfgDao.InsertDevice(deviceVo);
                // Reading the row back by comport id and device name fills in the id the database
                // assigned, which the companion row below needs.
                bwCfgDao.GetDeviceData(
                    comportId,
                    deviceVo.DeviceName,
                    ref deviceVo);

                // If no positive id came back, no DeviceA row is written and deviceVo is returned
                // as it stands.
                if (deviceVo.DeviceIdbw > 0)
                {
                    DeviceAVo deviceAVo = new DeviceAVo();

                    deviceAVo.ProjNodeIdbw = nodeId;
                    deviceAVo.ComportIdbw = comportId;
                    deviceAVo.DeviceIdbw = deviceVo.DeviceIdbw;

                    deviceAVo.ComportNbr = comportNum;
                    deviceAVo.UnitNumber = unitNumber;
                    // The companion row repeats the device row's location, unit number and IP
                    // text, and blanks its other text slots.
                    deviceAVo.DeviceText1 = $"{info.DeviceIP}:0";
                    deviceAVo.DeviceText2 = "";
                    deviceAVo.DeviceText3 = "";
                    deviceAVo.DeviceText4 = "";

                    bwCfgDao.InsertDeviceA(deviceAVo);
                }
            }
            return deviceVo;
        }
    }
}
