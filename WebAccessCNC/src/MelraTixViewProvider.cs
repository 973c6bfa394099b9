using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WebAccessCNC.Interface;
using WebAccessCNC.Models;
using WebAccessCNC.Services;
using WebAccessSDK;

namespace WebAccessCNC
{
    public class MelraTixViewProvider : BaseViewProvider, IViewProvider
    {
        #region Public Methods

        public const string VIEW_NAME_EXPLORER = "MelraTix";

        public string GetOverviewViewName(HttpRequestBase request, HttpSessionStateBase session, ref List<ComportInfo> comportInfoList)
        {
            WebAccess webaccess = new WebAccess();
            webaccess.ProjName = request.QueryString["proj"];
            webaccess.NodeName = request.QueryString["node"];
            webaccess.UserName = request.QueryString["user"];

            MelraTixServices services = new MelraTixServices(createDao());
            comportInfoList.AddRange(services.GetDeviceOverview(ref webaccess));

            session["WebAccess"] = webaccess;

            return VIEW_NAME_OVERVIEW;
        }

        public string GetExplorerViewName()
        {
            return VIEW_NAME_EXPLORER;
        }

        public string GetInfoViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            return getDeviceViewName(request, session, name, param, VIEW_NAME_INFO);
        }

        public string GetAvailViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            return getDeviceViewName(request, session, name, param, VIEW_NAME_AVAIL);
        }

        public string GetAlarmViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            return getDeviceViewName(request, session, name, param, VIEW_NAME_ALARM);
        }

        public string GetProgramViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            return getDeviceViewName(request, session, name, param, VIEW_NAME_PROGRAM);
        }

        public string GetServoViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            string viewName = getDeviceViewName(request, session, name, param, VIEW_NAME_SERVO);
            if (viewName == VIEW_NAME_ERROR)
                return viewName;

            var webaccess = session["WebAccess"] as WebAccess;

            param.Add(VIEW_PARAM_PROJECTNAME, webaccess.ProjName);
            param.Add(VIEW_PARAM_NODENAME, webaccess.NodeName);
            param.Add(VIEW_PARAM_USERNAME, webaccess.UserName);
            param.Add(VIEW_PARAM_PASSWORD, CWebdobj.GetUserPwdField(webaccess.UserName));

            return viewName;
        }

        public string GetParameterViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            return getDeviceViewName(request, session, name, param, VIEW_NAME_PARAMETER);
        }

        public string GetMaintainViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            return getDeviceViewName(request, session, name, param, VIEW_NAME_MAINTAIN);
        }

        public string GetToolManageViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            return getDeviceViewName(request, session, name, param, VIEW_NAME_TOOLMANAGE);
        }

        public string GetPlcParameterViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param)
        {
            return getDeviceViewName(request, session, name, param, VIEW_NAME_PLC_PARAMETER);
        }

        #endregion

        #region Private Methods

        private static DatabaseManager.BwCfgDao createDao()
        {
            return new DatabaseManager.BwCfgDao(new DatabaseManager.OdbcSqlManager("DSN=bwdb_access"));
        }

        private string getDeviceViewName(HttpRequestBase request, HttpSessionStateBase session, string name, Dictionary<string, object> param, string viewName)
        {
            var device = getDeviceData(request, session, name);

            if (device == null)
                return VIEW_NAME_ERROR;

            param.Add(VIEW_PARAM_DEVICENAME, device.Name);
            param.Add(VIEW_PARAM_DEVICEID, device.Id);
            param.Add(VIEW_PARAM_MANUFACTURER, device.Manufacturer);

            return viewName;
        }

        private MelraTixDevice getDeviceData(HttpRequestBase request, HttpSessionStateBase session, string deviceName)
        {
            if (string.IsNullOrEmpty(deviceName))
                return null;

            string proj = request.QueryString["proj"];
            string node = request.QueryString["node"];
            string user = request.QueryString["user"];
            int comport = Convert.ToInt32(request.QueryString["comport"]);

            WebAccess webaccess = session["WebAccess"] as WebAccess;

            MelraTixDevice device = null;
            if (webaccess != null)
                device = webaccess.DeviceList.OfType<MelraTixDevice>().FirstOrDefault(x => x.Name.Equals(deviceName, StringComparison.OrdinalIgnoreCase));

            if (device == null)
            {
                DatabaseManager.BwCfgDao dao = createDao();
                dao.Open();

                try
                {
                    DatabaseManager.DeviceVo deviceVo = new DatabaseManager.DeviceVo();
                    if (dao.GetDeviceData(proj, node, comport, deviceName, ref deviceVo))
                    {
                        string[] ipPort = deviceVo.DeviceText1.Split(':');
                        string[] keys = deviceVo.DeviceText2.Split('/');
                        DatabaseManager.DeviceAVo deviceAVo = new DatabaseManager.DeviceAVo();
                        dao.GetDeviceAData(deviceVo.DeviceIdbw, ref deviceAVo);

                        device = new MelraTixDevice();
                        device.Id = deviceVo.DeviceIdbw;
                        device.Name = deviceVo.DeviceName;
                        device.IP = ipPort[0];
                        device.Port = ipPort.Length > 1 ? Parser.ParseInt(ipPort[1]) : 0;
                        device.Manufacturer = deviceAVo.DeviceText4;
                        device.ConnKey = keys[0];
                        device.WriteKey = keys.Length > 1 ? keys[1] : string.Empty;

                        if (webaccess == null)
                        {
                            webaccess = new WebAccess();
                            webaccess.ProjName = proj;
                            webaccess.NodeName = node;
                            webaccess.UserName = user;
                        }

                        webaccess.DeviceList.Add(device);
                        session["WebAccess"] = webaccess;
                    }
                }
                finally
                {
                    dao.Close();
                }
            }

            return device;
        }

        #endregion
    }
}
