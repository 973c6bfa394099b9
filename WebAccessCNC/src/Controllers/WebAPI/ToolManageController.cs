/*
 * Manages a machine's tool list. A GET returns it, and POST routes add, update and delete single
 * tools using body models, forwarding them with the id to the injected services.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class ToolManageController : BaseApiController
    {
        public ToolManageController(IServices services) : base(services)
        {
        }

        [HttpGet]
        [Route("api/toolmanage/{id}")]
        public async Task<ToolManageDataOutput> GetToolsData(int id)
        {
            return await services.GetToolsData(id);
        }

        [HttpPost]
        [Route("api/toolmanage/add/{id}")]
        public AddToolSingleOutput AddToolData(int id, [FromBody]AddToolSingleInput input) {
            return services.AddToolData(id, input);
        }

        /// <summary>
        /// Calls SetToolData with a SetToolManageInput; the same service method name also accepts
        /// the tool and pocket inputs from ParameterController, and the argument type picks the
        /// overload.
        /// </summary>
        [HttpPost]
        [Route("api/toolmanage/update/{id}")]
        public SetToolManageOutput SetToolData(int id, [FromBody]SetToolManageInput input) {
            return services.SetToolData(id, input);
        }

        [HttpPost]
        [Route("api/toolmanage/delete/{id}")]
        public DelToolSingleOutput DelToolData(int id, [FromBody]DelToolSingleInput input) {
            return services.DelToolData(id, input);
        }
    }
}
