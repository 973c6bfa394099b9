/*
 * Lists, downloads, deletes, uploads, reads and updates a machine's NC program files. Each action
 * is a POST whose route carries a source or destination string and the machine id, with the
 * details in a body model. The values are passed unchanged to the injected services, and the
 * results are returned synchronously.
 */
using System.Web.Http;
using WebAccessCNC.Models;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class ProgramController : BaseApiController
    {
        public ProgramController(IServices services) : base(services)
        {
        }

        [HttpPost]
        [Route("api/program/{source}/{id}")]
        public BaseAPIOutput GetNcListData(string source, int id, [FromBody] GetNcListInput input) {
            return services.GetNcListData(source, id, input);
        }

        [HttpPost]
        [Route("api/program/{source}/download/{id}")]
        public BaseAPIOutput DownloadNcFile(string source, int id, [FromBody] DownloadNcInput input) {
            return services.DownloadNcFile(source, id, input);
        }

        [HttpPost]
        [Route("api/program/{source}/delete/{id}")]
        public BaseAPIOutput DeleteNcFile(string source, int id, [FromBody] DeleteNcInput input) {
            return services.DeleteNcFile(source, id, input);
        }

        /// <summary>
        /// Here the destination segment follows the upload keyword, while the other routes put
        /// source before the action keyword.
        /// </summary>
        [HttpPost]
        [Route("api/program/upload/{dest}/{id}")]
        public BaseAPIOutput UploadNcFile(string dest, int id, [FromBody] UploadNcInput input) {
            return services.UploadNcFile(dest, id, input);
        }

        /// <summary>
        /// Returns the file content as a plain string rather than a BaseAPIOutput, so the response
        /// is just the serialized text.
        /// </summary>
        [HttpPost]
        [Route("api/program/content/{source}/{id}")]
        public string GetNcContentData(string source, int id, [FromBody] GetNcContentInput input) {
            return services.GetNcContentData(source, id, input);
        }

        [HttpPost]
        [Route("api/program/content/update/{source}/{id}")]
        public BaseAPIOutput UpdateNcContentData(string source, int id, [FromBody] UpdateNcContentInput input) {
            return services.UpdateNcContentData(source, id, input);
        }
    }
}
