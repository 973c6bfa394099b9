/*
 * Base class for the Web API controllers: it keeps the injected services and ties their WebAccess
 * to the ASP.NET session, so requests in one session share the same object.
 */
using NLog;
using System.Web;
using System.Web.Http;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    public class BaseApiController : ApiController
    {
        protected static Logger logger;
        protected IServices services;
        public BaseApiController(IServices serv) {
            logger = LogManager.GetLogger("webaccesscnc");
            services = serv;
            // The first request in a session stores its WebAccess in the session, and later
            // requests take that stored value back into services.
            object sn = HttpContext.Current.Session["WebAccess"];
            if (sn != null)
            {
                services.WebAccess = (WebAccess)sn;
            }
            else HttpContext.Current.Session["WebAccess"] = services.WebAccess;
        }
    }
}
