/*
 * Serves spindle and servo readings for a machine by GET, each awaiting the matching call on the
 * injected services with the route id.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class ServoController : BaseApiController
    {
        public ServoController(IServices services) : base(services)
        {
        }

        [HttpGet]
        [Route("api/servo/spindle/{id}")]
        public async Task<SpindleDataOutput> GetSpindleData(int id) {
            return await services.GetSpindleData(id);
        }

        [HttpGet]
        [Route("api/servo/server/{id}")]
        public async Task<ServoDataOutput> GetServoData(int id) {
            return await services.GetServoData(id);
        }
    }
}
