/*
 * Serves machine information readings over GET: status bar, position, G-codes, other codes, feed
 * and spindle, times, part data and combined views. Most actions pass the route id to the injected
 * services and await the result. The heid variants create a MelraTixServices instead and copy in
 * the injected services' WebAccess before calling it. This lets them reuse the session's WebAccess
 * object set up by the base constructor.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class InfoController : BaseApiController
    {
        public InfoController(IServices services) : base(services)
        {
        }

        [HttpGet]
        [Route("api/info/statusbar/{id}")]
        public async Task<StatusBarOutput> GetStatusBarData(int id) {
            return await services.GetStatusBarData(id);
        }

        /// <summary>
        /// This overload is reached by the route without an id segment and returns a
        /// StatusBarListOutput instead of a single status bar.
        /// </summary>
        [HttpGet]
        [Route("api/info/statusbar")]
        public async Task<StatusBarListOutput> GetStatusBarData() {
            return await services.GetStatusBarData();
        }

        [HttpGet]
        [Route("api/info/all/{id}")]
        public async Task<AllInfoOutput> GetAllInfoData(int id) {
            return await services.GetAllInfoData(id);
        }
        [HttpGet]
        [Route("api/info/allheid/{id}")]
        public async Task<AllHeidInfoOutput> GetAllHeidInfoData(int id) {
            // The local is named service rather than services, so the field stays reachable
            // without this. WebAccess is copied so the new instance works with the session's
            // value.
            Services.MelraTixServices service = new Services.MelraTixServices(); service.WebAccess = services.WebAccess;
            return await service.GetAllHeidInfoData(id);
        }

        [HttpGet]
        [Route("api/info/normal/{id}")]
        public async Task<NormalOutput> GetNormalData(int id) {
            return await services.GetNormalData(id);
        }

        /// <summary>
        /// The request URL comes from the Route template, and ActionName only renames the action.
        /// </summary>
        [HttpGet]
        [ActionName("status")]
        [Route("api/info/status/{id}")]
        public async Task<StatusOutput> GetStatusData(int id) {
            return await services.GetStatusData(id);
        }

        [HttpGet]
        [Route("api/info/position/{id}")]
        public async Task<PositionOutput> GetPositionData(int id) {
            return await services.GetPositionData(id);
        }

        [HttpGet]
        [Route("api/info/gcode/{id}")]
        public async Task<GCodeOutput> GetGCodeData(int id) {
            return await services.GetGCodeData(id);
        }

        [HttpGet]
        [Route("api/info/othercode/{id}")]
        public async Task<OtherCodeOutput> GetOtherCodeData(int id) {
            return await services.GetOtherCodeData(id);
        }

        [HttpGet]
        [Route("api/info/feedspindle/{id}")]
        public async Task<FeedSpindleOutput> GetFeedSpindleData(int id) {
            return await services.GetFeedSpindleData(id);
        }

        [HttpGet]
        [Route("api/info/time/{id}")]
        public async Task<TimeOutput> GetTimeData(int id) {
            return await services.GetTimeData(id);
        }
        [HttpGet]
        [Route("api/info/timeheid/{id}")]
        public async Task<TimeHeidOutput> GetTimeHeidData(int id) {
            Services.MelraTixServices service = new Services.MelraTixServices(); service.WebAccess = services.WebAccess;
            return await service.GetTimeHeidData(id);
        }
        [HttpGet]
        [Route("api/info/part/{id}")]
        public async Task<PartOutput> GetPartData(int id) {
            return await services.GetPartData(id);
        }
    }
}
