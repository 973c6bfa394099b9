/*
 * Manages a machine's maintenance records. A GET lists them, and three POST routes add, update and
 * delete entries, each binding its input model from the request body and passing it with the id to
 * the injected services.
 */
using System.Threading.Tasks;
using System.Web.Http;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class MaintainController : BaseApiController
    {
        public MaintainController(IServices services) : base(services)
        {
        }

        [HttpGet]
        [Route("api/maintain/{id}")]
        public async Task<MaintDataOutput> GetMaintData(int id) {
            return await services.GetMaintData(id);
        }

        /// <summary>
        /// The write actions are synchronous and return the services' output object directly, so
        /// the request waits until the call finishes.
        /// </summary>
        [HttpPost]
        [Route("api/maintain/add/{id}")]
        public AddMaintSingleOutput AddMaintData(int id, [FromBody] AddMaintSingleInput input) {
            return services.AddMaintData(id, input);
        }

        [HttpPost]
        [Route("api/maintain/update/{id}")]
        public SetMaintOutput SetMaintData(int id, [FromBody] SetMaintInput input) {
            return services.SetMaintData(id, input);
        }

        [HttpPost]
        [Route("api/maintain/delete/{id}")]
        public DelMaintSingleOutput DelMaintData(int id, [FromBody] DelMaintSingleInput input) {
            return services.DelMaintData(id, input);
        }
    }
}
