/*
 * Exposes a machine's alarm data over HTTP: current and historical alarm lists, plus an export of
 * the history. The standard routes pass the id to the injected services. The heid routes instead
 * build a new MelraTixServices, give it the injected services' WebAccess, and then call it. The
 * export is a synchronous POST that returns the service result directly.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class AlarmController : BaseApiController
    {
        public AlarmController(IServices services) : base(services)
        {
        }

        [HttpGet]
        [Route("api/alarm/current/{id}")]
        public async Task<CurrentAlarmOutput> GetCurrentAlarmData(int id) {
            return await services.GetCurrentAlarmData(id);
        }
        [HttpGet]
        [Route("api/alarm/current/heid/{id}")]
        public async Task<CurrentAlarmHeidOutput> GetCurrentAlarmHeidData(int id) {
            // The local variable named services hides the field, so this.services is needed to
            // copy the session's WebAccess into the new instance before the call.
            Services.MelraTixServices services = new Services.MelraTixServices(); services.WebAccess = this.services.WebAccess;
            return await services.GetCurrentAlarmHeidData(id);
        }

        [HttpGet]
        [Route("api/alarm/history/{id}")]
        public async Task<HistoryAlarmOutput> GetHistoryAlarmData(int id) {
            return await services.GetHistoryAlarmData(id);
        }
        [HttpGet]
        [Route("api/alarm/history/heid/{id}")]
        public async Task<HistoryAlarmHeidOutput> GetHistoryAlarmHeidData(int id) {
            Services.MelraTixServices services = new Services.MelraTixServices(); services.WebAccess = this.services.WebAccess;
            return await services.GetHistoryAlarmHeidData(id);
        }

        [HttpPost]
        [Route("api/alarm/history/export/{id}")]
        public BaseAPIOutput ExportHistoryAlarm(int id) {
            return services.ExportHistoryAlarm(id);
        }
    }
}
