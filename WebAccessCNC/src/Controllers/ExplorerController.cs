/*
 * Serves the Index and Finish pages by returning the default view for each action; an
 * IViewProvider is supplied through the constructor and kept in a field.
 */
using WebAccessCNC.Interface;
using System.Web.Mvc;

namespace WebAccessCNC.Controllers
{
    public class ExplorerController:Controller
    {
        private IViewProvider _viewProvider;
        public ExplorerController(IViewProvider viewProvider)
        {
            _viewProvider = viewProvider;
        }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Finish()
        {
            return View();
        }
    }
}
