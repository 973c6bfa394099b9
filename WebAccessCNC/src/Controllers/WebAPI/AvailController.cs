/*
 * Returns machine utilization figures. GetUtilToday is a GET by id, and GetUtilSingle is a POST
 * that also binds a UtilSingleInput from the request body. Both await the injected services.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class AvailController : BaseApiController
    {
        public AvailController(IServices services) : base(services)
        {
        }

        [HttpGet]
        [Route("api/avail/today/{id}")]
        public async Task<UtilTodayOutput> GetUtilToday(int id)
        {
            return await services.GetUtilToday(id);
        }
        [HttpPost]
        [Route("api/avail/single/{id}")]
        public async Task<UtilSingleOutput> GetUtilSingle(int id, [FromBody] UtilSingleInput input)
        {
            return await services.GetUtilSingle(id, input);
        }
    }
}
