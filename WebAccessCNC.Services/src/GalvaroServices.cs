/*
 * Specializes BaseServices for one device family by fixing its device type and block name in both
 * constructors.
 */
using DatabaseManager;
using WebAccessCNC.Services.Interface;
using WebAccessCNC.Models;
using WebAccessSDK;

namespace WebAccessCNC.Services
{
    public class GalvaroServices : BaseServices, IServices
    {
        public GalvaroServices() : base()
        {
            BaseDeviceType = "GALVARO";
            BaseBlockName = "Galvaro";
        }

        /// <summary>
        /// These assignments run after the base constructor, so that constructor still sees the
        /// base values of the type and block name.
        /// </summary>
        public GalvaroServices(BwCfgDao bwCfgDao) : base(bwCfgDao)
        {
            BaseDeviceType = "GALVARO";
            BaseBlockName = "Galvaro";
        }
    }
}
