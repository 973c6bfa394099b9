/*
 * Provides the S840D counterpart of the Siemens device setup. Both constructors tag the service
 * with "S840D" as device type and block name and hook in the two private helpers below.
 * myCreateDeviceInfo maps connection input onto an S840D device record, taking TSAP and Backup
 * from Siemens-specific input. myInsertDeviceInfo must run after that: it stores the record via
 * bwCfgDao, re-reads it for its assigned id, and uses that id to add the linked DeviceAVo row.
 */
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using NLog;

using DatabaseManager;

using WebAccessCNC.Models;
using WebAccessSDK;

namespace WebAccessCNC.Services
{
    /// <summary>
    /// Siemens !!!!!!!
    /// </summary>
    public partial class SiemensS840DServices : BaseServices, Interface.IServices
    {
        public SiemensS840DServices()
        {
            BaseDeviceType = "S840D";
            BaseBlockName = "S840D";

            CustomCreateDeviceInfo = myCreateDeviceInfo;
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }
        #region Constructors
        /// <summary>
        /// Differs from the parameterless constructor only in handing bwCfgDao to the base class;
        /// names and hooks are identical.
        /// </summary>
        public SiemensS840DServices(BwCfgDao bwCfgDao)
            : base(bwCfgDao)
        {
            BaseDeviceType = "S840D";
            BaseBlockName = "S840D";

            CustomCreateDeviceInfo = myCreateDeviceInfo;
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }
        #endregion

        #region Helper functions related to NC Cfg 設定與初始化
        /// <summary>
        /// 【 CNC Specific懶人API】
        /// </summary>
        private BaseDeviceInfo myCreateDeviceInfo(bool beConflict, BaseInfo info)
        {
            SiemensS840DDeviceInfo device =
                new SiemensS840DDeviceInfo()
                {
                    DeviceName = info.DeviceName,
                    DeviceIP = info.IP,
                    DevicePort = info.Port,
                    IsExist = false,
                    IsConflict = beConflict,
                };

            // When the input is not a SiemensInfo, the returned device lacks TSAP and Backup, and
            // the mismatch is only logged.
            var siemens = info as SiemensInfo;
            if (siemens != null)
            {
                device.TSAP = siemens.TSAP;
                device.Backup = siemens.Backup;
            }
            else
            {
                logger.Error("cannot case BaseInfo to SiemensInfo");
            }

            return device;
        }

        /// <summary>
        /// 【 CNC Specific懶人API】
        /// </summary>
        private DeviceVo myInsertDeviceInfo(int projId, int nodeId, int comportId, int comportNum, BaseDeviceInfo info, DeviceVo deviceVo)
        {
            // Returning deviceVo untouched on a type mismatch means no database row is created for
            // this device.
            var device = info as SiemensS840DDeviceInfo;
            if (device == null)
            {
                logger.Error("cannot case BaseDeviceInfo to SiemensS840DDeviceInfo");
                return deviceVo;
            }

            var unitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);

            deviceVo.ProjIdbw = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw = comportId;
            deviceVo.DeviceName = info.DeviceName;
            deviceVo.ComportNbr = comportNum;
            deviceVo.Description = info.DeviceName;
            deviceVo.UnitNumber = unitNumber;
            deviceVo.DeviceType = BaseDeviceType;
            deviceVo.DeviceData1 = device.Backup;
            // Connection address goes into DeviceText1 as "ip:port", for example port 102 gives
            // "a.b.c.d:102". DeviceText2 holds the TSAP and DeviceData1 the Backup value.
            deviceVo.DeviceText1 = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
            deviceVo.DeviceText2 = device.TSAP;
            bwCfgDao.InsertDevice(deviceVo);

            // after add device, we need to get the device id from database to update the local copy
            bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);
            // Without a positive id there is no row to link to, so the DeviceAVo insert is
            // skipped.
            if (deviceVo.DeviceIdbw > 0)
            {
                DeviceAVo da = new DeviceAVo();

                da.ProjNodeIdbw = nodeId;
                da.ComportIdbw = comportId;
                da.DeviceIdbw = deviceVo.DeviceIdbw;
                da.ComportNbr = comportNum;
                da.UnitNumber = unitNumber;
                da.DeviceText1 = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
                // Only the address text is carried over; the remaining text fields are stored as
                // empty strings.
                da.DeviceText2 = "";
                da.DeviceText3 = "";
                da.DeviceText4 = "";

                bwCfgDao.InsertDeviceA(da);
            }

            return deviceVo;
        }
        #endregion
    }
}
