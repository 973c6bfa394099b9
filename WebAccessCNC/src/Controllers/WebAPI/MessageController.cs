/*
 * Exposes machine messages: current and history lists by GET, awaited from the injected services,
 * and a POST that exports the message history.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class MessageController : BaseApiController
    {
        public MessageController(IServices services) : base(services)
        {
        }

        [HttpGet]
        [Route("api/message/current/{id}")]
        public async Task<CurrentMessageOutput> GetCurrentMessageData(int id) {
            return await services.GetCurrentMessageData(id);
        }

        [HttpGet]
        [Route("api/message/history/{id}")]
        public async Task<HistoryMessageOutput> GetHistoryMessageData(int id) {
            return await services.GetHistoryMessageData(id);
        }

        /// <summary>
        /// The export takes no body, and only the route id is passed to the service.
        /// </summary>
        [HttpPost]
        [Route("api/message/history/export/{id}")]
        public BaseAPIOutput ExportHistoryMessage(int id) {
            return services.ExportHistoryMessage(id);
        }
    }
}
