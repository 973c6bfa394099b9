/*
 * Sets up the Haas device service by giving the shared base class its device type and block name;
 * it supplies no custom create or insert routines.
 */
namespace WebAccessCNC.Services
{
    using DatabaseManager;
    using Interface;
    using Models;
    using Newtonsoft.Json;

    public class HaasServices : BaseServices, IServices
    {
        public HaasServices() : base()
        {
            BaseDeviceType = "Haas";
            BaseBlockName = "HAAS";
        }

        public HaasServices(BwCfgDao bwCfgDao) : base(bwCfgDao)
        {
            BaseDeviceType = "Haas";
            BaseBlockName = "HAAS";
        }
    }
}
