/*
 * Sets up the shared base services for the "SinuUA" device type by giving it type and block names
 * and two callbacks: one builds a SinuUADeviceInfo from a BaseInfo, the other maps that info onto
 * a DeviceVo and stores it. The insert callback writes the device row, reads it back by comport
 * and name to learn its database id, and only then writes the companion DeviceAVo row.
 */
using WebAccessCNC.Services.Interface;
using WebAccessCNC.Models;
using DatabaseManager;

namespace WebAccessCNC.Services
{
    public class SinuUAServices : BaseServices, IServices
    {
        public SinuUAServices() : base()
        {
            BaseDeviceType = "SinuUA";
            BaseBlockName = "SinuUA";
            // Both constructors set the same four members; the second only passes a BwCfgDao to
            // the base.
            CustomCreateDeviceInfo = myCreateDeviceInfo;
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }

        public SinuUAServices(BwCfgDao bwCfgDao) : base(bwCfgDao)
        {
            BaseDeviceType = "SinuUA";
            BaseBlockName = "SinuUA";
            CustomCreateDeviceInfo = myCreateDeviceInfo;
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }

        private BaseDeviceInfo myCreateDeviceInfo(bool beConflict, BaseInfo info)
        {
            var deviceInfo = new SinuUADeviceInfo()
            {
                DeviceName = info.DeviceName,
                DeviceIP = info.IP,
                DevicePort = info.Port,
                IsExist = false,
                IsConflict = beConflict
            };

            // A non-SinuUAInfo input still yields a device info, with security and connection
            // fields left at their defaults.
            if (info is SinuUAInfo inf)
            {
                deviceInfo.Auth = inf.Auth;
                deviceInfo.ChannelNo = inf.ChannelNo;
                deviceInfo.ConStr = inf.ConStr;
                deviceInfo.SecMode = inf.SecMode;
                deviceInfo.SecPolicy = inf.SecPolicy;
            }
            else
            {
                logger.Error("cannot case BaseInfo to SinuUAInfo");
            }
            return deviceInfo;
        }

        private DeviceVo myInsertDeviceInfo(int projId, int nodeId, int comportId, int comportNum, BaseDeviceInfo info, DeviceVo deviceVo)
        {
            if (info is SinuUADeviceInfo deviceInfo)
            {
                // Computed once so the device row and the DeviceAVo row share the same unit
                // number.
                var unitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);

                deviceVo.ProjIdbw = projId;
                deviceVo.ProjNodeIdbw = nodeId;
                deviceVo.ComportIdbw = comportId;
                deviceVo.DeviceName = info.DeviceName;
                deviceVo.ComportNbr = comportNum;
                deviceVo.Description = info.DeviceName;
                deviceVo.UnitNumber = unitNumber;
                deviceVo.DeviceType = BaseDeviceType;

                // The generic data slots hold security policy, mode, auth and channel in that
                // order.
                deviceVo.DeviceData1 = deviceInfo.SecPolicy;
                deviceVo.DeviceData2 = deviceInfo.SecMode;
                deviceVo.DeviceData3 = deviceInfo.Auth;
                deviceVo.DeviceData4 = deviceInfo.ChannelNo;

                deviceVo.DeviceText1 = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
                deviceVo.DeviceText2 = deviceInfo.ConStr;

                bwCfgDao.InsertDevice(deviceVo);
                // Reloading fills DeviceIdbw; the DeviceAVo row is written only when that id is
                // positive.
                bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);
                if (deviceVo.DeviceIdbw > 0)
                {
                    var deviceA = new DeviceAVo();
                    deviceA.ProjNodeIdbw = nodeId;
                    deviceA.ComportIdbw = comportId;
                    deviceA.DeviceIdbw = deviceVo.DeviceIdbw;
                    deviceA.ComportNbr = comportNum;
                    deviceA.UnitNumber = unitNumber;
                    deviceA.DeviceText1 = "";
                    deviceA.DeviceText2 = "";
                    deviceA.DeviceText3 = "";
                    deviceA.DeviceText4 = "";
                    bwCfgDao.InsertDeviceA(deviceA);
                }
            }
            else
            {
                // On a type mismatch nothing is written and deviceVo comes back unchanged.
                logger.Error("cannot case BaseDeviceInfo to SinuUADeviceInfo");
            }
            return deviceVo;
        }
    }
}
