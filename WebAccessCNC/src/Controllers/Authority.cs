/*
 * Page-based helper that decides whether a request has a project and node, keeping them in session
 * state under ssProjName and ssNodeName. checkValidate stores both from the posted fields proj and
 * node when both are non-empty, and otherwise accepts values already in session. CheckSessionExist
 * only checks the session.
 */
using System;
using System.Web;
using System.Web.UI;

namespace WebAccessCNC.Controllers
{
    public class Authority : System.Web.UI.Page
    {
        public bool checkValidate(HttpRequestBase request)
        {
            bool bRet = false;
            // Only the posted form is read, not the query string.
            var collection = request.Form;
            string pageType = collection["codePage"];
            string ssProjName, ssNodeName;
            ssProjName = collection["proj"];
            ssNodeName = collection["node"];


            // Both fields must be non-empty. One field alone falls through to the session check,
            // so a partial form neither updates nor clears the stored values.
            if (!string.IsNullOrEmpty(collection["proj"]) && !string.IsNullOrEmpty(collection["node"]))
            {
                Session.Add("ssProjName", ssProjName);
                Session.Add("ssNodeName", ssNodeName);

                bRet = true;
            }
            else if (Session["ssProjName"] != null && Session["ssNodeName"] != null)
            {
                ssProjName = Convert.ToString(Session["ssProjName"]);
                ssNodeName = Convert.ToString(Session["ssNodeName"]);
                bRet = true;
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        public bool CheckSessionExist()
        {

            string ssProjName, ssNodeName;
            ssProjName = "ssProjName";
            ssNodeName = "ssNodeName";
            if (Session[ssProjName] != null && Session[ssNodeName] != null)
                return true;
            else
                return false;
        }

    }
}
