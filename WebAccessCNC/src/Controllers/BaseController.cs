/*
 * Gives every controller that derives from this class one shared static NLog logger named
 * "webaccesscnc".
 */
using System.Web;
using System.Web.Mvc;
using System.Security.Claims;
using System.Web.Configuration;
using NLog;

namespace WebAccessCNC.Controllers
{
    public class BaseController : Controller
    { 
        protected static Logger logger = LogManager.GetLogger("webaccesscnc");
    }
}
