/*
 * Registers a Calleno device in the configuration store through the base service class. Both
 * constructors set the device-type and block-name roots to the same value and hand the base class
 * myInsertDeviceInfo as its device-insert routine. That routine fills a DeviceVo, inserts it,
 * reads it back to learn its assigned id, and only then writes the companion DeviceAVo row.
 */
using DatabaseManager;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;
using WebAccessSDK;

namespace WebAccessCNC.Services
{
    /// <summary>
    /// Calleno CNC通訊的服務。
    /// </summary>
    public class CallenoServices : BaseServices, IServices
    {
        public CallenoServices()
        {
            BaseDeviceType = "CallenoUA"; //設定通訊形態名稱的根源
            BaseBlockName = "CallenoUA";//設定內存區塊名稱的根源
            // Both constructors must make this assignment; otherwise the base class has no
            // Calleno-specific insert routine.
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }

        /// <summary>
        /// Same setup as the parameterless constructor, except the data-access object is handed to
        /// the base constructor.
        /// </summary>
        public CallenoServices(BwCfgDao bwCfgDao)
            : base(bwCfgDao)
        {
            BaseDeviceType = "CallenoUA"; //設定通訊形態名稱的根源
            BaseBlockName = "CallenoUA";//設定內存區塊名稱的根源
            CustomInsertDeviceInfo = myInsertDeviceInfo;
        }

        /// <summary>
        /// Copies the project, node and comport ids and the device name into deviceVo, then
        /// persists it. The returned object is the same instance, now carrying the database id.
        /// </summary>
        private DeviceVo myInsertDeviceInfo(int projId, int nodeId, int comportId, int comportNum, BaseDeviceInfo info, DeviceVo deviceVo)
        {
            int unitNumber = getUnitNumber(projId, nodeId, comportId, comportNum);
            deviceVo.ProjIdbw = projId;
            deviceVo.ProjNodeIdbw = nodeId;
            deviceVo.ComportIdbw = comportId;
            deviceVo.DeviceName = info.DeviceName;
            deviceVo.ComportNbr = comportNum;
            deviceVo.Description = info.DeviceName;
            deviceVo.UnitNumber = unitNumber;
            deviceVo.DeviceType = BaseDeviceType;
            deviceVo.DeviceData4 = 0; // 0 - ANSI/ASC  2 - UTF-8 , 3 - BIG5 , 4 - EUC-JP
            deviceVo.DeviceText1 = $"{info.DeviceIP}:{info.DevicePort}";
            deviceVo.DeviceText2 = "<username>/<password>/WaCert.pfx/";

            bwCfgDao.InsertDevice(deviceVo);
            // The insert does not fill DeviceIdbw here, so the row is read back by comport id and
            // device name to get it.
            bwCfgDao.GetDeviceData(comportId, deviceVo.DeviceName, ref deviceVo);
            // The DeviceA row references DeviceIdbw, so it is written only when the read-back
            // found a positive id.
            if (deviceVo.DeviceIdbw > 0)
            {
                DeviceAVo deviceAVo = new DeviceAVo();
                deviceAVo.ProjNodeIdbw = nodeId;
                deviceAVo.ComportIdbw = comportId;
                deviceAVo.DeviceIdbw = deviceVo.DeviceIdbw;
                deviceAVo.ComportNbr = comportNum;
                deviceAVo.UnitNumber = unitNumber;
                deviceAVo.DeviceText1 = $"{info.DeviceIP}:{info.DevicePort}";
                deviceAVo.DeviceText2 = "";
                deviceAVo.DeviceText3 = "";
                deviceAVo.DeviceText4 = "";
                bwCfgDao.InsertDeviceA(deviceAVo);
            }
            return deviceVo;
        }
    }
}
