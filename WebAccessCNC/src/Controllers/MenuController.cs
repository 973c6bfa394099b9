/*
 * An MVC controller that serves the per-device menu pages of the web UI and lets the user switch
 * the display language. Each page action passes the request, the session and the device name to
 * the injected view provider. The provider returns a view name and can add values to a dictionary
 * supplied by the action. The action copies only the keys that are present onto ViewBag and
 * renders that view. Overview instead receives a list as the model through a ref argument.
 * SetCulture stores the chosen culture in a cookie and redirects back to a local URL.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

using WebAccessCNC.Interface;
using WebAccessCNC.Models;
using WebAccessCNC.Services;

using NLog;

namespace WebAccessCNC.Controllers
{
    /// <summary>
    /// web menu controller
    /// </summary>
    public class MenuController : BaseController
    {
        /// <summary>
        /// WebAccess view provider
        /// </summary>
        private IViewProvider _viewProvider;

        /// <summary>
        /// c tor
        /// </summary>
        /// <param name="viewProvider">web access view provider</param>
        public MenuController(IViewProvider viewProvider)
        {
            // Every page action below sends its work to this provider, so the view chosen for each
            // page is decided there and not in this controller.
            _viewProvider = viewProvider;
        }
        
        #region Action
        #region Culture process
        /// <summary>
        /// Set culture(language) and return to the original page.
        /// </summary>
        /// <param name="culture">language</param>
        /// <param name="returnUrl">original url or '/'</param>
        /// <returns></returns>
        public ActionResult SetCulture(string culture, string returnUrl)
        {
            // The requested value goes through CultureHelper.GetImplementedCulture first, so the
            // cookie stores that helper's result rather than the raw query string.
            culture = CultureHelper.GetImplementedCulture(culture);

            // save culture lang
            HttpCookie cookie = Request.Cookies["_culture"];
            // When the browser already sent a _culture cookie, that object is reused and only its
            // value is replaced.
            if (cookie != null)
                cookie.Value = culture;
            else
            {
                // A new cookie expires one year from now, for example a cookie created today
                // expires on the same date next year.
                cookie = new HttpCookie("_culture");
                cookie.Value = culture;
                cookie.Expires = DateTime.Now.AddYears(1);
            }

            // Adding the cookie to the response sends it with the redirect below, so the next
            // request carries the new culture.
            Response.Cookies.Add(cookie);

            // return to original page
            if (!Url.IsLocalUrl(returnUrl))
                returnUrl = "/";
            return Redirect(returnUrl);
        }
        #endregion

        #region Pages (Overview, Info, Avail, Alarm, Program, Servo, Parameter, Maintain, ToolManage)
        /// <summary>
        /// Overview page
        /// </summary>
        /// <returns></returns>
        public ActionResult Overview()
        {
            // The list starts empty and is passed by ref, so the provider may fill it or replace
            // it. Whatever it holds afterward becomes the view model.
            List<ComportInfo> ComportInfos = new List<ComportInfo>();
            string ViewName = _viewProvider.GetOverviewViewName(Request, Session, ref ComportInfos);

            // The error view is rendered with no model; any other returned name gets ComportInfos
            // as its model.
            if (ViewName == BaseViewProvider.VIEW_NAME_ERROR)
                return View(ViewName);

            // bind ViewName & Model  to View
            return View(ViewName, ComportInfos);
        }

        /// <summary>
        ///  Info page
        /// </summary>
        /// <param name="name">device name</param>
        /// <returns></returns>
        public ActionResult Info(string name)
        {
            // This local dictionary hides the controller's ViewData property within the method and
            // only carries values from the provider back to this action.
            var ViewData = new Dictionary<string, object>();

            string ViewName = _viewProvider.GetInfoViewName(Request, Session, name, ViewData);
            // Each key is copied only if the provider added it, because indexing a missing key
            // would throw KeyNotFoundException. Keys that are absent leave the ViewBag entry null,
            // so the view must handle that case.
            if (ViewData.ContainsKey("DeviceName"))
                ViewBag.DeviceName = ViewData["DeviceName"];
            if (ViewData.ContainsKey("DeviceId"))
                ViewBag.DeviceId = ViewData["DeviceId"];
            if (ViewData.ContainsKey("Manufacturer"))
                ViewBag.Manufacturer = ViewData["Manufacturer"];

            // No model is passed; the view gets its device data only through ViewBag.
            return View(ViewName);
        }

        /// <summary>
        /// Avail page
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public ActionResult Avail(string name)
        {
            // Same flow as Info, with GetAvailViewName choosing the view and supplying the device
            // values.
            var ViewData = new Dictionary<string, object>();

            string ViewName = _viewProvider.GetAvailViewName(Request, Session, name, ViewData);
            if (ViewData.ContainsKey("DeviceName"))
                ViewBag.DeviceName = ViewData["DeviceName"];
            if (ViewData.ContainsKey("DeviceId"))
                ViewBag.DeviceId = ViewData["DeviceId"];
            if (ViewData.ContainsKey("Manufacturer"))
                ViewBag.Manufacturer = ViewData["Manufacturer"];

            return View(ViewName);
        }

        /// <summary>
        /// Alarm page
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public ActionResult Alarm(string name)
        {
            // Same flow as Info, with GetAlarmViewName choosing the view and supplying the device
            // values.
            var ViewData = new Dictionary<string, object>();

            string ViewName = _viewProvider.GetAlarmViewName(Request, Session, name, ViewData);
            if (ViewData.ContainsKey("DeviceName"))
                ViewBag.DeviceName = ViewData["DeviceName"];
            if (ViewData.ContainsKey("DeviceId"))
                ViewBag.DeviceId = ViewData["DeviceId"];
            if (ViewData.ContainsKey("Manufacturer"))
                ViewBag.Manufacturer = ViewData["Manufacturer"];

            return View(ViewName);
        }
        
        /// <summary>
        /// Program page
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public ActionResult Program(string name)
        {
            // Same flow as Info, with GetProgramViewName choosing the view and supplying the
            // device values.
            var ViewData = new Dictionary<string, object>();

            string ViewName = _viewProvider.GetProgramViewName(Request, Session, name, ViewData);
            if (ViewData.ContainsKey("DeviceName"))
                ViewBag.DeviceName = ViewData["DeviceName"];
            if (ViewData.ContainsKey("DeviceId"))
                ViewBag.DeviceId = ViewData["DeviceId"];
            if (ViewData.ContainsKey("Manufacturer"))
                ViewBag.Manufacturer = ViewData["Manufacturer"];

            return View(ViewName);
        }

        /// <summary>
        /// Servo page
        /// </summary>
        /// <param name="name">device name</param>
        /// <returns></returns>
        public ActionResult Servo(string name)
        {
            var ViewData = new Dictionary<string, object>();

            // Besides the three device keys, this action also copies project name, node name, user
            // name and password when present, so the servo view receives them through ViewBag.
            string ViewName = _viewProvider.GetServoViewName(Request, Session, name, ViewData);
            if (ViewData.ContainsKey("DeviceName"))
                ViewBag.DeviceName = ViewData["DeviceName"];
            if (ViewData.ContainsKey("DeviceId"))
                ViewBag.DeviceId = ViewData["DeviceId"];
            if (ViewData.ContainsKey("Manufacturer"))
                ViewBag.Manufacturer = ViewData["Manufacturer"];
            if (ViewData.ContainsKey("ProjectName"))
                ViewBag.ProjectName = ViewData["ProjectName"];
            if (ViewData.ContainsKey("NodeName"))
                ViewBag.NodeName = ViewData["NodeName"];
            if (ViewData.ContainsKey("UserName"))
                ViewBag.UserName = ViewData["UserName"];
            if (ViewData.ContainsKey("Password"))
                ViewBag.Password = ViewData["Password"];

            return View(ViewName);
        }

        /// <summary>
        /// Same flow as Info, with GetParameterViewName choosing the view and supplying the device
        /// values.
        /// </summary>
        public ActionResult Parameter(string name)
        {
            var ViewData = new Dictionary<string, object>();

            string ViewName = _viewProvider.GetParameterViewName(Request, Session, name, ViewData);
            if (ViewData.ContainsKey("DeviceName"))
                ViewBag.DeviceName = ViewData["DeviceName"];
            if (ViewData.ContainsKey("DeviceId"))
                ViewBag.DeviceId = ViewData["DeviceId"];
            if (ViewData.ContainsKey("Manufacturer"))
                ViewBag.Manufacturer = ViewData["Manufacturer"];

            return View(ViewName);
        }

        /// <summary>
        /// Same flow as Info, with GetMaintainViewName choosing the view and supplying the device
        /// values.
        /// </summary>
        public ActionResult Maintain(string name)
        {
            var ViewData = new Dictionary<string, object>();

            string ViewName = _viewProvider.GetMaintainViewName(Request, Session, name, ViewData);
            if (ViewData.ContainsKey("DeviceName"))
                ViewBag.DeviceName = ViewData["DeviceName"];
            if (ViewData.ContainsKey("DeviceId"))
                ViewBag.DeviceId = ViewData["DeviceId"];
            if (ViewData.ContainsKey("Manufacturer"))
                ViewBag.Manufacturer = ViewData["Manufacturer"];

            return View(ViewName);
        }

        /// <summary>
        /// Same flow as Info, with GetToolManageViewName choosing the view and supplying the device
        /// values.
        /// </summary>
        public ActionResult ToolManage(string name)
        {
            var ViewData = new Dictionary<string, object>();

            string ViewName = _viewProvider.GetToolManageViewName(Request, Session, name, ViewData);
            if (ViewData.ContainsKey("DeviceName"))
                ViewBag.DeviceName = ViewData["DeviceName"];
            if (ViewData.ContainsKey("DeviceId"))
                ViewBag.DeviceId = ViewData["DeviceId"];
            if (ViewData.ContainsKey("Manufacturer"))
                ViewBag.Manufacturer = ViewData["Manufacturer"];

            return View(ViewName);
        }

        /// <summary>
        /// Same flow as Info, with GetPlcParameterViewName choosing the view and supplying the
        /// device values.
        /// </summary>
        public ActionResult PLCParameter(string name)
        {
            var ViewData = new Dictionary<string, object>();

            string ViewName = _viewProvider.GetPlcParameterViewName(Request, Session, name, ViewData);
            if (ViewData.ContainsKey("DeviceName"))
                ViewBag.DeviceName = ViewData["DeviceName"];
            if (ViewData.ContainsKey("DeviceId"))
                ViewBag.DeviceId = ViewData["DeviceId"];
            if (ViewData.ContainsKey("Manufacturer"))
                ViewBag.Manufacturer = ViewData["Manufacturer"];

            return View(ViewName);
        }

        #endregion
        #endregion

        #region Tool
        /// <summary>
        /// Check Authority session, 
        /// return login page redirect result in WebAccess5 - 
        /// Avoid the user to continually change machine index number or module name
        /// by browser url in unauthorized condition
        /// </summary>
        /// <returns>login page redirect result</returns>
        private RedirectResult checkAuth()
        {
            // A caller must treat a null result as "session exists, continue" and return the
            // redirect otherwise. The redirect targets the sign-in page whenever
            // Authority.CheckSessionExist reports no session.
            var Authority = new Authority();
            if (!Authority.CheckSessionExist())
                return new RedirectResult("/broadweb/user/signinonly.asp");
            return null;
        }
        #endregion
    }
}
