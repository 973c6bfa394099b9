/*
 * Serves the resources page, where Index renders the view named "Resources" rather than one named
 * after the action.
 */
using System;
using System.Web.Mvc;
using System.Web.UI;
using WebAccessCNC.Services;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers
{
    public class ResourcesController : Controller
    {
        public ActionResult Index() {
            return View("Resources");
        }
    }
}
