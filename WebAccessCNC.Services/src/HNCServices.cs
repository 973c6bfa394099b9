/*
 * Specializes the base service for the "hncsdk" device type by giving it two callbacks: one builds
 * an HNCDeviceInfo from a BaseInfo, the other writes a device row and a companion DeviceA row
 * through bwCfgDao. Both constructors set the same type name, block name and callbacks; the one
 * taking a BwCfgDao also passes it to the base class.
 */
using NLog;
using DatabaseManager;
using System.Web;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Services
{
    public class HNCServices : BaseServices, IServices
    {
        public HNCServices() : base()
        {
            base.BaseDeviceType = "hncsdk";
            base.BaseBlockName = "hncsdk";
            base.CustomCreateDeviceInfo = myCreateDeviceInfo;
            base.CustomInsertDeviceInfo = myInsertDeviceInfo;
        }

        public HNCServices(BwCfgDao bwCfgDao) : base(bwCfgDao)
        {
            base.BaseDeviceType = "hncsdk";
            base.BaseBlockName = "hncsdk";
            base.CustomCreateDeviceInfo = myCreateDeviceInfo;
            base.CustomInsertDeviceInfo = myInsertDeviceInfo;
        }

        /// <summary>
        /// If info is not an HNCInfo, the result keeps name, IP and port but leaves the machine IP
        /// and port at their defaults and only logs an error. IsExist always starts false.
        /// </summary>
        BaseDeviceInfo myCreateDeviceInfo(bool beConflict, BaseInfo info)
        {
            HNCDeviceInfo deviceInfo = new HNCDeviceInfo();
            deviceInfo.DeviceName = info.DeviceName;
            deviceInfo.DeviceIP = info.IP;
            deviceInfo.DevicePort = info.Port;
            deviceInfo.IsExist = false;
            deviceInfo.IsConflict = beConflict;

            HNCInfo testinfo = info as HNCInfo;
            if (testinfo != null)
            {
                deviceInfo.MachineIP = testinfo.MachineIP;
                deviceInfo.MachinePort = testinfo.MachinePort;
            }
            else
            {
                logger.Error("cannot case BaseInfo to HNCInfo");
            }
            return deviceInfo;
        }

        /// <summary>
        /// If info is not an HNCDeviceInfo, the caller's deviceVo comes back unchanged and nothing
        /// is written.
        /// </summary>
        DeviceVo myInsertDeviceInfo(int projId, int nodeId, int comportId, int comportNum, BaseDeviceInfo info, DeviceVo deviceVo)
        {
            HNCDeviceInfo testinfo = info as HNCDeviceInfo;
            if (testinfo == null)
            {
                logger.Error("cannot case BaseDeviceInfo to HNCDeviceInfo");
                return deviceVo;
            }
            // The unit number is computed once so the device row and the DeviceA row share it.
            int unitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);

            deviceVo.ProjIdbw     = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw  = comportId;
            deviceVo.DeviceName   = info.DeviceName;
            deviceVo.ComportNbr   = comportNum;
            deviceVo.Description  = info.DeviceName;
            deviceVo.UnitNumber   = unitNumber;
            deviceVo.DeviceType   = BaseDeviceType;

            deviceVo.DeviceData1  = testinfo.MachinePort;
            // For example, DeviceIP "host" and DevicePort 9000 give "host:9000".
            deviceVo.DeviceText1  = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
            deviceVo.DeviceText2  = testinfo.MachineIP;

            bwCfgDao.InsertDevice(deviceVo);
            // Reads the new row back by comport and device name so that DeviceIdbw is filled in.
            bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);

            // The DeviceA row is written only when that read-back gave a positive id.
            if (deviceVo.DeviceIdbw > 0)
            {
                DeviceAVo deviceAVo = new DeviceAVo();
                deviceAVo.ProjNodeIdbw = nodeId;
                deviceAVo.ComportIdbw  = comportId;
                deviceAVo.DeviceIdbw   = deviceVo.DeviceIdbw;
                deviceAVo.ComportNbr   = comportNum;
                deviceAVo.UnitNumber   = unitNumber;

                deviceAVo.DeviceText1  = "";
                deviceAVo.DeviceText2  = "";
                deviceAVo.DeviceText3  = "";
                deviceAVo.DeviceText4  = "";

                bwCfgDao.InsertDeviceA(deviceAVo);
            }
            return deviceVo;
        }
    }
}
