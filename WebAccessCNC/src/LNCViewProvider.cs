/*
 * Supplies view names and view parameters for LNC pages and keeps the node's device list in the
 * session under "WebAccess". GetOverviewViewName loads the node's comports and their LNCRecon
 * devices through BwCfgDao over the bwdb_access ODBC source, then stores a fresh WebAccess in the
 * session. Each per-device method resolves its device through getDeviceData, which searches that
 * session list first and falls back to one database lookup that appends the device it finds. A
 * missing device name or a failed lookup yields the Error view name. Otherwise the device's name
 * and id go into param.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using WebAccessCNC.Interface;
using System.Web;
using WebAccessCNC.Models;
using WebAccessCNC.Services;
using WebAccessSDK;

namespace WebAccessCNC
{
    public class LNCViewProvider : BaseViewProvider, IViewProvider
    {
        #region Public Methods

        /// <summary>
        /// LNC-specific view names, added to the shared ones from BaseViewProvider.
        /// GetParameterViewName answers with Offset rather than the base Parameter name.
        /// </summary>
        public const string VIEW_NAME_EXPLORER = "LNC";

        public const string VIEW_NAME_TOOL = "Tool";

        public const string VIEW_NAME_OFFSET = "Offset";

        /// <summary>
        /// The caller's comportInfoList receives one ComportInfo for each comport that has at least
        /// one LNCRecon device. The list itself is never replaced, and entries added before an
        /// exception stay in it.
        /// </summary>
        public string GetOverviewViewName(HttpRequestBase request, HttpSessionStateBase session, ref List<ComportInfo> comportInfoList)
        {
            string proj = request.QueryString["proj"];
            string node = request.QueryString["node"];
            string hwnd = request.QueryString["hwnd"];
            string user = request.QueryString["user"];

            // The DAO is opened outside the try. If Open throws, the exception reaches the caller
            // instead of producing the Error view.
            DatabaseManager.OdbcSqlManager sql = new DatabaseManager.OdbcSqlManager("DSN=bwdb_access");
            DatabaseManager.BwCfgDao dao = new DatabaseManager.BwCfgDao(sql);
            dao.Open();

            WebAccess webaccess = new WebAccess();

            try
            {
                webaccess.ProjName = proj;
                webaccess.NodeName = node;
                webaccess.UserName = user;
                #region .. from data base ..

                // The lookups chain: the project's ProjIdbw selects the node, and the node's
                // ProjNodeIdbw selects its comports. Each call fills its value object by ref.
                var pVo = new DatabaseManager.ProjectVo();
                dao.GetProjectData(proj, ref pVo);

                var nVo = new DatabaseManager.NodeVo();
                dao.GetNodeData(pVo.ProjIdbw, node, ref nVo);

                var comportVoList = new List<DatabaseManager.ComportVo>();
                dao.GetComportDataListByNodeId(nVo.ProjNodeIdbw, ref comportVoList);

                foreach (DatabaseManager.ComportVo comVo in comportVoList)
                {
                    ComportInfo comportInfo = new ComportInfo();
                    List<DatabaseManager.DeviceVo> deviceList = new List<DatabaseManager.DeviceVo>();

                    // Only devices of type "LNCRecon" are fetched. A comport without any is
                    // skipped entirely and does not appear in comportInfoList.
                    dao.GetDeviceListByComportId(comVo.ComportIdbw, "LNCRecon", ref deviceList);
                    if (deviceList.Count == 0)
                        continue;

                    comportInfo.Number = comVo.ComportNbr;
                    comportInfo.Description = comVo.Description;
                    comportInfo.DeviceList = deviceList;
                    comportInfoList.Add(comportInfo);

                    // DeviceText1 is split on ':' and the text before the first colon is the IP,
                    // so "plc1:2" gives IP "plc1". A value with no colon makes temp[1] throw,
                    // which the catch below turns into the Error view.
                    string[] temp = deviceList[0].DeviceText1.Split(':');
                    string devIp = temp[0];
                    int devNum = Parser.ParseInt(temp[1]);

                    foreach (var devVo in deviceList)
                    {
                        temp = devVo.DeviceText1.Split(':');
                        devNum = Parser.ParseInt(temp[1]);

                        // Each device enters the WebAccess list with its id, name and IP part.
                        // getDeviceFromSession later searches this list by name.
                        LNCDevice device = new LNCDevice();
                        device.Id = devVo.DeviceIdbw;
                        device.Name = devVo.DeviceName;
                        device.IP = temp[0];
                        webaccess.DeviceList.Add(device);
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                // Any failure while loading returns Error without touching the session, so an
                // earlier WebAccess stays in place.
                return VIEW_NAME_ERROR;
            }
            finally
            {
                // Runs on both the success and error paths, so the DAO is closed before any
                // return.
                dao.Close();
            }

            // Reached only on success. It replaces any earlier WebAccess, including devices that
            // getDeviceData had appended to it.
            session["WebAccess"] = webaccess; //把Login頁面設定的session的webaccess變數帶到OverviewController

            return VIEW_NAME_OVERVIEW;
        }

        public string GetExplorerViewName()
        {
            return VIEW_NAME_EXPLORER;
        }

        /// <summary>
        /// The per-device methods share one shape: resolve the device by name, return Error if
        /// there is none, otherwise add DeviceName and DeviceId to param and return the page's view
        /// name. Because Dictionary.Add is used, a param that already holds either key throws
        /// ArgumentException.
        /// </summary>
        public string GetInfoViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            var device = getDeviceData(request, session, name);

            if (device == null)
                return VIEW_NAME_ERROR;

            param.Add(VIEW_PARAM_DEVICENAME, device.Name);
            param.Add(VIEW_PARAM_DEVICEID, device.Id);

            return VIEW_NAME_INFO;
        }

        public string GetAvailViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            var device = getDeviceData(request, session, name);

            if (device == null)
                return VIEW_NAME_ERROR;

            param.Add(VIEW_PARAM_DEVICENAME, device.Name);
            param.Add(VIEW_PARAM_DEVICEID, device.Id);

            return VIEW_NAME_AVAIL;
        }

        public string GetAlarmViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            var device = getDeviceData(request, session, name);

            if (device == null)
                return VIEW_NAME_ERROR;

            param.Add(VIEW_PARAM_DEVICENAME, device.Name);
            param.Add(VIEW_PARAM_DEVICEID, device.Id);

            return VIEW_NAME_ALARM;
        }

        public string GetProgramViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            var device = getDeviceData(request, session, name);

            if (device == null)
                return VIEW_NAME_ERROR;

            param.Add(VIEW_PARAM_DEVICENAME, device.Name);
            param.Add(VIEW_PARAM_DEVICEID, device.Id);

            return VIEW_NAME_PROGRAM;
        }

        public string GetServoViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            var device = getDeviceData(request, session, name);

            if (device == null)
                return VIEW_NAME_ERROR;

            // This cannot be null here. A non-null device from getDeviceData came either from the
            // session's WebAccess or was just stored in the session inside one.
            var webaccess = session["WebAccess"] as WebAccess;

            param.Add(VIEW_PARAM_DEVICENAME, device.Name);
            param.Add(VIEW_PARAM_DEVICEID, device.Id);
            param.Add(VIEW_PARAM_PROJECTNAME, webaccess.ProjName);
            param.Add(VIEW_PARAM_NODENAME, webaccess.NodeName);
            param.Add(VIEW_PARAM_USERNAME, webaccess.UserName);
            // The password value comes from CWebdobj.GetUserPwdField for the user name saved in
            // the session.
            param.Add(VIEW_PARAM_PASSWORD, CWebdobj.GetUserPwdField(webaccess.UserName));

            return VIEW_NAME_SERVO;
        }

        public string GetParameterViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            var device = getDeviceData(request, session, name);

            if (device == null)
                return VIEW_NAME_ERROR;

            param.Add(VIEW_PARAM_DEVICENAME, device.Name);
            param.Add(VIEW_PARAM_DEVICEID, device.Id);

            // The parameter page for LNC devices is served by the Offset view.
            return VIEW_NAME_OFFSET;
        }

        public string GetMaintainViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            var device = getDeviceData(request, session, name);

            if (device == null)
                return VIEW_NAME_ERROR;

            param.Add(VIEW_PARAM_DEVICENAME, device.Name);
            param.Add(VIEW_PARAM_DEVICEID, device.Id);

            return VIEW_NAME_MAINTAIN;
        }

        public string GetToolManageViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            var device = getDeviceData(request, session, name);

            if (device == null)
                return VIEW_NAME_ERROR;

            param.Add(VIEW_PARAM_DEVICENAME, device.Name);
            param.Add(VIEW_PARAM_DEVICEID, device.Id);

            return VIEW_NAME_TOOLMANAGE;
        }

        public string GetPlcParameterViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            var device = getDeviceData(request, session, name);

            if (device == null)
                return VIEW_NAME_ERROR;

            param.Add(VIEW_PARAM_DEVICENAME, device.Name);
            param.Add(VIEW_PARAM_DEVICEID, device.Id);

            return VIEW_NAME_PLC_PARAMETER;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns null when there is no WebAccess. Entries that are not LNCDevice are ignored, and
        /// the first device whose name matches case-insensitively wins.
        /// </summary>
        private LNCDevice getDeviceFromSession(WebAccess webaccess, string deviceName)
        {
            LNCDevice device = null;

            if (webaccess != null)
            {
                var list = webaccess.DeviceList.OfType<LNCDevice>().ToList();
                device = list.Find(x => x.Name.Equals(deviceName, StringComparison.OrdinalIgnoreCase));
            }

            return device;
        }

        /// <summary>
        /// Resolves a device by name, preferring the session cache and otherwise querying the
        /// configuration database with proj, node and comport from the query string. A device found
        /// there is cached in the session, so later calls for the same name skip the database.
        /// </summary>
        private LNCDevice getDeviceData(HttpRequestBase request, HttpSessionStateBase session, string deviceName)
        {
            LNCDevice lncDevice = null;

            string proj = request.QueryString["proj"];
            string node = request.QueryString["node"];
            string hwnd = request.QueryString["hwnd"];
            string user = request.QueryString["user"];
            string mode = request.QueryString["mode"]; //online, offline, edit, standby

            // A missing comport parameter converts to 0. Non-numeric text throws FormatException,
            // before the name check and outside any try.
            int comport = Convert.ToInt32(request.QueryString["comport"]);

            // A null or empty name returns null, which every caller turns into the Error view.
            if (string.IsNullOrEmpty(deviceName))
                return lncDevice;

            WebAccess webaccess = session["WebAccess"] as WebAccess;

            System.Web.Mvc.ViewResult viewResult = new System.Web.Mvc.ViewResult();

            lncDevice = getDeviceFromSession(webaccess, deviceName);

            if (lncDevice == null)
            {
                //init
                DatabaseManager.OdbcSqlManager sql = new DatabaseManager.OdbcSqlManager("DSN=bwdb_access");

                DatabaseManager.BwCfgDao dao = new DatabaseManager.BwCfgDao(sql);
                // The DAO is opened only on a cache miss, and the finally below closes it whether
                // the lookup succeeds, fails or throws.
                dao.Open();
                try
                {

                DatabaseManager.DeviceVo deviceVo = new DatabaseManager.DeviceVo();
                
                // A false result leaves lncDevice null and the session unchanged.
                if (dao.GetDeviceData(proj, node, comport, deviceName, ref deviceVo))
                {
                    // Same "ip:number" parse as the overview. A value with no colon throws here
                    // with no catch, so the exception reaches the caller after the DAO is closed.
                    string[] temp = deviceVo.DeviceText1.Split(':');
                    string devIp = temp[0];
                    int devNum = Parser.ParseInt(temp[1]);

                    lncDevice = new LNCDevice();
                    lncDevice.Id = deviceVo.DeviceIdbw;
                    lncDevice.Name = deviceVo.DeviceName;
                    lncDevice.IP = temp[0];

                    // With no WebAccess yet, for example when the overview was never loaded in
                    // this session, one is created from the query's proj, node and user.
                    if (webaccess == null)
                    {
                        webaccess = new WebAccess();
                        webaccess.ProjName = proj;
                        webaccess.NodeName = node;
                        webaccess.UserName = user;
                    }

                    webaccess.DeviceList.Add(lncDevice);
                    // Writing the object back is what stores a newly created WebAccess. An
                    // existing one was already changed in place by the Add above.
                    session["WebAccess"] = webaccess;
                }
                }
                finally
                {
                    dao.Close();
                }
            }

            return lncDevice;
        }



        #endregion
    }
}
