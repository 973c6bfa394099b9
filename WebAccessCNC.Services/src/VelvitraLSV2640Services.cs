/*
 * Configures the shared service base for "LSV2_640" devices by setting only the device type and
 * block name, assigning no custom create or insert hooks.
 */
using DatabaseManager;
using Newtonsoft.Json;
using WebAccessCNC.Models;
using static DatabaseManager.Constant;

namespace WebAccessCNC.Services
{
    public class VelvitraLSV2640Services : BaseServices, Interface.IServices
    {
        public VelvitraLSV2640Services()
        {
            BaseDeviceType = "LSV2_640";
            BaseBlockName = "LSV2_640";
        }
        public VelvitraLSV2640Services(BwCfgDao bwCfgDao) : base(bwCfgDao)
        {
            BaseDeviceType = "LSV2_640";
            BaseBlockName = "LSV2_640";
        }
    }
}
