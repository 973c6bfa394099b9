/*
 * Sets up MVC routing: .axd handler requests are ignored, and {controller}/{action}/{name} is
 * mapped, so "/" goes to menu/Overview and an optional name segment reaches actions as name.
 */
using System;
using System.Web;
using System.Web.Mvc;
using WebAccessCNC.Controllers;
using System.Web.Routing;

namespace WebAccessCNC
{
    public class RouteConfig
    {
        #region Public Methods and Operators

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                "Default", 
                "{controller}/{action}/{name}", 
                new { controller = "menu", action = "Overview", name = UrlParameter.Optional });
            // URLs generated from these routes are lowercased.
            routes.LowercaseUrls = true;
        }

        #endregion
    }
}
