/*
 * Reads, writes and exports CNC parameter tables over HTTP: tool offsets, work coordinates,
 * macros, tool data, Siemens tool edges, pockets and presets. For most tables one route template
 * serves both verbs, with GET reading and POST writing, plus a separate export POST. Each action
 * forwards its route values and body to the injected services. Reads and exports are mostly
 * awaited, while writes run synchronously.
 */
using System.Threading.Tasks;
using System.Web.Http;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class ParameterController : BaseApiController
    {
        public ParameterController(IServices services) : base(services)
        {
        }

        [HttpGet]
        [Route("api/parameter/offset/{id}")]
        public async Task<OffsetDataOutput> GetToolOffsetData(int id) {
            return await services.GetToolOffsetData(id);
        }
        /// <summary>
        /// This uses the same template as the GET above, so the HTTP verb alone decides whether the
        /// offset table is read or written.
        /// </summary>
        [HttpPost]
        [Route("api/parameter/offset/{id}")]
        public SetOffsetOutput SetToolOffsetData(int id, [FromBody] SetOffsetInput input) {
            return services.SetToolOffsetData(id, input);
        }
        [HttpPost]
        [Route("api/parameter/offset/export/{id}")]
        public async Task<BaseAPIOutput> ExportToolOffset(int id) {
            return await services.ExportToolOffset(id);
        }

        [HttpGet]
        [Route("api/parameter/workcoord/{id}")]
        public async Task<WorkCoordDataOutput> GetWorkCoordData(int id) {
            return await services.GetWorkCoordData(id);
        }
        [HttpPost]
        [Route("api/parameter/workcoord/{id}")]
        public SetWorkCoordSingleOutput SetWorkCoordData(int id, [FromBody] SetWorkCoordSingleInput input) {
            return services.SetWorkCoordData(id, input);
        }
        [HttpPost]
        [Route("api/parameter/workcoord/export/{id}")]
        public async Task<BaseAPIOutput> ExportWorkCoord(int id) {
            return await services.ExportWorkCoord(id);
        }

        /// <summary>
        /// Macro reads and exports are synchronous, unlike the other tables, so the request thread
        /// waits on the service.
        /// </summary>
        [HttpGet]
        [Route("api/parameter/macro/{id}")]
        public MacroDataOutput GetMacroData(int id) {
            return services.GetMacroData(id);
        }
        [HttpPost]
        [Route("api/parameter/macro/{id}")]
        public SetMacroOutput SetMacroData(int id, [FromBody] SetMacroInput input) {
            return services.SetMacroData(id, input);
        }
        [HttpPost]
        [Route("api/parameter/macro/export/{id}")]
        public BaseAPIOutput ExportMacro(int id) {
            return services.ExportMacro(id);
        }

        [HttpGet]
        [Route("api/parameter/tool/{id}")]
        public async Task<ToolDataOutput> GetToolData(int id) {
            return await services.GetToolData(id);
        }
        [HttpPost]
        [Route("api/parameter/tool/{id}")]
        public SetToolDataOutput SetToolData(int id, [FromBody] SetToolDataInput input) {
            return services.SetToolData(id, input);
        }
        [HttpPost]
        [Route("api/parameter/tool/export/{id}")]
        public async Task<BaseAPIOutput> ExportTool(int id) {
            return await services.ExportTool(id);
        }

        [HttpGet]
        [Route("api/parameter/tool-siemens/{id}")]
        public async Task<ToolDataSiemensOutput> GetToolDataSiemens(int id) {
            return await services.GetToolDataSiemens(id);
        }
        /// <summary>
        /// The extra {no} segment separates this from the tool list route, and the value is passed
        /// to the service as a string rather than parsed as a number.
        /// </summary>
        [HttpGet]
        [Route("api/parameter/tool-siemens/{id}/{no}")]
        public async Task<ToolEdgeParameterSiemensOutput> GetToolEdgeParameterSiemens(int id, string no) {
            return await services.GetToolEdgeParameterSiemens(id, no);
        }

        /// <summary>
        /// Exports the parameters of one tool edge, with tool and edge both taken from the URL as
        /// strings.
        /// </summary>
        [HttpPost]
        [Route("api/parameter/tool-siemens/export/{id}/{tool}/{edge}")]
        public async Task<BaseAPIOutput> ExportToolEdgeParameterSiemens(int id, string tool, string edge) {
            return await services.ExportToolEdgeParameterSiemens(id, tool, edge);
        }

        [HttpGet]
        [Route("api/parameter/pocket/{id}")]
        public async Task<PocketDataOutput> GetPocketData(int id) {
            return await services.GetPocketData(id);
        }
        /// <summary>
        /// Shares the name SetToolData with the tool write but takes a SetPocketDataInput, so the
        /// argument type picks the overload on the services, and the route separates the two over
        /// HTTP.
        /// </summary>
        [HttpPost]
        [Route("api/parameter/pocket/{id}")]
        public SetPocketDataOutput SetToolData(int id, [FromBody] SetPocketDataInput input) {
            return services.SetToolData(id, input);
        }
        [HttpPost]
        [Route("api/parameter/pocket/export/{id}")]
        public async Task<BaseAPIOutput> ExportPocket(int id) {
            return await services.ExportPocket(id);
        }

        /// <summary>
        /// The preset name comes from the query string while id stays in the path, for example
        /// api/parameter/preset/3?name=A gives id 3 and name A.
        /// </summary>
        [HttpGet]
        [Route("api/parameter/preset/{id}")]
        public async Task<PresetDataOutput> GetPresetData(int id, [FromUri] string name) {
            return await services.GetPresetData(id, name);
        }
        [HttpPost]
        [Route("api/parameter/preset/{id}")]
        public SetPresetDataOutput SetPresetData(int id, [FromBody] SetPresetDataInput input) {
            return services.SetPresetData(id, input);
        }
        /// <summary>
        /// The export also reads name from the query string and passes it with id to the service.
        /// </summary>
        [HttpPost]
        [Route("api/parameter/preset/export/{id}")]
        public async Task<BaseAPIOutput> ExportPreset(int id, [FromUri] string name) {
            return await services.ExportPreset(id, name);
        }
    }
}
