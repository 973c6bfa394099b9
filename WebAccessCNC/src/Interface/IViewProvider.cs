/*
 * Declares a contract for choosing which view to render for each page. Every method returns a view
 * name as a string. All but the explorer method also receive the current request and session, so
 * an implementation can choose the view from them. Most also take a name and a parameter
 * dictionary.
 */
using System.Collections.Generic;
using System.Web;
using WebAccessCNC.Models;


namespace WebAccessCNC.Interface
{
    public interface IViewProvider
    {
        /// <summary>
        /// Takes no request or session, so its result cannot depend on the current caller.
        /// </summary>
        string GetExplorerViewName();

        /// <summary>
        /// The list is passed by ref, so an implementation may assign a new list and the caller's
        /// variable then refers to it. The caller must pass an assigned variable.
        /// </summary>
        string GetOverviewViewName(
            HttpRequestBase request, HttpSessionStateBase session,
            ref List<ComportInfo> comportInfoList);

        string GetInfoViewName(
            HttpRequestBase request, HttpSessionStateBase session,
            string name, Dictionary<string, object> param);
            
        string GetAvailViewName(
            HttpRequestBase request, HttpSessionStateBase session,
            string name, Dictionary<string, object> param);

        string GetAlarmViewName(
            HttpRequestBase request, HttpSessionStateBase session,
            string name, Dictionary<string, object> param);

        string GetProgramViewName(
            HttpRequestBase request, HttpSessionStateBase session,
            string name, Dictionary<string, object> param);

        string GetServoViewName(
            HttpRequestBase request, HttpSessionStateBase session,
            string name, Dictionary<string, object> param);

        string GetParameterViewName(
            HttpRequestBase request, HttpSessionStateBase session,
            string name, Dictionary<string, object> param);

        string GetMaintainViewName(
            HttpRequestBase request, HttpSessionStateBase session,
            string name, Dictionary<string, object> param);

        string GetToolManageViewName(
            HttpRequestBase request, HttpSessionStateBase session,
            string name, Dictionary<string, object> param);

        string GetPlcParameterViewName(
            HttpRequestBase request, HttpSessionStateBase session,
            string name, Dictionary<string, object> param);
    }
}
