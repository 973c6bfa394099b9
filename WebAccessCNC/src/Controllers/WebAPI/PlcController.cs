/*
 * Reads and writes a machine's PLC data: the version, an address lookup, a status range, and a
 * POST that sets status from a body model. Each action awaits the injected services.
 */
using System.Threading.Tasks;
using System.Web.Http;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class PlcController : BaseApiController
    {
        public PlcController(IServices services) : base(services)
        {
        }

        [HttpGet]
        [Route("api/plc/version/{id}")]
        public async Task<PlcVerOutput> GetPLCVersion(int id) {
            return await services.GetPLCVersion(id);
        }

        /// <summary>
        /// The action is named GetPLCAddr, but the service method it calls is GetPLCAddress.
        /// </summary>
        [HttpGet]
        [Route("api/plc/addr/{id}/{addr}")]
        public async Task<PlcAddrOutput> GetPLCAddr(int id, string addr) {
            return await services.GetPLCAddress(id, addr);
        }

        /// <summary>
        /// The addr, start and end values all come from the path, so api/plc/status/1/X/0/7 gives
        /// id 1, addr X, start 0 and end 7.
        /// </summary>
        [HttpGet]
        [Route("api/plc/status/{id}/{addr}/{start}/{end}")]
        public async Task<PlcStatusOutput> GetPLCStatus(int id, string addr, int start, int end) {
            return await services.GetPLCStatus(id, addr, start, end);
        }
        [HttpPost]
        [Route("api/plc/status/{id}")]
        public async Task<SetPlcStatusOutput> SetPLCStatus(int id, [FromBody] SetPlcStatusInput input) {
            return await services.SetPLCStatus(id, input);
        }
    }
}
