/*
 * Creates OkumamDeviceInfo objects from discovered device details and saves each one through
 * bwCfgDao as a device row and a DeviceA row. Both constructors set the device type and block name
 * to "OKUMAM" and attach the two private methods to the CustomCreateDeviceInfo and
 * CustomInsertDeviceInfo delegates from BaseServices. Machine and Ver2 come from an OkumaInfo
 * input and end up in DeviceData1 and DeviceData2. After the device insert, the id is read back by
 * comport id and name, and it is needed before the DeviceA row can be written.
 */
using DatabaseManager;
using NLog;
using System.Collections.Concurrent;
using WebAccessCNC.Services.Interface;
using WebAccessSDK;
using WebAccessCNC.Models;
using Newtonsoft.Json.Linq;

namespace WebAccessCNC.Services
{
    public class OkumamServices :BaseServices,  IServices
    {
        /// <summary>
        /// Same setup as the constructor below, without handing a BwCfgDao to the base class.
        /// </summary>
        public OkumamServices()
        {
            BaseDeviceType = "OKUMAM";
            BaseBlockName = "OKUMAM";
            CustomCreateDeviceInfo = myCreateDeviceInfo;
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }
        public OkumamServices(BwCfgDao bwCfgDao):base(bwCfgDao)
        {
            BaseDeviceType = "OKUMAM";
            BaseBlockName = "OKUMAM";
            CustomCreateDeviceInfo = myCreateDeviceInfo;
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }

        #region
        /// <summary>
        /// A non-OkumaInfo input still yields a device object with name, IP, port and IsConflict
        /// set. Machine and Ver2 stay at their defaults, and the only trace is the logged error.
        /// </summary>
        private BaseDeviceInfo myCreateDeviceInfo(bool beConflict, BaseInfo info)
        {
            OkumamDeviceInfo deviceInfo = new OkumamDeviceInfo
            {
                DeviceName = info.DeviceName,
                DeviceIP = info.IP,
                DevicePort = info.Port,
                IsExist = false,
                IsConflict = beConflict
            };
            OkumaInfo okumaInfo = info as OkumaInfo;
            if (okumaInfo != null)
            {
                deviceInfo.Machine = okumaInfo.Machine;
                deviceInfo.Ver2 = okumaInfo.Ver2;
            }
            else
            {
                logger.Error("cannot case BaseInfo to OkumaInfo");
            }

            return deviceInfo;
        }

        private DeviceVo myInsertDeviceInfo(int projId, int nodeId, int comportId, int comportNum, BaseDeviceInfo info, DeviceVo deviceVo)
        {
            // Returns the incoming deviceVo untouched, with no insert, when info is not an
            // OkumamDeviceInfo.
            OkumamDeviceInfo deviceInfo = info as OkumamDeviceInfo;
            if (deviceInfo == null)
            {
                logger.Error("cannot case BaseDeviceInfo to OkumamDeviceInfo");
                return deviceVo;
            }

            // Shared by both inserted records, so it is fetched before either is built.
            int unitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);
            deviceVo.ProjIdbw = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw = comportId;
            deviceVo.DeviceName = info.DeviceName;
            deviceVo.ComportNbr = comportNum;
            deviceVo.Description = info.DeviceName;
            deviceVo.UnitNumber = unitNumber;
            deviceVo.DeviceType = BaseDeviceType;
            deviceVo.DeviceData1 = deviceInfo.Machine;
            deviceVo.DeviceData2 = deviceInfo.Ver2;
            deviceVo.DeviceText1 = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
            deviceVo.DeviceText2 = "";

            //Step. 2 增加device
            bwCfgDao.InsertDevice(deviceVo);
            //Step. 3 取出device的id，進行DeviceA新增
            bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);
            // Only a positive id read back by GetDeviceData leads to a DeviceA row; otherwise only
            // the device row exists.
            if (deviceVo.DeviceIdbw > 0)
            {
                DeviceAVo dvoA = new DeviceAVo();
                dvoA.ProjNodeIdbw = nodeId;
                dvoA.ComportIdbw = comportId;
                dvoA.DeviceIdbw = deviceVo.DeviceIdbw;
                dvoA.ComportNbr = comportNum;
                dvoA.UnitNumber = unitNumber;
                // Uses the same "ip:port" value as the device row, with the other three text
                // fields left empty.
                dvoA.DeviceText1 = string.Format("{0}:{1}", info.DeviceIP, info.DevicePort);
                dvoA.DeviceText2 = "";
                dvoA.DeviceText3 = "";
                dvoA.DeviceText4 = "";
                bwCfgDao.InsertDeviceA(dvoA);
            }
            return deviceVo;
        }

        #endregion
    }
}
