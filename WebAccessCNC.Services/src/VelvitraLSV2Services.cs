/*
 * Sets up the shared base service for LSV2 devices; both constructors assign the same device type
 * and block name.
 */
using DatabaseManager;
using Newtonsoft.Json;
using WebAccessCNC.Models;
using static DatabaseManager.Constant;

namespace WebAccessCNC.Services
{
    public class VelvitraLSV2Services : BaseServices, Interface.IServices
    {
        public VelvitraLSV2Services()
        {
            BaseDeviceType = "LSV2";
            BaseBlockName = "LSV2";
        }
        /// <summary>
        /// Hands the given BwCfgDao to the base constructor before the LSV2 values are set.
        /// </summary>
        public VelvitraLSV2Services(BwCfgDao bwCfgDao) : base(bwCfgDao)
        {
            BaseDeviceType = "LSV2";
            BaseBlockName = "LSV2";
        }
    }
}
