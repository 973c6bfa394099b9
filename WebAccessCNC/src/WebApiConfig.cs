/*
 * Registers Web API attribute routes plus a conventional api/{controller}/{action}/{id} route
 * whose handler opts into ASP.NET session state. API controllers can then read the same session
 * values the MVC side stores.
 */
using System.Web;
using System.Web.Http;
using System.Web.Routing;

namespace WebAccessCNC
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Attribute routing Web API 2 新增Attribute
            config.MapHttpAttributeRoutes();

            // Web API routes
            var route = RouteTable.Routes.MapHttpRoute(
                 "DefaultApi",
                 "api/{controller}/{action}/{id}",
                 new { id = RouteParameter.Optional });
            // The route lives in RouteTable.Routes as a plain Route, which is what lets its
            // RouteHandler be replaced here.
            route.RouteHandler = new SessionRouteHandler();
        }

        // overcome API not getting session state
        public class SessionRouteHandler : IRouteHandler
        {
            IHttpHandler IRouteHandler.GetHttpHandler(RequestContext requestContext)
            {
                return new SessionControllerHandler(requestContext.RouteData);
            }
        }

        /// <summary>
        /// Behaves like the stock HttpControllerHandler. Implementing IRequiresSessionState is what
        /// makes ASP.NET load read-write session state for these requests.
        /// </summary>
        public class SessionControllerHandler : System.Web.Http.WebHost.HttpControllerHandler, System.Web.SessionState.IRequiresSessionState
        {
            public SessionControllerHandler(RouteData routeData)
                : base(routeData)
            { }
        }

    }
}
